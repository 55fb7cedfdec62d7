/*
 * Shared base of the debug-log rows; sqlite-net numbers Id on insert.
 */
using SQLite;

namespace WelmeBex.Debug
{
    public abstract class Entry
    {
        [PrimaryKey, AutoIncrement]
        [Preserve( Conditional = true )]
        public int Id { set; get; }
    }
}
