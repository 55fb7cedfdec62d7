/*
 * Converts values from each measurement's metric base unit into other units. The conversion
 * factors are set once in static fields. Each internal converter is a one-argument function of the
 * base value, so it can serve as a unit's converter, as the unit catalog does with Unchanged.
 */
using System;

namespace Units
{
    using static Units.UnitConversions;
    using static System.Math;

    public static class UnitConversions
    {
#pragma warning disable IDE1006 // Naming Styles
        /// <summary>
        /// These factors stay private to this class; only the two distance factors below are
        /// internal, so other types in the assembly can read them.
        /// </summary>
        static readonly double LitersPerUsGallon=3.785412;
        static readonly double LitersPerImperialGallon=4.54609;
        static readonly double KilometersPerLiterPerMpg=0.425144;

        static internal readonly double KilometersPerMile=1.609344;
        /// <summary>
        /// This is the reciprocal of KilometersPerMile: 1.609344 × 0.621371192237334 comes to 1
        /// within double precision.
        /// </summary>
        static internal readonly double MilesPerKilometer=0.621371192237334;

        static readonly double FeetPerMile=5280.0;

        static readonly double KilowattsPerMetricHorsepower=0.73549875;
        static readonly double KilowattsPerHorsepower=0.74569987158227;
        /// <summary>
        /// Static readonly initializers run in textual order, so both kilowatt factors must stay
        /// above this line or it reads zero. The ratio is about 0.98632 hp per metric horsepower.
        /// </summary>
        static readonly double HorsepowerPerMetricHorsepower=KilowattsPerMetricHorsepower/KilowattsPerHorsepower;
        static readonly double FootPoundsPerNewtonMeter=0.737562149277;
        /// <summary>
        /// One kilogram-force is 9.80665 N, so this factor is about 0.101972.
        /// </summary>
        static readonly double KilogramsForcePerNewton=1 / 9.80665;

        /// <summary>
        /// Built from the mile factors above under the same ordering rule, this gives about 3.28084
        /// feet per meter.
        /// </summary>
        static readonly double FeetPerMeter=MilesPerKilometer*FeetPerMile/1000;
        static readonly double PoundsPerKilogram=2.20462262185;
        static readonly double PsiPerKilopascal=0.145037737730;
        static readonly double InchesOfMercuryPerKilopascal=0.295299875081;
        static readonly double InchesOfWaterPerPascal=0.00401463078662;

