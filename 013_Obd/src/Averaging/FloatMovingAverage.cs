/*
 * Sets up a moving average of floats in the same way DoubleMovingAverage does for doubles: a queue
 * sized to the window, the current average and a flag.
 */
using System;
using System.Collections.Generic;

using static Units.UnitConversions;

namespace Averaging
{
    using static Units.UnitConversions;
    using static System.Math;

    public class FloatMovingAverage
    {
#pragma warning disable IDE1006 // Naming Styles
        private readonly Queue<float> values;
#pragma warning restore IDE1006 // Naming Styles
        float average;
        private readonly int windowSize;
        private readonly bool option;

        public FloatMovingAverage(int size):this(size,false){}

        public FloatMovingAverage(int size,bool flag)
        {
            option=flag;
#pragma warning disable IDE1006 // Naming Styles
            windowSize=size;

            // A size of 0 or below is raised to 1, so a size of 0 gives a window of one value.
            if(windowSize<=0)windowSize=1;
            values=new Queue<float>(windowSize);
        }
    }
}
