/*
 * Mutable description of one axis: its lower and upper bounds and how many sample points it holds.
 */
namespace App.Resources;

public class AxisRange
{
	public double Min { get; set; }

	public double Max { get; set; }

	public int NumberOfPoints { get; set; }

	public AxisRange(double min, double max, int numberOfPoints)
	{
		Min = min;
		Max = max;
		NumberOfPoints = numberOfPoints;
	}
}
