/*
 * Sets up a moving average of doubles over a fixed window. It keeps the values in a queue sized to
 * that window, along with the current average and a flag from the constructor.
 */
using System;
using System.Collections.Generic;

using static Units.UnitConversions;

namespace Averaging
{
    using static Units.UnitConversions;
    using static System.Math;

    public partial class DoubleMovingAverage
    {
#pragma warning disable IDE1006 // Naming Styles
        private readonly Queue<double> values;
#pragma warning restore IDE1006 // Naming Styles
        double average;
        private readonly int windowSize;
        private bool option;

        public DoubleMovingAverage(int size):this(size,false){}

        public DoubleMovingAverage(int size,bool flag)
        {
            option=flag;
#pragma warning disable IDE1006 // Naming Styles
            windowSize=size;

            // A size of zero or less becomes 1, so a size of -3 gives a window of one value.
            if(windowSize<=0)windowSize=1;
            values=new Queue<double>(windowSize);
        }
    }
}
