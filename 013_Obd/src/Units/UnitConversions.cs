using System;

namespace Units
{
    using static Units.UnitConversions;
    using static System.Math;

    public static class UnitConversions
    {
#pragma warning disable IDE1006 // Naming Styles
        static readonly double LitersPerUsGallon=3.785412;
        static readonly double LitersPerImperialGallon=4.54609;
        static readonly double KilometersPerLiterPerMpg=0.425144;

        static internal readonly double KilometersPerMile=1.609344;
        /// <summary>
        /// This is the reciprocal of KilometersPerMile, so the two must change together.
        /// </summary>
        static internal readonly double MilesPerKilometer=0.621371192237334;

        static readonly double FeetPerMile=5280.0;

        static readonly double KilowattsPerMetricHorsepower=0.73549875;
        static readonly double KilowattsPerHorsepower=0.74569987158227;
        /// <summary>
        /// Derived ratio of about 0.98632, e.g. 100 metric horsepower is about 98.6 horsepower.
        /// </summary>
        static readonly double HorsepowerPerMetricHorsepower=KilowattsPerMetricHorsepower/KilowattsPerHorsepower;
        static readonly double FootPoundsPerNewtonMeter=0.737562149277;
        /// <summary>
        /// One kilogram-force is 9.80665 newtons, so 100 N is about 10.2 kgf.
        /// </summary>
        static readonly double KilogramsForcePerNewton=1 / 9.80665;
#pragma warning restore IDE1006 // Naming Styles
    }
}
