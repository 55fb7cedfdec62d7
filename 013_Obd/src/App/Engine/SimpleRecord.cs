namespace App.Engine
{
    /// <summary>
    /// Row type for a plain table that holds an id and a name.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.SimpleRecord)]
    public class SimpleRecord
    {
        private int id;
        private string name;
    }
}
