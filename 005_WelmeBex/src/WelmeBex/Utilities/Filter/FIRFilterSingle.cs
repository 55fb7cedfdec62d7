/*
 * Holds the state of a finite-impulse-response filter over float samples: a queue of past samples,
 * the tap count, an equalize flag and the last output. The filter counts as initialized once the
 * queue holds at least as many samples as there are taps. Clear empties the queue and zeroes the
 * output under a lock, which returns the filter to uninitialized.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace WelmeBex.Utilities.Filter
{
    public class FIRFilterSingle
    {
        // Fields
        private object syncLock;
        private Queue<float> data;
        private float filterOutput;
        private int numberOfTaps;
        private bool equalizeOutput;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FIRFilterSingle(int numberOfTaps)
        {
            // The lock object guards the queue and the output; Clear takes it.
            this.syncLock = new object();
            // The one-argument constructor leaves equalizing off.
            this.equalizeOutput = false;
            this.numberOfTaps = numberOfTaps;
            this.data = new Queue<float>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FIRFilterSingle(int numberOfTaps, bool equalizeOutput)
        {
            this.syncLock = new object();
            this.equalizeOutput = equalizeOutput;
            this.numberOfTaps = numberOfTaps;
            this.data = new Queue<float>();
        }

        // Properties
        public int NumberOfTaps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.numberOfTaps;
            }
        }

        public bool EqualizeOutput
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.equalizeOutput = value;
            }
        }

        public bool FilterInitialized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: with 4 taps, 3 queued samples gives false and 4 or more gives true;
                // with 0 taps it is true even when the queue is empty.
                return this.data.Count >= this.numberOfTaps;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            lock (this.syncLock)
            {
                this.data.Clear();
                this.filterOutput = 0f;
            }
        }
    }
}
