namespace Charting
{
    /// <summary>
    /// <para>Represents the auto or manual axis scaling for the cross axis.</para>
    /// </summary>
    public class AxisScaling
    {
        /// <summary>
        /// <para>Gets or sets the maximum value of the cross axis.</para>
        /// </summary>
        public double Max { get; set; } = 100.0D;

        /// <summary>
        /// <para>Gets or sets the scaling type of the cross axis.</para>
        /// </summary>
        public ScalingMode AxisScalingType { get; set; }

        /// <summary>
        /// <para>Gets or sets the minimum value of the cross axis.</para>
        /// </summary>
        public double Min { get; set; }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="AxisScaling"/> class.</para>
        /// </summary>
        public AxisScaling()
        {

        }

        /// <summary>
        /// <para>Initializes a new instance of the <see cref="AxisScaling"/> class.</para>
        /// </summary>
        public AxisScaling(ScalingMode axisScalingType, double min, double max)
        {
            // Values are stored as given; nothing here checks that Min is below Max, so callers
            // must keep that order themselves.
            this.AxisScalingType = axisScalingType;
            // The parameterless constructor leaves Min at zero and Max at 100, with the default
            // scaling mode.
            this.Min = min;
            this.Max = max;
        }
    }
}
