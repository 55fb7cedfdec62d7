namespace WelmeBex.Utilities
{
    /// <summary>
    /// Keeps one quantity in both unit systems. Set it through SetValue so the two stay consistent;
    /// the public setters update only one side.
    /// </summary>
    public class UnitedDouble
    {
        private double metricToEnglishScale;
        private string metricUnits;
        private string englishUnits;

        public double ValueMetric { set; private get; }

        public double ValueEnglish { set; private get; }

        public UnitedDouble( double metricToEnglishScale, string metricUnits, string englishUnits )
        {
            this.metricToEnglishScale = metricToEnglishScale;
            this.metricUnits = metricUnits;
            this.englishUnits = englishUnits;
        }

        /// <summary>
        /// Example: with a scale of 0.621371, metric 100 gives English 62.1371. A scale of zero
        /// makes the English branch divide by zero, which gives infinity or NaN. Any other units
        /// value changes nothing.
        /// </summary>
        public void SetValue( SimpleUnitSystem units, double value )
        {
            if (units == SimpleUnitSystem.English)
            {
                ValueEnglish = value;
                ValueMetric = value / this.metricToEnglishScale;
            }
            else if (units == SimpleUnitSystem.Metric)
            {
                ValueEnglish = value * this.metricToEnglishScale;
                ValueMetric = value;
            }
        }
    }
}
