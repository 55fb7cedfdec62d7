/*
 * Immutable X and Y pair for one plotted point; both values are fixed at construction.
 */
namespace WelmeBex.Graphing
{
    public class DataPoint
    {
        public DataPoint(double x, double y)
        {
            readonly_x = x;
            readonly_y = y;
        }

        public double X => readonly_x;

        public double Y => readonly_y;

        private readonly double readonly_x;
        private readonly double readonly_y;
    }
}
