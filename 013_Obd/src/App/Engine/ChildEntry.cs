namespace App.Engine
{
    /// <summary>
    /// Child row; parentId links it to its ParentRecord.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.ChildEntry)]
    public class ChildEntry
    {
        private int id;
        private int parentId;
        private string name;
        private int firstValue;
        private int secondValue;
    }
}
