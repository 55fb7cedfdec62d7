namespace App.Engine
{
    /// <summary>
    /// Row type that holds a revision number.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.RevisionEntry)]
    public class RevisionEntry
    {
        private int id;
        private int revision;
    }
}
