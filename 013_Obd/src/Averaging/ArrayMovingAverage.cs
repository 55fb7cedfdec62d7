/*
 * Sets up a weighted moving average whose window is as long as the weight array. The constructor
 * sums the weights once and sizes the value queue to that length. A running total is kept beside
 * the queue, starting at zero.
 */
using System;
using System.Collections.Generic;

using static Units.UnitConversions;

namespace Averaging
{
    using static Units.UnitConversions;
    using static System.Math;

    public class ArrayMovingAverage
    {
#pragma warning disable IDE1006 // Naming Styles
        private readonly Queue<double> values;
#pragma warning restore IDE1006 // Naming Styles
        double total=0d;

#pragma warning disable IDE1006 // Naming Styles
        private readonly double[] weights;
        private readonly double weightSum;
#pragma warning restore IDE1006 // Naming Styles

        public ArrayMovingAverage(double[] weights)
        {
            this.weights=weights;
            foreach(var weight in this.weights)weightSum+=weight;
            values=new Queue<double>(this.weights.Length);
        }
    }
}
