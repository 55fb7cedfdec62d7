/*
 * Declares a sampler subclass whose weight and bias both start at 1.0.
 */
namespace App.Sampling {
    internal class ScaledCursor : SamplerBase {
        private bool isReady;

        protected double Weight = 1.0;
        protected double Bias = 1.0;

        public ScaledCursor() : base() {
        }
    }
}
