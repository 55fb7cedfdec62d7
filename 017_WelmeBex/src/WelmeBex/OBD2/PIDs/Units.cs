using System;
using UnitNames = WelmeBex.Resources.Units.Strings;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// Converts a value from the default (metric) units into the units of another system.
    /// </summary>
    public delegate double UnitSystemConverter(double value);

    /// <summary>
    /// The metric and English names of a PID's units, and the linear rule that turns a metric
    /// value into its English value. Units built from two names only (user PIDs) convert 1:1.
    /// </summary>
    public class Units
    {
        #region Fields

        private readonly string metricName;
        private readonly string englishName;
        private readonly double englishScale;
        private readonly double englishOffset;

        #endregion

        #region Construction

        public Units(string metricName, string englishName)
            : this(metricName, englishName, 1.0, 0.0)
        {
        }

        /// <summary>
        /// English value = metric value * englishScale + englishOffset.
        /// </summary>
        public Units(string metricName, string englishName, double englishScale, double englishOffset)
        {
            this.metricName = metricName ?? string.Empty;
            this.englishName = englishName ?? string.Empty;
            this.englishScale = englishScale;
            this.englishOffset = englishOffset;
        }

        #endregion

        #region Known units

        public static Units Empty { get { return new Units(string.Empty, string.Empty); } }
        public static Units Percent { get { return new Units("%", "%"); } }
        public static Units Count { get { return new Units(UnitNames.Counts, UnitNames.Counts); } }
        public static Units Seconds { get { return new Units(UnitNames.SecondsShort, UnitNames.SecondsShort); } }
        public static Units Minutes { get { return new Units(UnitNames.MinutesShort, UnitNames.MinutesShort); } }
        public static Units Rpm { get { return new Units(UnitNames.RPM, UnitNames.RPM); } }
        public static Units Degrees { get { return new Units(UnitNames.DegreesShort, UnitNames.DegreesShort); } }
        public static Units Volts { get { return new Units(UnitNames.VoltsShort, UnitNames.VoltsShort); } }
        public static Units MilliAmps { get { return new Units(UnitNames.MilliAmpsShort, UnitNames.MilliAmpsShort); } }
        public static Units Ratio { get { return new Units(UnitNames.Lambda, UnitNames.Lambda); } }
        public static Units Speed { get { return new Units(UnitNames.KilometersPerHourShort, UnitNames.MilesPerHourShort, UnitConverter.MilesPerKilometer, 0.0); } }
        public static Units Temperature { get { return new Units(UnitNames.CelsiusShort, UnitNames.FahrenheitShort, 1.8, 32.0); } }
        public static Units Pressure { get { return new Units(UnitNames.KiloPascalShort, UnitNames.PSI, UnitConverter.PsiPerKiloPascal, 0.0); } }
        public static Units SmallPressure { get { return new Units(UnitNames.PascalShort, UnitNames.InchesH2OShort, UnitConverter.InchesH2OPerPascal, 0.0); } }
        public static Units Distance { get { return new Units(UnitNames.KilometersShort, UnitNames.Miles, UnitConverter.MilesPerKilometer, 0.0); } }
        public static Units AirFlow { get { return new Units(UnitNames.GramsPerSecondShort, UnitNames.PoundsPerMinuteShort, UnitConverter.PoundsPerMinutePerGramPerSecond, 0.0); } }
        public static Units FuelRate { get { return new Units(UnitNames.LitersPerHourShort, UnitNames.GallonsPerHourShort, UnitConverter.GallonsPerLiter, 0.0); } }
        public static Units FuelEconomy { get { return new Units(UnitNames.KilometersPerLiterShort, UnitNames.MPG, UnitConverter.MilesPerKilometer / UnitConverter.GallonsPerLiter, 0.0); } }
        public static Units Torque { get { return new Units(UnitNames.NewtonMeters, UnitNames.FootPounds, UnitConverter.FootPoundsPerNewtonMeter, 0.0); } }

        #endregion

        #region Properties

        public string MetricName
        {
            get { return metricName; }
        }

        public string EnglishName
        {
            get { return englishName; }
        }

        #endregion

        #region Methods

        public string GetName(UnitSystem unitSystem)
        {
            return unitSystem == UnitSystem.English ? englishName : metricName;
        }

        public double ToEnglish(double metricValue)
        {
            return metricValue * englishScale + englishOffset;
        }

        public double ToMetric(double englishValue)
        {
            return (englishValue - englishOffset) / englishScale;
        }

        public double Convert(double metricValue, UnitSystem unitSystem)
        {
            return unitSystem == UnitSystem.English ? ToEnglish(metricValue) : metricValue;
        }

        public UnitSystemConverter GetConverter(UnitSystem unitSystem)
        {
            if (unitSystem == UnitSystem.English)
            {
                return ToEnglish;
            }
            return UnitConverter.DefaultConverter;
        }

        public override string ToString()
        {
            return metricName;
        }

        #endregion
    }

    /// <summary>
    /// Conversion factors between the metric and English units the PIDs use.
    /// </summary>
    public static class UnitConverter
    {
        public const double KilometersPerMile = 1.609344;
        public const double MilesPerKilometer = 1.0 / KilometersPerMile;
        public const double LitersPerGallon = 3.785411784;
        public const double GallonsPerLiter = 1.0 / LitersPerGallon;
        public const double PsiPerKiloPascal = 0.1450377377;
        public const double InchesH2OPerPascal = 0.0040146308;
        public const double PoundsPerMinutePerGramPerSecond = 60.0 / 453.59237;
        public const double FootPoundsPerNewtonMeter = 0.7375621493;

        /// <summary>
        /// Leaves the value as it is (values are kept in their default units).
        /// </summary>
        public static double DefaultConverter(double value)
        {
            return value;
        }
    }
}
