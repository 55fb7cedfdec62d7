using System;
using System.Drawing;

namespace Charting
{
    /// <summary>
    /// <para>Represents the abstract base class for all plot data sources.</para>
    /// </summary>
    public abstract partial class SeriesBase
    {
        /// <summary>
        /// The label and the bounds fields start unset until a derived series assigns them.
        /// </summary>
        private NamedUnit label;

        /// <summary>
        /// Null until a first sample arrives, giving a way to tell an empty series from one with
        /// data.
        /// </summary>
        private DateTime? lastTimestamp = null;
        private Color color;
        private float offset = 0.0F;
        private double minimum;
        private double maximum;

        /// <summary>
        /// Each series owns its own scaling instance, created with the defaults of zero to 100.
        /// </summary>
        private readonly AxisScaling axisScaling = new AxisScaling();

        public abstract double CurrentValue { get; }

        public abstract double LastValue { get; }

        /// <summary>
        /// <para>Gets the number of elements in the data source.</para>
        /// </summary>
        public abstract int SampleCount { get; }

        /// <summary>
        /// Derived series supply the refresh behaviour.
        /// </summary>
        public abstract void Refresh();

        /// <summary>
        /// Derived series decide how a sample at time t widens or keeps the stored minimum and
        /// maximum.
        /// </summary>
        protected abstract void SetBounds(double t, double value);

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="SeriesBase"/> class.</para>
        /// </summary>
        protected SeriesBase() : this(null, null) { }

        /// <summary>
        /// <para>Gets or sets the X axis plot label.</para>
        /// </summary>
        public NamedUnit XPlotLabel { get; set; }

        /// <summary>
        /// <para>
        /// Sets or gets the setting to cause data the plot data source to be pruned of older data.
        /// </para>
        /// </summary>
        public bool SlidingTimeWindow { get; set; }

        /// <summary>
        /// <para>Sets or gets the setting that allows data to be smooth automatically.</para>
        /// </summary>
        public bool Smoothing { get; set; } = false;

        /// <summary>
        /// <para>Allows data to be Buffered till time elapse.</para>
        /// </summary>
        public double BufferedDataPoint { get; set; }
    }
}
