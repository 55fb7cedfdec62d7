/*
 * Entity whose table name comes from Schema.GetColumnName for Kind35; the id starts at -1.
 */
namespace Driving
{
    [TableMap(Schema.ColumnKind.Kind35)]
    public class Note
    {
        private int    _id        = -1;
        private string _smallUnit = null;

        public Note() { }
    }
}
