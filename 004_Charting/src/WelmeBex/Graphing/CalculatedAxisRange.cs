/*
 * Immutable pair of minimum and maximum axis values, set once by the constructor and read through
 * properties.
 */
namespace WelmeBex.Graphing
{
    public struct CalculatedAxisRange
    {
        public CalculatedAxisRange(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public readonly double Minimum { get; }

        public readonly double Maximum { get; }

        readonly double minimum_;
        readonly double maximum_;
    }
}
