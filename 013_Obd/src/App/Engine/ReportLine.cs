using Channels;

namespace App.Engine
{
    /// <summary>
    /// Table row that supplies two display labels.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.ReportLine)]
    public class ReportLine : IDisplayLabels
    {
        private int id;
        private string firstLabel;
        private string secondLabel;
    }
}
