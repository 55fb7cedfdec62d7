/*
 * Holds one quantity in metric and English units at once, linked by a single factor: English
 * equals metric times the factor. SetValue fills both sides through the virtual converters, so a
 * subclass with a different relation only overrides those two. Setting ValueMetric or ValueEnglish
 * directly changes one side only.
 */
using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
    public class UnitedDouble
    {
        private double metricToEnglishScale;
        private string metricUnits;
        private string englishUnits;

        public double ValueMetric { set; get; }

        public double ValueEnglish { set; get; }

        /// <summary>
        /// The metric side is the SI one (kg, m) for every pair in use.
        /// </summary>
        public double ValueMKS
        {
            get { return ValueMetric; }
        }

        public UnitedDouble( double metricToEnglishScale, string metricUnits, string englishUnits )
        {
            this.metricToEnglishScale = metricToEnglishScale;
            this.metricUnits = metricUnits;
            this.englishUnits = englishUnits;
        }

        /// <summary>
        /// With a factor of 2, SetValue(English, 10) stores 10 English and 5 metric. Any UnitSystem
        /// other than English or Metric changes nothing.
        /// </summary>
        public void SetValue( UnitSystem units, double value )
        {
            if (units == UnitSystem.English)
            {
                ValueEnglish = value;
                ValueMetric = ConvertToMetric( value );
            }
            else if (units == UnitSystem.Metric)
            {
                ValueEnglish = ConvertToEnglish( value );
                ValueMetric = value;
            }
        }

        public virtual double ConvertToEnglish( double value )
        {
            return value * this.metricToEnglishScale;
        }

        public virtual double ConvertToMetric( double value )
        {
            return value / this.metricToEnglishScale;
        }

        /// <summary>
        /// Every system except English reads the metric side.
        /// </summary>
        public double GetValue( UnitSystem units )
        {
            return units == UnitSystem.English ? ValueEnglish : ValueMetric;
        }

        public string GetUnits( UnitSystem units )
        {
            return units == UnitSystem.English ? this.englishUnits : this.metricUnits;
        }
    }
}
