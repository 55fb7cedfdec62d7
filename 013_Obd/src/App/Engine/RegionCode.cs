namespace App.Engine
{
    /// <summary>
    /// Row type for the region code table.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.RegionCode)]
    public class RegionCode
    {
        private int id;
        private string code;
    }
}
