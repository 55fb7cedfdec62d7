/*
 * Immutable bundle tying a series key to its graph, its data points and the label used for its X
 * axis.
 */
namespace Charting;

public class SeriesDescriptor
{
	public string Key { get; }

	public Graph GraphItem { get; }

	public DataPointSeries DataSource { get; }

	public NamedUnit XAxisLabel { get; }

	public SeriesDescriptor(string key, Graph graphItem, DataPointSeries dataSource, NamedUnit xAxisLabel)
	{
		Key = key;
		GraphItem = graphItem;
		DataSource = dataSource;
		XAxisLabel = xAxisLabel;
	}
}
