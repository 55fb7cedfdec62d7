namespace WelmeBex.Graphing
{
    using System;

    /// <summary>
    /// A simple class providing range min-max data when range-changed events are posted
    /// </summary>
    public class RangeEventArgs : EventArgs
    {
        private readonly double minimum;

        private readonly double maximum;

        /// <summary>
        /// Values are stored as given; nothing checks that minimum is at most maximum.
        /// </summary>
        public RangeEventArgs(double minimum, double maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
        }

        public double Minimum => this.minimum;

        public double Maximum => this.maximum;
    }
}
