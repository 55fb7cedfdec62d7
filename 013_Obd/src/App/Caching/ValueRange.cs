/*
 * Holds a lower and an upper bound as read-only doubles. The constructor sets them once and stores
 * them exactly as given, in whatever order they arrive.
 */
namespace App.Caching
{
    public class ValueRange
    {
        private readonly double minimum;

        private readonly double maximum;

        public ValueRange(double minimum, double maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
        }

        public double Minimum
        {
            get { return minimum; }
        }

        public double Maximum
        {
            get { return maximum; }
        }
    }
}
