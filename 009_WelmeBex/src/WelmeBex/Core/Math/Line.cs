/*
 * Immutable pair of doubles, a slope and a y-intercept, fixed at construction and exposed through
 * get-only properties. No method here evaluates or validates them.
 */
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Core.Math
{
    public class Line
    {
        private readonly double slope;
        private readonly double yIntercept;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Line(double slope, double yIntercept)
        {
            this.slope = slope;
            this.yIntercept = yIntercept;
        }

        public double Slope
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => slope;
        }

        public double YIntercept
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => yIntercept;
        }
    }
}
