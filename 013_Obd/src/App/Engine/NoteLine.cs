using Channels;

namespace App.Engine
{
    /// <summary>
    /// Table row with two display labels, laid out like ReportLine.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.NoteLine)]
    public class NoteLine : IDisplayLabels
    {
        private int id;
        private string firstLabel;
        private string secondLabel;
    }
}
