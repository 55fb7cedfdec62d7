/*
 * Row type recording the schema version a debug-log file was created with.
 */
namespace WelmeBex.Debug
{
    public class DatabaseVersion : Entry
    {
        [Preserve( Conditional = true )]
        public int Version { set; get; }
    }
}