        // Each converter takes a value in its catalog's base unit and returns it in its own unit.
        internal static double Unchanged(double value) => value;
        /// <summary>
        /// A rate per km/h grows by the kilometers in a mile: 30 rpm per km/h becomes about 48.28
        /// rpm per mph.
        /// </summary>
        internal static double RpmPerKilometerPerHourToRpmPerMilePerHour(double rpmPerKilometerPerHour) => rpmPerKilometerPerHour*KilometersPerMile;
        internal static double KilometersPerHourToMilesPerHour(double kilometersPerHour) => kilometersPerHour*MilesPerKilometer;
        internal static double KilometersToMiles(double kilometers) => kilometers*MilesPerKilometer;
        internal static double PerKilometerToPerMile(double perKilometer) => perKilometer*KilometersPerMile;
        internal static double KilometersToFeet(double kilometers) => kilometers*MilesPerKilometer*FeetPerMile;
        /// <summary>
        /// For example, 100 °C gives 100 × 1.8 + 32 = 212 °F.
        /// </summary>
        internal static double CelsiusToFahrenheit(double celsius) => celsius*1.8+32;
        internal static double KilopascalsToPsi(double kilopascals) => kilopascals*PsiPerKilopascal;
        /// <summary>
        /// For example, 101.325 kPa gives 1.01325 bar.
        /// </summary>
        internal static double KilopascalsToBar(double kilopascals) => kilopascals/100;
        /// <summary>
        /// For example, 101.325 kPa gives about 29.92 inHg.
        /// </summary>
        internal static double KilopascalsToInchesOfMercury(double kilopascals) => kilopascals*InchesOfMercuryPerKilopascal;
        /// <summary>
        /// This takes pascals, not kilopascals: 249.089 Pa gives about 1.000 inH2O.
        /// </summary>
        internal static double PascalsToInchesOfWater(double pascals) => pascals*InchesOfWaterPerPascal;
        internal static double PascalsToKilopascals(double pascals) => pascals/1000;
        internal static double LitersPerHourToUsGallonsPerHour(double litersPerHour) => litersPerHour/LitersPerUsGallon;
        internal static double LitersPerHourToImperialGallonsPerHour(double litersPerHour) => litersPerHour/LitersPerImperialGallon;
        /// <summary>
        /// For example, 10 L gives about 2.642 US gallons; the imperial converter below gives about
        /// 2.200 for the same amount.
        /// </summary>
        internal static double LitersToUsGallons(double liters) => liters/LitersPerUsGallon;
        internal static double LitersToImperialGallons(double liters) => liters/LitersPerImperialGallon;
        /// <summary>Kilometers per liter to liters per 100 km; the same rule turns them back.</summary>
        internal static double KilometersPerLiterToLitersPer100Kilometers(double kilometersPerLiter) => 100/kilometersPerLiter;
        /// <summary>
        /// For example, 10 km/L gives about 23.52 miles per US gallon.
        /// </summary>
        internal static double KilometersPerLiterToMilesPerUsGallon(double kilometersPerLiter) => kilometersPerLiter/KilometersPerLiterPerMpg;
        /// <summary>
        /// This multiplies by liters per imperial gallon and divides by kilometers per mile: 10
        /// km/L gives 45.4609 / 1.609344, about 28.25 mpg.
        /// </summary>
        internal static double KilometersPerLiterToMilesPerImperialGallon(double kilometersPerLiter) => kilometersPerLiter*LitersPerImperialGallon/KilometersPerMile;
        /// <summary>Kilometers per kWh to kWh per 100 km.</summary>
        internal static double KilometersPerKilowattHourToKilowattHoursPer100Kilometers(double kilometersPerKilowattHour) => 100/kilometersPerKilowattHour;
        /// <summary>
        /// Seconds become minutes and grams become kilograms first: 10 g/s is 0.6 kg/min, about
        /// 1.323 lb/min.
        /// </summary>
        internal static double GramsPerSecondToPoundsPerMinute(double gramsPerSecond) => gramsPerSecond*60/1000*PoundsPerKilogram;
        internal static double KilogramsToPounds(double kilograms) => kilograms*PoundsPerKilogram;
        internal static double MetersPerSecondSquaredToFeetPerSecondSquared(double metersPerSecondSquared) => metersPerSecondSquared*FeetPerMeter;
        /// <summary>Meters per second squared to g; one g is 9.80665 m/s², as one kgf is 9.80665 N.</summary>
        internal static double MetersPerSecondSquaredToG(double metersPerSecondSquared) => metersPerSecondSquared*KilogramsForcePerNewton;
        internal static double NewtonMetersToFootPounds(double newtonMeters) => newtonMeters*FootPoundsPerNewtonMeter;
        /// <summary>
        /// This divides by standard gravity: 100 N·m gives about 10.197 kgf·m.
        /// </summary>
        internal static double NewtonMetersToKilogramForceMeters(double newtonMeters) => newtonMeters*KilogramsForcePerNewton;
        internal static double RevsPerKilometerToRevsPerMile(double revsPerKilometer) => revsPerKilometer*KilometersPerMile;
        /// <summary>
        /// This uses the same formula as KilowattsToHorsepower below. For example, 100 kW gives
        /// about 134.10 hp, against about 135.96 metric horsepower from
        /// KilowattsToMetricHorsepower.
        /// </summary>
        internal static double ElectricKilowattsToHorsepower(double kilowatts) => kilowatts/KilowattsPerHorsepower;
        internal static double KilowattsToMetricHorsepower(double kilowatts) => kilowatts/KilowattsPerMetricHorsepower;
        internal static double KilowattsToHorsepower(double kilowatts) => kilowatts/KilowattsPerHorsepower;
        internal static double MetersToFeet(double meters) => meters*FeetPerMeter;
        /// <summary>
        /// This divides where MetersToFeet multiplies: 1 per meter is about 0.3048 per foot.
        /// </summary>
        internal static double PerMeterToPerFoot(double perMeter) => perMeter/FeetPerMeter;
        /// <summary>
        /// For example, 100 g/km gives about 160.93 g/mi.
        /// </summary>
        internal static double GramsPerKilometerToGramsPerMile(double gramsPerKilometer) => gramsPerKilometer*KilometersPerMile;
#pragma warning restore IDE1006 // Naming Styles
    }
}
