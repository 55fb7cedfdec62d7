namespace App.Engine
{
    /// <summary>
    /// Row type mapped to the code entry table: an id and a code.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.CodeEntry)]
    public class CodeEntry
    {
        private int id;
        private string code;
    }
}
