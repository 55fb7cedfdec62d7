namespace App.Engine
{
    /// <summary>
    /// Row type for the status code table.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.StatusCode)]
    public class StatusCode
    {
        private int id;
        private string code;
    }
}
