/*
 * Immutable pair of a row and a column, both fixed at construction and read through properties.
 */
namespace WelmeBex.Graphing
{
    public class GraphRowColumn
    {
        public GraphRowColumn(int row, int column)
        {
            readonly_row_ = row;
            readonly_column_ = column;
        }

        public int Row => readonly_row_;

        public int Column => readonly_column_;

        private readonly int readonly_row_;
        private readonly int readonly_column_;
    }
}
