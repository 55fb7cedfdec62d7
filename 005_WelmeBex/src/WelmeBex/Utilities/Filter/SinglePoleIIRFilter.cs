/*
 * Smooths a stream of doubles with a one-pole recursive filter: each output is a times the
 * previous output plus b times the new sample. The constructor and UpdateFilterPole derive a and b
 * from a pole, while SetFilterOutput and Clear reset the stored output.
 */
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Filter
{
    public class SinglePoleIIRFilter
    {
        // Fields
        private static readonly double FilterPoleChangeThreshold = 0.2;
        private double filterOutput;
        private double a;
        private double b;
        private double pole;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SinglePoleIIRFilter(double pole)
        {
            this.setupFilter(pole);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setupFilter(double pole)
        {
            // A pole from 0 to 1 gives a = pole and b = 1 - pole; a negative pole gives a = 0 and
            // b = 1, passing samples straight through; above 1, a = 0 and b = 1E+12.
            if (pole >= 0.0)
            {
                if (pole > 1.0)
                {
                    this.b = 1E+12;
                    this.a = 0.0;
                }
                else
                {
                    this.b = 1.0 - pole;
                    this.a = pole;
                }
            }
            else
            {
                this.b = 1.0;
                this.a = 0.0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateFilterPole(double pole)
        {
            // Compares with a, not with the last pole passed in: a = 0.5 and pole 0.65 keeps the
            // old gains.
            if (Math.Abs((double) (this.a - pole)) > FilterPoleChangeThreshold)
            {
                this.setupFilter(pole);
            }
        }

        /// <summary>
        /// Filters one sample: the output moves from its last value toward the sample by the
        /// weight b.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double AddSample(double value)
        {
            // Pole 0.8 from a zero output: sample 10 gives 2.0, and a second 10 gives 3.6.
            this.filterOutput = (this.a * this.filterOutput) + (this.b * value);
            return this.filterOutput;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFilterOutput(double value)
        {
            this.filterOutput = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            this.filterOutput = 0.0;
        }
    }
}
