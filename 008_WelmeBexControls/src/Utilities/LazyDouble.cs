using System;

namespace WelmeBex.Utilities.Smoothing
{
    /// <summary>
    /// A value that follows its target lazily: each Update moves it by the factor of the
    /// remaining distance, e.g. with 0.5 from 0 toward 100 it gives 50, 75, 87.5, ...
    /// </summary>
    public class LazyDouble
    {
        private readonly double _factor;
        private double _value;

        public LazyDouble(double factor)
        {
            _factor = factor;
        }

        public double Update(double target)
        {
            _value += (target - _value) * _factor;
            return _value;
        }

        public void Reset(double value)
        {
            _value = value;
        }
    }
}
