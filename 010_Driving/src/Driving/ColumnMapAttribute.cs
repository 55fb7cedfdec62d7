/*
 * Lets a column attribute take its name from Schema by ColumnKind.
 */
using SQLite;


namespace Driving
{
    internal class ColumnMapAttribute : ColumnAttribute
    {
        internal ColumnMapAttribute(Schema.ColumnKind kind) : base(Schema.GetColumnName(kind)) { }
    }
}
