/*
 * Lets a class's table attribute take its name from Schema by ColumnKind.
 */
using SQLite;


namespace Driving
{
    internal class TableMapAttribute : TableAttribute
    {
        internal TableMapAttribute(Schema.ColumnKind kind) : base(Schema.GetColumnName(kind)) { }
    }
}
