/*
 * Builds one UnitCatalog for each measurement when the type is first initialized, and answers
 * lookups by MeasurementUnit. The static constructor creates every Unit from a converter over a
 * UnitConversions member and a Name from a StringDecoder call. Most units also get a ShortLabel
 * over a UnitLabels member, and a few get a LongLabel. It then passes the units, the Unchanged one
 * first, into a UnitCatalog together with its MeasurementUnit. After every field is assigned, a
 * reflection pass gathers each non-null private static UnitCatalog field into the catalogs
 * dictionary, keyed by the catalog's Measurement. ForMeasurement only reads that dictionary, so
 * once initialization is done this class writes no shared state again.
 */
using App.StringDecoding;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Units {

    /// <summary>
    /// Static and with no public member: the catalogs live in private static fields, and other code
    /// in the assembly reaches them only through the internal ForMeasurement.
    /// </summary>
    public static class UnitCatalogs {

        /// <summary>
        /// The reflection pass at the end of the static constructor picks up any private static
        /// field of type UnitCatalog by its type, not its name. A new catalog therefore needs only
        /// a field here and an assignment before that pass. This one is built for
        /// MeasurementUnit.Speed, with a KilometersPerHourShort base and a MilesPerHourShort
        /// alternative.
        /// </summary>
        private static readonly UnitCatalog speed;

        /// <summary>
        /// Built for MeasurementUnit.Distance with three units, labelled KilometersShort, Miles and
        /// Feet in that order.
        /// </summary>
        private static readonly UnitCatalog distance;

        /// <summary>
        /// Built for MeasurementUnit.Acceleration with three units, labelled
        /// MetersPerSecondSquared, FeetPerSecondSquared and GForce.
        /// </summary>
        private static readonly UnitCatalog acceleration;

        /// <summary>
        /// Built for MeasurementUnit.Temperature; its two units are labelled CelsiusShort and
        /// FahrenheitShort.
        /// </summary>
        private static readonly UnitCatalog temperature;

        /// <summary>
        /// Built for MeasurementUnit.Percentage with a single Unchanged unit labelled Percent, so
        /// this catalog offers no other unit to show a percentage in.
        /// </summary>
        private static readonly UnitCatalog percentage;

        /// <summary>
        /// Built for MeasurementUnit.RPM, spelled in capitals unlike the field, with one unit
        /// labelled RPM. rpmRate and rpmPerSpeed are separate catalogs with their own keys.
        /// </summary>
        private static readonly UnitCatalog rpm;

        /// <summary>
        /// Built for MeasurementUnit.Volts with one VoltsShort unit. millivolts and voltsPerSecond
        /// are separate catalogs, and no converter in this class turns one into another.
        /// </summary>
        private static readonly UnitCatalog volts;

        /// <summary>
        /// Built for MeasurementUnit.Ratio; its only unit has a Name from akzc.
        /// </summary>
        private static readonly UnitCatalog ratio;

        /// <summary>
        /// Built for MeasurementUnit.Milliamps. It is declared before microamps but built after it,
        /// and nothing depends on that difference, because catalogs is filled by key only after
        /// every field has been assigned.
        /// </summary>
        private static readonly UnitCatalog milliamps;

        /// <summary>
        /// Built for MeasurementUnit.Microamps with one MicroAmpsShort unit.
        /// </summary>
        private static readonly UnitCatalog microamps;

        /// <summary>
        /// Built for MeasurementUnit.MilliampsPerSecond with one unit labelled MilliampsPerSecond;
        /// it shares no Unit with milliamps.
        /// </summary>
        private static readonly UnitCatalog milliampsPerSecond;

        /// <summary>
        /// Built for MeasurementUnit.Amps with one AmpsShort unit. amps, milliamps and microamps
        /// each hold a single Unchanged unit, and no converter here links them.
        /// </summary>
        private static readonly UnitCatalog amps;

        /// <summary>
        /// Built for MeasurementUnit.Pressure; its four units are passed in the order
        /// KiloPascalShort, InchesOfMercury, PSI and Bar.
        /// </summary>
        private static readonly UnitCatalog pressure;

        /// <summary>
        /// Built for MeasurementUnit.FluidPressure with two units, KiloPascalShort and then PSI.
        /// </summary>
        private static readonly UnitCatalog fluidPressure;

        /// <summary>
        /// Built for MeasurementUnit.VaporPressure with three units, PascalShort, InchesH2OShort
        /// and KiloPascalShort. Unlike the other pressure catalogs, its Unchanged unit is labelled
        /// PascalShort rather than KiloPascalShort.
        /// </summary>
        private static readonly UnitCatalog vaporPressure;

        /// <summary>
        /// Built for MeasurementUnit.FluidVolume; its Unchanged unit is labelled LitersShort.
        /// </summary>
        private static readonly UnitCatalog fluidVolume;

        /// <summary>
        /// Built for MeasurementUnit.Minutes with one MinutesShort unit. seconds, milliseconds,
        /// microseconds, hours, days, months and years are separate single-unit catalogs, with no
        /// converter between them.
        /// </summary>
        private static readonly UnitCatalog minutes;

        /// <summary>
        /// Built for MeasurementUnit.Seconds with one SecondsShort unit.
        /// </summary>
        private static readonly UnitCatalog seconds;

        /// <summary>
        /// Built for MeasurementUnit.Quantity; its single unit gets its Name from akzo.
        /// </summary>
        private static readonly UnitCatalog quantity;

        /// <summary>
        /// Built for MeasurementUnit.FuelEconomy; its Unchanged unit is labelled
        /// KilometersPerLiterShort, and its last alternative is labelled
        /// LitersPer100KilometersShort.
        /// </summary>
        private static readonly UnitCatalog fuelEconomy;

        /// <summary>
        /// Built for MeasurementUnit.FuelRate; its Unchanged unit is labelled LitersPerHourShort.
        /// </summary>
        private static readonly UnitCatalog fuelRate;

        /// <summary>
        /// Built for MeasurementUnit.TimingAngle with one DegreesShort unit.
        /// </summary>
        private static readonly UnitCatalog timingAngle;

        /// <summary>
        /// Built for MeasurementUnit.Airflow with a GramsPerSecondShort base and a
        /// PoundsPerMinuteShort alternative.
        /// </summary>
        private static readonly UnitCatalog airflow;

        /// <summary>
        /// Built for MeasurementUnit.Boost with three units, labelled KiloPascalShort, PSI and Bar.
        /// </summary>
        private static readonly UnitCatalog boost;

        /// <summary>
        /// Built for MeasurementUnit.None. Because this is a real catalog,
        /// ForMeasurement(MeasurementUnit.None) returns it instead of throwing.
        /// </summary>
        private static readonly UnitCatalog none;

        /// <summary>
        /// Built for MeasurementUnit.RotationRate with one unit labelled RotationRate.
        /// </summary>
        private static readonly UnitCatalog rotationRate;

        /// <summary>
        /// Built for MeasurementUnit.Angle with one DegreesShort unit.
        /// </summary>
        private static readonly UnitCatalog angle;

        /// <summary>
        /// Built for MeasurementUnit.Resistance with one Ohm unit. The kilo-ohm and
        /// small-resistance catalogs have their own keys.
        /// </summary>
        private static readonly UnitCatalog resistance;

        /// <summary>
        /// Built for MeasurementUnit.SmallResistance with one unit labelled SmallResistance.
        /// </summary>
        private static readonly UnitCatalog smallResistance;

        /// <summary>
        /// Built for MeasurementUnit.ResistancekOhms, spelled differently from the field, with one
        /// KiloOhm unit.
        /// </summary>
        private static readonly UnitCatalog resistanceKiloOhms;

        /// <summary>
        /// Built for MeasurementUnit.ElectricCharge with one unit labelled ElectricCharge.
        /// </summary>
        private static readonly UnitCatalog electricCharge;

        /// <summary>
        /// Built for MeasurementUnit.ElectricChargeAh with one AmpHours unit.
        /// </summary>
        private static readonly UnitCatalog electricChargeAmpHours;

        /// <summary>
        /// Built for MeasurementUnit.SmallSpeed with one unit labelled SmallSpeed.
        /// </summary>
        private static readonly UnitCatalog smallSpeed;

        /// <summary>
        /// Built for MeasurementUnit.Frequency with one HertzShort unit. frequencyKilohertz and
        /// frequencyMegahertz are separate catalogs, and no converter links them to this one.
        /// </summary>
        private static readonly UnitCatalog frequency;

        /// <summary>
        /// Built for MeasurementUnit.Mass with a Kilograms base and a PoundsShort alternative.
        /// </summary>
        private static readonly UnitCatalog mass;

        /// <summary>
        /// Built for MeasurementUnit.SmallMass with one GramsShort unit.
        /// </summary>
        private static readonly UnitCatalog smallMass;

        /// <summary>
        /// Built for MeasurementUnit.Power with three units, labelled Kilowatts, MetricHorsepower
        /// and Horsepower.
        /// </summary>
        private static readonly UnitCatalog power;

        /// <summary>
        /// Built for MeasurementUnit.Torque with three units, labelled NewtonMeters, FootPounds and
        /// KilogramMeters.
        /// </summary>
        private static readonly UnitCatalog torque;

        /// <summary>
        /// Built for MeasurementUnit.ElectricPower with an ElectricKilowatts base and a Horsepower
        /// alternative.
        /// </summary>
        private static readonly UnitCatalog electricPower;

        /// <summary>
        /// Built for MeasurementUnit.SmallVolume with one unit labelled SmallVolume.
        /// </summary>
        private static readonly UnitCatalog smallVolume;

        /// <summary>
        /// Built for MeasurementUnit.SmallDistance with one MillimeterShort unit.
        /// </summary>
        private static readonly UnitCatalog smallDistance;

        /// <summary>
        /// Built for MeasurementUnit.MicroDistance with one MicrometersShort unit.
        /// </summary>
        private static readonly UnitCatalog microDistance;

        /// <summary>
        /// Built for MeasurementUnit.RevsPerDistance with a RevsPerKilometer base and a RevsPerMile
        /// alternative.
        /// </summary>
        private static readonly UnitCatalog revsPerDistance;

        /// <summary>
        /// Built for MeasurementUnit.Force with one NewtonsShort unit.
        /// </summary>
        private static readonly UnitCatalog force;

        /// <summary>
        /// Built for MeasurementUnit.Illuminance with one unit labelled Illuminance.
        /// </summary>
        private static readonly UnitCatalog illuminance;

        /// <summary>
        /// Built for MeasurementUnit.PartsPerMillion with one PartsPerMillionShort unit.
        /// </summary>
        private static readonly UnitCatalog partsPerMillion;

        /// <summary>
        /// Built for MeasurementUnit.Years with one Years unit.
        /// </summary>
        private static readonly UnitCatalog years;

        /// <summary>
        /// Built for MeasurementUnit.Days with one Days unit.
        /// </summary>
        private static readonly UnitCatalog days;

        /// <summary>
        /// Built for MeasurementUnit.Hours with one Hours unit.
        /// </summary>
        private static readonly UnitCatalog hours;

        /// <summary>
        /// Built for MeasurementUnit.Milliseconds with one Milliseconds unit.
        /// </summary>
        private static readonly UnitCatalog milliseconds;

        /// <summary>
        /// Built for MeasurementUnit.Microseconds with one Microseconds unit.
        /// </summary>
        private static readonly UnitCatalog microseconds;

        /// <summary>
        /// Built for MeasurementUnit.Millivolts with one Millivolts unit, kept apart from volts.
        /// </summary>
        private static readonly UnitCatalog millivolts;

        /// <summary>
        /// Built for MeasurementUnit.Altitude with a Meters base and a Feet alternative.
        /// </summary>
        private static readonly UnitCatalog altitude;

        /// <summary>
        /// Built for MeasurementUnit.MagneticField with one unit labelled MagneticField.
        /// </summary>
        private static readonly UnitCatalog magneticField;

        /// <summary>
        /// Built for MeasurementUnit.MassPerRev with one unit labelled MassPerRev.
        /// </summary>
        private static readonly UnitCatalog massPerRev;

        /// <summary>
        /// Built for MeasurementUnit.VolumePerStroke with one unit labelled VolumePerStroke.
        /// </summary>
        private static readonly UnitCatalog volumePerStroke;

        /// <summary>
        /// Built for MeasurementUnit.LargePressure with one unit labelled LargePressure; it has
        /// none of pressure's PSI, bar or inches-of-mercury units.
        /// </summary>
        private static readonly UnitCatalog largePressure;

        /// <summary>
        /// Built for MeasurementUnit.LargePressureRate with one unit labelled LargePressureRate.
        /// </summary>
        private static readonly UnitCatalog largePressureRate;

        /// <summary>
        /// Built for MeasurementUnit.FrequencykHz with one Kilohertz unit.
        /// </summary>
        private static readonly UnitCatalog frequencyKilohertz;

        /// <summary>
        /// Built for MeasurementUnit.EnergykWh with one KilowattHours unit; energyKilojoules is a
        /// separate catalog.
        /// </summary>
        private static readonly UnitCatalog energyKilowattHours;

        /// <summary>
        /// Built for MeasurementUnit.EnergykJ with one Kilojoules unit.
        /// </summary>
        private static readonly UnitCatalog energyKilojoules;

        /// <summary>
        /// Built for MeasurementUnit.VolumetricFlowRate with one unit labelled VolumetricFlowRate.
        /// </summary>
        private static readonly UnitCatalog volumetricFlowRate;

        /// <summary>
        /// Built for MeasurementUnit.SmallFluidVolume with one unit labelled SmallFluidVolume;
        /// unlike fluidVolume, it has no gallon alternative.
        /// </summary>
        private static readonly UnitCatalog smallFluidVolume;

        /// <summary>
        /// Built for MeasurementUnit.NormalAirflow with one unit labelled NormalAirflow.
        /// </summary>
        private static readonly UnitCatalog normalAirflow;

        /// <summary>
        /// Built for MeasurementUnit.Irradiance with one unit labelled Irradiance.
        /// </summary>
        private static readonly UnitCatalog irradiance;

        /// <summary>
        /// Built for MeasurementUnit.AmpSeconds with one AmpSeconds unit.
        /// </summary>
        private static readonly UnitCatalog ampSeconds;

        /// <summary>
        /// Built for MeasurementUnit.ShortDistance with a Meters base and a Feet alternative.
        /// </summary>
        private static readonly UnitCatalog shortDistance;

        /// <summary>
        /// Built for MeasurementUnit.Decibels with one Decibels unit.
        /// </summary>
        private static readonly UnitCatalog decibels;

        /// <summary>
        /// Built for MeasurementUnit.DecibelHertz with one unit labelled DecibelHertz.
        /// </summary>
        private static readonly UnitCatalog decibelHertz;

        /// <summary>
        /// Built for MeasurementUnit.Pixels with one Pixels unit.
        /// </summary>
        private static readonly UnitCatalog pixels;

        /// <summary>
        /// Built for MeasurementUnit.RevsPerSecondSquared with one unit labelled
        /// RevsPerSecondSquared.
        /// </summary>
        private static readonly UnitCatalog revsPerSecondSquared;

        /// <summary>
        /// Built for MeasurementUnit.SpeedPerRPM with a KilometersPerHourPerRpm base and a
        /// MilesPerHourPerRpm alternative.
        /// </summary>
        private static readonly UnitCatalog speedPerRpm;

        /// <summary>
        /// Built for MeasurementUnit.InverseShortDistance with a PerMeter base and a PerFoot
        /// alternative.
        /// </summary>
        private static readonly UnitCatalog inverseShortDistance;

        /// <summary>
        /// Built for MeasurementUnit.EnergyEconomyDistancePerkWh with three units, labelled
        /// KilometersPerKilowattHour, MilesPerKilowattHour and KilowattHoursPer100Kilometers.
        /// </summary>
        private static readonly UnitCatalog energyEconomyDistancePerKilowattHour;

        /// <summary>
        /// Built for MeasurementUnit.MagneticFluxMicroWebers with one MicroWebers unit.
        /// </summary>
        private static readonly UnitCatalog magneticFluxMicroWebers;

        /// <summary>
        /// Built for MeasurementUnit.MassPerCp with one unit labelled MassPerCp.
        /// </summary>
        private static readonly UnitCatalog massPerCp;

        /// <summary>
        /// Built for MeasurementUnit.MassPerStroke with one MilligramsPerStroke unit.
        /// </summary>
        private static readonly UnitCatalog massPerStroke;

        /// <summary>
        /// Built for MeasurementUnit.PositiveKineticEnergy with one unit labelled
        /// PositiveKineticEnergy.
        /// </summary>
        private static readonly UnitCatalog positiveKineticEnergy;

        /// <summary>
        /// Built for MeasurementUnit.AngularAcceleration with one unit labelled
        /// AngularAcceleration.
        /// </summary>
        private static readonly UnitCatalog angularAcceleration;

        /// <summary>
        /// Built for MeasurementUnit.SmallPressureRate with one unit labelled SmallPressureRate.
        /// </summary>
        private static readonly UnitCatalog smallPressureRate;

        /// <summary>
        /// Built for MeasurementUnit.Months with one Months unit.
        /// </summary>
        private static readonly UnitCatalog months;

        /// <summary>
        /// Built for MeasurementUnit.TemperatureRate with a CelsiusRate base and a FahrenheitRate
        /// alternative.
        /// </summary>
        private static readonly UnitCatalog temperatureRate;

        /// <summary>
        /// Built for MeasurementUnit.VoltsPerSecond with one unit labelled VoltsPerSecond.
        /// </summary>
        private static readonly UnitCatalog voltsPerSecond;

        /// <summary>
        /// Built for MeasurementUnit.CapacitancepF with one Picofarads unit.
        /// </summary>
        private static readonly UnitCatalog capacitancePicofarads;

        /// <summary>
        /// Built for MeasurementUnit.CapacitanceuF with one Microfarads unit; no converter links it
        /// to the picofarad catalog.
        /// </summary>
        private static readonly UnitCatalog capacitanceMicrofarads;

        /// <summary>
        /// Built for MeasurementUnit.RPMRate with one RpmRate unit.
        /// </summary>
        private static readonly UnitCatalog rpmRate;

        /// <summary>
        /// Built for MeasurementUnit.RPMPerSpeed with an RpmPerKilometerPerHour base and an
        /// RpmPerMilePerHour alternative.
        /// </summary>
        private static readonly UnitCatalog rpmPerSpeed;

        /// <summary>
        /// Built for MeasurementUnit.Density with one unit labelled Density.
        /// </summary>
        private static readonly UnitCatalog density;

        /// <summary>
        /// Built for MeasurementUnit.CO2Rate with a GramsPerKilometer base and a GramsPerMile
        /// alternative.
        /// </summary>
        private static readonly UnitCatalog co2Rate;

        /// <summary>
        /// Built for MeasurementUnit.Massflow with one unit labelled Massflow.
        /// </summary>
        private static readonly UnitCatalog massflow;

        /// <summary>
        /// Built for MeasurementUnit.LargeMassflow with one unit labelled LargeMassflow.
        /// </summary>
        private static readonly UnitCatalog largeMassflow;

        /// <summary>
        /// Built for MeasurementUnit.ShortMassflow with one unit labelled ShortMassflow.
        /// </summary>
        private static readonly UnitCatalog shortMassflow;

        /// <summary>
        /// Built for MeasurementUnit.MassConcentration with one unit labelled MassConcentration.
        /// </summary>
        private static readonly UnitCatalog massConcentration;

        /// <summary>
        /// Built for MeasurementUnit.CumulativeEnergyPerSecond with one unit labelled
        /// CumulativeEnergyPerSecond.
        /// </summary>
        private static readonly UnitCatalog cumulativeEnergyPerSecond;

        /// <summary>
        /// Built for MeasurementUnit.CumulativeCurrentmAhPerSecond, spelled differently from the
        /// field, with one CumulativeMilliampHoursPerSecond unit.
        /// </summary>
        private static readonly UnitCatalog cumulativeCurrentMilliampHoursPerSecond;

        /// <summary>
        /// Built for MeasurementUnit.CumulativeCurrentAhPerSecond with one
        /// CumulativeAmpHoursPerSecond unit.
        /// </summary>
        private static readonly UnitCatalog cumulativeCurrentAmpHoursPerSecond;

        /// <summary>
        /// Built for MeasurementUnit.EnergyWhPerDistance with one WattHoursPerDistance unit.
        /// </summary>
        private static readonly UnitCatalog energyWattHoursPerDistance;

        /// <summary>
        /// Built for MeasurementUnit.EnergykWhPerDistance with a KilowattHoursPerKilometer base and
        /// a KilowattHoursPerMile alternative.
        /// </summary>
        private static readonly UnitCatalog energyKilowattHoursPerDistance;

        /// <summary>
        /// Built for MeasurementUnit.FrequencyMHz with one MegaHertzShort unit. It is declared here
        /// but built straight after frequencyKilohertz, which shows that field order plays no part
        /// in registration.
        /// </summary>
        private static readonly UnitCatalog frequencyMegahertz;

        /// <summary>
        /// Built for MeasurementUnit.MonetaryAmount with one unit labelled MonetaryAmount; it is
        /// the last catalog the static constructor assigns.
        /// </summary>
        private static readonly UnitCatalog monetaryAmount;

        /// <summary>
        /// Unlike the other UnitCatalog fields, this one is not readonly, and the static
        /// constructor leaves it unassigned. It is still null when the reflection pass reads it, so
        /// OfType drops it and it adds no entry to catalogs.
        /// </summary>
        private static UnitCatalog current;

        /// <summary>
        /// Filled once, as the last step of the static constructor, from every non-null UnitCatalog
        /// field. Each key comes from the catalog's Measurement property, so two catalogs that
        /// report the same measurement cannot both be stored.
        /// </summary>
        private static readonly Dictionary<MeasurementUnit, UnitCatalog> catalogs;

        /// <summary>
        /// Runs once per AppDomain, before the first access to any member of UnitCatalogs. The CLR
        /// serialises this, so the catalogs need no locking for concurrent first use. If any call
        /// in here throws, the type fails to initialise, and every later access raises
        /// TypeInitializationException rather than returning a partly filled set. Each Unit is a
        /// fresh instance, even where two units are built from identical converter, decoder and
        /// label members. Editing one catalog's Unit therefore never alters another catalog.
        /// </summary>
        static UnitCatalogs() {
            // Every base unit in this constructor uses UnitConversions.Unchanged as its converter, while
            // each alternative uses a different UnitConversions member. A new base unit should
            // keep Unchanged so that it matches the others.
            Unit speedBaseSetup = new Unit();
            speedBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            // Where the call's result is typed more loosely than string, the cast is checked at
            // run time, so a non-string result would throw here and fail the whole type
            // initialization. Every Name in this constructor is set this way.
            speedBaseSetup.Name = (string)StringDecoder.akyt();
            speedBaseSetup.ShortLabel = new TextProvider(UnitLabels.KilometersPerHourShort);
            // speedBase is the variable handed to the catalog below; speedBaseSetup is used only
            // for the member assignments above it.
            Unit speedBase = speedBaseSetup;
            // speedAlt converts with KilometersPerHourToMilesPerHour. speedPerRpmAlt further down uses the same KilometersPerHourToMilesPerHour converter,
            // so changing KilometersPerHourToMilesPerHour affects both catalogs.
            Unit speedAltSetup = new Unit();
            speedAltSetup.Converter = new UnitConverter(UnitConversions.KilometersPerHourToMilesPerHour);
            speedAltSetup.Name = (string)StringDecoder.akyu();
            speedAltSetup.ShortLabel = new TextProvider(UnitLabels.MilesPerHourShort);
            Unit speedAlt = speedAltSetup;
            // The units follow the measurement in this call, with the Unchanged unit first, and
            // every catalog in this constructor is built in that order. ForMeasurement later finds
            // this instance through its Measurement property, not through the speed field.
            speed = new UnitCatalog(MeasurementUnit.Speed, speedBase, speedAlt);
            // Distance has three units: the base and two alternatives. distanceAlt converts with
            // KilometersToMiles, and energyEconomyAlt reuses KilometersToMiles. distanceAlt2 shares the Feet label with
            // altitudeAlt and shortDistanceAlt, but it converts with KilometersToFeet rather than MetersToFeet.
            Unit distanceBaseSetup = new Unit();
            distanceBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            distanceBaseSetup.Name = (string)StringDecoder.akyv();
            distanceBaseSetup.ShortLabel = new TextProvider(UnitLabels.KilometersShort);
            Unit distanceBase = distanceBaseSetup;
            Unit distanceAltSetup = new Unit();
            distanceAltSetup.Converter = new UnitConverter(UnitConversions.KilometersToMiles);
            distanceAltSetup.Name = (string)StringDecoder.akyw();
            distanceAltSetup.ShortLabel = new TextProvider(UnitLabels.Miles);
            Unit distanceAlt = distanceAltSetup;
            Unit distanceAlt2Setup = new Unit();
            distanceAlt2Setup.Converter = new UnitConverter(UnitConversions.KilometersToFeet);
            distanceAlt2Setup.Name = (string)StringDecoder.akyq();
            distanceAlt2Setup.ShortLabel = new TextProvider(UnitLabels.Feet);
            Unit distanceAlt2 = distanceAlt2Setup;
            distance = new UnitCatalog(MeasurementUnit.Distance, distanceBase, distanceAlt, distanceAlt2);
            // Acceleration has a base and two alternatives, converted by MetersPerSecondSquaredToFeetPerSecondSquared and MetersPerSecondSquaredToG respectively.
            Unit accelerationBaseSetup = new Unit();
            accelerationBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            accelerationBaseSetup.Name = (string)StringDecoder.akyx();
            accelerationBaseSetup.ShortLabel = new TextProvider(UnitLabels.MetersPerSecondSquared);
            Unit accelerationBase = accelerationBaseSetup;
            Unit accelerationAltSetup = new Unit();
            accelerationAltSetup.Converter = new UnitConverter(UnitConversions.MetersPerSecondSquaredToFeetPerSecondSquared);
            accelerationAltSetup.Name = (string)StringDecoder.akyy();
            accelerationAltSetup.ShortLabel = new TextProvider(UnitLabels.FeetPerSecondSquared);
            Unit accelerationAlt = accelerationAltSetup;
            Unit accelerationAlt2Setup = new Unit();
            // The third acceleration unit gets its Name from akyn. No other unit here uses
            // MetersPerSecondSquaredToG or the GForce label.
            accelerationAlt2Setup.Converter = new UnitConverter(UnitConversions.MetersPerSecondSquaredToG);
            accelerationAlt2Setup.Name = (string)StringDecoder.akyn();
            accelerationAlt2Setup.ShortLabel = new TextProvider(UnitLabels.GForce);
            Unit accelerationAlt2 = accelerationAlt2Setup;
            acceleration = new UnitCatalog(MeasurementUnit.Acceleration, accelerationBase, accelerationAlt, accelerationAlt2);
            // temperatureAlt converts with CelsiusToFahrenheit. temperatureRateAlt reuses CelsiusToFahrenheit, so the rate catalog
            // follows whatever CelsiusToFahrenheit does to the temperature value.
            Unit temperatureBaseSetup = new Unit();
            temperatureBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            temperatureBaseSetup.Name = (string)StringDecoder.akyz();
            temperatureBaseSetup.ShortLabel = new TextProvider(UnitLabels.CelsiusShort);
            Unit temperatureBase = temperatureBaseSetup;
            Unit temperatureAltSetup = new Unit();
            temperatureAltSetup.Converter = new UnitConverter(UnitConversions.CelsiusToFahrenheit);
            temperatureAltSetup.Name = (string)StringDecoder.akeu();
            temperatureAltSetup.ShortLabel = new TextProvider(UnitLabels.FahrenheitShort);
            Unit temperatureAlt = temperatureAltSetup;
            temperature = new UnitCatalog(MeasurementUnit.Temperature, temperatureBase, temperatureAlt);
            Unit percentageBaseSetup = new Unit();
            percentageBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            percentageBaseSetup.Name = (string)StringDecoder.akym();
            percentageBaseSetup.ShortLabel = new TextProvider(UnitLabels.Percent);
            Unit percentageBase = percentageBaseSetup;
            // A catalog may hold a single unit. The calls in this constructor pass one to four
            // units after the measurement, and percentage is the first one-unit case.
            percentage = new UnitCatalog(MeasurementUnit.Percentage, percentageBase);
            Unit rpmBaseSetup = new Unit();
            rpmBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            rpmBaseSetup.Name = (string)StringDecoder.akza();
            rpmBaseSetup.ShortLabel = new TextProvider(UnitLabels.RPM);
            Unit rpmBase = rpmBaseSetup;
            rpm = new UnitCatalog(MeasurementUnit.RPM, rpmBase);
            Unit voltsBaseSetup = new Unit();
            voltsBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            voltsBaseSetup.Name = (string)StringDecoder.akzb();
            voltsBaseSetup.ShortLabel = new TextProvider(UnitLabels.VoltsShort);
            Unit voltsBase = voltsBaseSetup;
            volts = new UnitCatalog(MeasurementUnit.Volts, voltsBase);
            // ratio sets no ShortLabel, so that member keeps whatever default the Unit type gives it.
            // The same applies to quantity and none below.
            Unit ratioBaseSetup = new Unit();
            ratioBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            ratioBaseSetup.Name = (string)StringDecoder.akzc();
            Unit ratioBase = ratioBaseSetup;
            ratio = new UnitCatalog(MeasurementUnit.Ratio, ratioBase);
            Unit microampsBaseSetup = new Unit();
            microampsBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            microampsBaseSetup.Name = (string)StringDecoder.akzd();
            microampsBaseSetup.ShortLabel = new TextProvider(UnitLabels.MicroAmpsShort);
            Unit microampsBase = microampsBaseSetup;
            microamps = new UnitCatalog(MeasurementUnit.Microamps, microampsBase);
            Unit milliampsBaseSetup = new Unit();
            milliampsBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            milliampsBaseSetup.Name = (string)StringDecoder.akze();
            milliampsBaseSetup.ShortLabel = new TextProvider(UnitLabels.MilliAmpsShort);
            Unit milliampsBase = milliampsBaseSetup;
            milliamps = new UnitCatalog(MeasurementUnit.Milliamps, milliampsBase);
            Unit ampsBaseSetup = new Unit();
            ampsBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            ampsBaseSetup.Name = (string)StringDecoder.agvt();
            ampsBaseSetup.ShortLabel = new TextProvider(UnitLabels.AmpsShort);
            Unit ampsBase = ampsBaseSetup;
            amps = new UnitCatalog(MeasurementUnit.Amps, ampsBase);
            Unit milliampsPerSecondBaseSetup = new Unit();
            milliampsPerSecondBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            milliampsPerSecondBaseSetup.Name = (string)StringDecoder.akzf();
            milliampsPerSecondBaseSetup.ShortLabel = new TextProvider(UnitLabels.MilliampsPerSecond);
            Unit milliampsPerSecondBase = milliampsPerSecondBaseSetup;
            milliampsPerSecond = new UnitCatalog(MeasurementUnit.MilliampsPerSecond, milliampsPerSecondBase);
            // Pressure is the widest pressure catalog, with a base and three alternatives (KilopascalsToInchesOfMercury,
            // KilopascalsToPsi, KilopascalsToBar). fluidPressure, vaporPressure and boost repeat some of these converter,
            // decoder and label combinations in their own Unit instances rather than sharing these
            // objects.
            Unit pressureBaseSetup = new Unit();
            pressureBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            // akzg is called for four Units in this constructor: here, in fluidPressureBase,
            // vaporPressureAlt2 and boostBase. Each call's result is stored in its own Unit.
            pressureBaseSetup.Name = (string)StringDecoder.akzg();
            pressureBaseSetup.ShortLabel = new TextProvider(UnitLabels.KiloPascalShort);
            Unit pressureBase = pressureBaseSetup;
            // Only this catalog uses the KilopascalsToInchesOfMercury converter and the akyi decoder. boost below has no
            // equivalent of this unit.
            Unit pressureAltSetup = new Unit();
            pressureAltSetup.Converter = new UnitConverter(UnitConversions.KilopascalsToInchesOfMercury);
            pressureAltSetup.Name = (string)StringDecoder.akyi();
            pressureAltSetup.ShortLabel = new TextProvider(UnitLabels.InchesOfMercury);
            Unit pressureAlt = pressureAltSetup;
            Unit pressureAlt2Setup = new Unit();
            // The combination of KilopascalsToPsi, akzh and PSI appears three times: here, in
            // fluidPressureAlt and in boostAlt, each time as a separate Unit.
            pressureAlt2Setup.Converter = new UnitConverter(UnitConversions.KilopascalsToPsi);
            pressureAlt2Setup.Name = (string)StringDecoder.akzh();
            pressureAlt2Setup.ShortLabel = new TextProvider(UnitLabels.PSI);
            Unit pressureAlt2 = pressureAlt2Setup;
            Unit pressureAlt3Setup = new Unit();
            pressureAlt3Setup.Converter = new UnitConverter(UnitConversions.KilopascalsToBar);
            // The combination of KilopascalsToBar, akyh and Bar appears here and again in
            // boostAlt2.
            pressureAlt3Setup.Name = (string)StringDecoder.akyh();
            pressureAlt3Setup.ShortLabel = new TextProvider(UnitLabels.Bar);
            Unit pressureAlt3 = pressureAlt3Setup;
            // Four units follow the measurement, the most any call here passes; fuelEconomy is the
            // only other four-unit catalog.
            pressure = new UnitCatalog(MeasurementUnit.Pressure, pressureBase, pressureAlt, pressureAlt2, pressureAlt3);
            // fluidPressure repeats pressure's base (Unchanged, akzg, KiloPascalShort) and its KilopascalsToPsi alternative
            // (akzh, PSI), but not the KilopascalsToInchesOfMercury and KilopascalsToBar units.
            Unit fluidPressureBaseSetup = new Unit();
            fluidPressureBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            fluidPressureBaseSetup.Name = (string)StringDecoder.akzg();
            fluidPressureBaseSetup.ShortLabel = new TextProvider(UnitLabels.KiloPascalShort);
            Unit fluidPressureBase = fluidPressureBaseSetup;
            Unit fluidPressureAltSetup = new Unit();
            fluidPressureAltSetup.Converter = new UnitConverter(UnitConversions.KilopascalsToPsi);
            fluidPressureAltSetup.Name = (string)StringDecoder.akzh();
            fluidPressureAltSetup.ShortLabel = new TextProvider(UnitLabels.PSI);
            Unit fluidPressureAlt = fluidPressureAltSetup;
            fluidPressure = new UnitCatalog(MeasurementUnit.FluidPressure, fluidPressureBase, fluidPressureAlt);
            // vaporPressure has its own base (akzi, PascalShort) and PascalsToInchesOfWater alternative.
            Unit vaporPressureBaseSetup = new Unit();
            vaporPressureBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            vaporPressureBaseSetup.Name = (string)StringDecoder.akzi();
            vaporPressureBaseSetup.ShortLabel = new TextProvider(UnitLabels.PascalShort);
            Unit vaporPressureBase = vaporPressureBaseSetup;
            Unit vaporPressureAltSetup = new Unit();
            // Only this unit uses PascalsToInchesOfWater and the InchesH2OShort label.
            vaporPressureAltSetup.Converter = new UnitConverter(UnitConversions.PascalsToInchesOfWater);
            vaporPressureAltSetup.Name = (string)StringDecoder.akzj();
            vaporPressureAltSetup.ShortLabel = new TextProvider(UnitLabels.InchesH2OShort);
            Unit vaporPressureAlt = vaporPressureAltSetup;
            // This second alternative has the same decoder and label as the pressure base (akzg,
            // KiloPascalShort) but converts with PascalsToKilopascals rather than Unchanged. Values in this unit are converted, even
            // though they carry the same name and label as an unconverted base pressure elsewhere.
            Unit vaporPressureAlt2Setup = new Unit();
            vaporPressureAlt2Setup.Converter = new UnitConverter(UnitConversions.PascalsToKilopascals);
            vaporPressureAlt2Setup.Name = (string)StringDecoder.akzg();
            vaporPressureAlt2Setup.ShortLabel = new TextProvider(UnitLabels.KiloPascalShort);
            Unit vaporPressureAlt2 = vaporPressureAlt2Setup;
            // The PascalsToKilopascals unit is passed last, after the inches-of-water alternative.
            vaporPressure = new UnitCatalog(MeasurementUnit.VaporPressure, vaporPressureBase, vaporPressureAlt, vaporPressureAlt2);
            // fluidVolume has a base and two alternatives. Both alternatives use the GallonsShort label, so
            // the TextProvider alone does not tell them apart.
            Unit fluidVolumeBaseSetup = new Unit();
            fluidVolumeBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            fluidVolumeBaseSetup.Name = (string)StringDecoder.akzk();
            fluidVolumeBaseSetup.ShortLabel = new TextProvider(UnitLabels.LitersShort);
            Unit fluidVolumeBase = fluidVolumeBaseSetup;
            Unit fluidVolumeAltSetup = new Unit();
            fluidVolumeAltSetup.Converter = new UnitConverter(UnitConversions.LitersToUsGallons);
            fluidVolumeAltSetup.Name = (string)StringDecoder.akzl();
            fluidVolumeAltSetup.ShortLabel = new TextProvider(UnitLabels.GallonsShort);
            Unit fluidVolumeAlt = fluidVolumeAltSetup;
            // The second alternative differs from the first in converter (LitersToImperialGallons instead of LitersToUsGallons) and
            // decoder, and it also sets LongLabel. The first alternative leaves LongLabel unset.
            Unit fluidVolumeAlt2Setup = new Unit();
            fluidVolumeAlt2Setup.Converter = new UnitConverter(UnitConversions.LitersToImperialGallons);
            fluidVolumeAlt2Setup.Name = (string)StringDecoder.akzm();
            fluidVolumeAlt2Setup.ShortLabel = new TextProvider(UnitLabels.GallonsShort);
            // LongLabel takes a Func<string> over a UnitLabels method, while ShortLabel takes a
            // TextProvider, so the two label members have different types. The same Func<string>
            // form recurs on the fuel-economy and fuel-rate units that set LongLabel.
            fluidVolumeAlt2Setup.LongLabel = new Func<string>(UnitLabels.ImperialGallonsLong);
            Unit fluidVolumeAlt2 = fluidVolumeAlt2Setup;
            fluidVolume = new UnitCatalog(MeasurementUnit.FluidVolume, fluidVolumeBase, fluidVolumeAlt, fluidVolumeAlt2);
            Unit secondsBaseSetup = new Unit();
            secondsBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            secondsBaseSetup.Name = (string)StringDecoder.akzn();
            secondsBaseSetup.ShortLabel = new TextProvider(UnitLabels.SecondsShort);
            Unit secondsBase = secondsBaseSetup;
            seconds = new UnitCatalog(MeasurementUnit.Seconds, secondsBase);
            Unit minutesBaseSetup = new Unit();
            minutesBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            minutesBaseSetup.Name = (string)StringDecoder.agvz();
            minutesBaseSetup.ShortLabel = new TextProvider(UnitLabels.MinutesShort);
            Unit minutesBase = minutesBaseSetup;
            minutes = new UnitCatalog(MeasurementUnit.Minutes, minutesBase);
            Unit quantityBaseSetup = new Unit();
            quantityBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            quantityBaseSetup.Name = (string)StringDecoder.akzo();
            Unit quantityBase = quantityBaseSetup;
            quantity = new UnitCatalog(MeasurementUnit.Quantity, quantityBase);
            // fuelEconomy has a base and three alternatives (KilometersPerLiterToMilesPerUsGallon, KilometersPerLiterToMilesPerImperialGallon, KilometersPerLiterToLitersPer100Kilometers).
            Unit fuelEconomyBaseSetup = new Unit();
            fuelEconomyBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            fuelEconomyBaseSetup.Name = (string)StringDecoder.akzp();
            fuelEconomyBaseSetup.ShortLabel = new TextProvider(UnitLabels.KilometersPerLiterShort);
            Unit fuelEconomyBase = fuelEconomyBaseSetup;
            // Alt and Alt2 share the MPG label and are told apart by their converters, their
            // decoders and the separate LongLabel delegates MilesPerUsGallonLong and MilesPerImperialGallonLong. Only Alt3 leaves LongLabel unset.
            Unit fuelEconomyAltSetup = new Unit();
            fuelEconomyAltSetup.Converter = new UnitConverter(UnitConversions.KilometersPerLiterToMilesPerUsGallon);
            fuelEconomyAltSetup.Name = (string)StringDecoder.akzq();
            fuelEconomyAltSetup.ShortLabel = new TextProvider(UnitLabels.MPG);
            fuelEconomyAltSetup.LongLabel = new Func<string>(UnitLabels.MilesPerUsGallonLong);
            Unit fuelEconomyAlt = fuelEconomyAltSetup;
            Unit fuelEconomyAlt2Setup = new Unit();
            fuelEconomyAlt2Setup.Converter = new UnitConverter(UnitConversions.KilometersPerLiterToMilesPerImperialGallon);
            fuelEconomyAlt2Setup.Name = (string)StringDecoder.akzr();
            fuelEconomyAlt2Setup.ShortLabel = new TextProvider(UnitLabels.MPG);
            fuelEconomyAlt2Setup.LongLabel = new Func<string>(UnitLabels.MilesPerImperialGallonLong);
            Unit fuelEconomyAlt2 = fuelEconomyAlt2Setup;
            Unit fuelEconomyAlt3Setup = new Unit();
            // KilometersPerLiterToLitersPer100Kilometers and the LitersPer100KilometersShort label
            // are used only by this unit.
            fuelEconomyAlt3Setup.Converter = new UnitConverter(UnitConversions.KilometersPerLiterToLitersPer100Kilometers);
            fuelEconomyAlt3Setup.Name = (string)StringDecoder.akzs();
            fuelEconomyAlt3Setup.ShortLabel = new TextProvider(UnitLabels.LitersPer100KilometersShort);
            Unit fuelEconomyAlt3 = fuelEconomyAlt3Setup;
            fuelEconomy = new UnitCatalog(MeasurementUnit.FuelEconomy, fuelEconomyBase, fuelEconomyAlt, fuelEconomyAlt2, fuelEconomyAlt3);
            // fuelRate has a base and two alternatives. Both alternatives carry the GallonsPerHourShort label.
            Unit fuelRateBaseSetup = new Unit();
            fuelRateBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            fuelRateBaseSetup.Name = (string)StringDecoder.akzt();
            fuelRateBaseSetup.ShortLabel = new TextProvider(UnitLabels.LitersPerHourShort);
            Unit fuelRateBase = fuelRateBaseSetup;
            Unit fuelRateAltSetup = new Unit();
            // LitersPerHourToUsGallonsPerHour is used only by this unit.
            fuelRateAltSetup.Converter = new UnitConverter(UnitConversions.LitersPerHourToUsGallonsPerHour);
            fuelRateAltSetup.Name = (string)StringDecoder.akzu();
            fuelRateAltSetup.ShortLabel = new TextProvider(UnitLabels.GallonsPerHourShort);
            Unit fuelRateAlt = fuelRateAltSetup;
            // Only this second alternative sets LongLabel (ImperialGallonsPerHourLong). The first alternative, which uses LitersPerHourToUsGallonsPerHour,
            // leaves it unset.
            Unit fuelRateAlt2Setup = new Unit();
            fuelRateAlt2Setup.Converter = new UnitConverter(UnitConversions.LitersPerHourToImperialGallonsPerHour);
            fuelRateAlt2Setup.Name = (string)StringDecoder.akzv();
            fuelRateAlt2Setup.ShortLabel = new TextProvider(UnitLabels.GallonsPerHourShort);
            fuelRateAlt2Setup.LongLabel = new Func<string>(UnitLabels.ImperialGallonsPerHourLong);
            Unit fuelRateAlt2 = fuelRateAlt2Setup;
            fuelRate = new UnitCatalog(MeasurementUnit.FuelRate, fuelRateBase, fuelRateAlt, fuelRateAlt2);
            // timingAngle and angle below are built from the same converter, decoder and label
            // (Unchanged, akzw, DegreesShort). They differ only in the MeasurementUnit key they are registered
            // under.
            Unit timingAngleBaseSetup = new Unit();
            timingAngleBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            timingAngleBaseSetup.Name = (string)StringDecoder.akzw();
            timingAngleBaseSetup.ShortLabel = new TextProvider(UnitLabels.DegreesShort);
            Unit timingAngleBase = timingAngleBaseSetup;
            // A single-unit catalog for MeasurementUnit.TimingAngle.
            // ForMeasurement(MeasurementUnit.Angle) returns the separate angle catalog, not this
            // one.
            timingAngle = new UnitCatalog(MeasurementUnit.TimingAngle, timingAngleBase);
            Unit airflowBaseSetup = new Unit();
            airflowBaseSetup.Converter = new UnitConverter(UnitConversions.Unchanged);
            airflowBaseSetup.Name = (string)StringDecoder.akzx();
            airflowBaseSetup.ShortLabel = new TextProvider(UnitLabels.GramsPerSecondShort);
            Unit airflowBase = airflowBaseSetup;
            // The airflow alternative converts with GramsPerSecondToPoundsPerMinute. normalAirflow below has only a base unit
            // and no alternative.
            Unit airflowAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.GramsPerSecondToPoundsPerMinute), Name = (string)StringDecoder.akzy(), ShortLabel = new TextProvider(UnitLabels.PoundsPerMinuteShort) };
            airflow = new UnitCatalog(MeasurementUnit.Airflow, airflowBase, airflowAlt);
            // boost reuses pressure's base, its KilopascalsToPsi alternative and its KilopascalsToBar alternative, in that
            // order. It has no KilopascalsToInchesOfMercury unit, so a boost value cannot be shown in the unit that
            // pressureAlt provides.
            Unit boostBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akzg(), ShortLabel = new TextProvider(UnitLabels.KiloPascalShort) };
            Unit boostAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.KilopascalsToPsi), Name = (string)StringDecoder.akzh(), ShortLabel = new TextProvider(UnitLabels.PSI) };
            Unit boostAlt2 = new Unit(){ Converter = new UnitConverter(UnitConversions.KilopascalsToBar), Name = (string)StringDecoder.akyh(), ShortLabel = new TextProvider(UnitLabels.Bar) };
            // Three units follow the key: base, then PSI, then Bar. PSI therefore comes before Bar
            // here, as it does in pressure.
            boost = new UnitCatalog(MeasurementUnit.Boost, boostBase, boostAlt, boostAlt2);
            // none has only the Unchanged converter and a decoder, with no label.
            Unit noneBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akzz() };
            // Registered like any other catalog, so MeasurementUnit.None gets an entry in catalogs
            // that holds this one-unit catalog.
            none = new UnitCatalog(MeasurementUnit.None, noneBase);
            Unit rotationRateBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alaa(), ShortLabel = new TextProvider(UnitLabels.RotationRate) };
            rotationRate = new UnitCatalog(MeasurementUnit.RotationRate, rotationRateBase);
            // This is the same unit data as timingAngle above (Unchanged, akzw, DegreesShort), under the Angle
            // key.
            Unit angleBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akzw(), ShortLabel = new TextProvider(UnitLabels.DegreesShort) };
            // Angle gets its own Unit instance even though every part matches timingAngleBase. The
            // two catalogs carry different measurements, so ToDictionary at the end sees no
            // collision.
            angle = new UnitCatalog(MeasurementUnit.Angle, angleBase);
            Unit resistanceBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alab(), ShortLabel = new TextProvider(UnitLabels.Ohm) };
            resistance = new UnitCatalog(MeasurementUnit.Resistance, resistanceBase);
            Unit resistanceKiloOhmsBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alac(), ShortLabel = new TextProvider(UnitLabels.KiloOhm) };
            // The key is spelled ResistancekOhms; callers of ForMeasurement must pass that exact
            // member.
            resistanceKiloOhms = new UnitCatalog(MeasurementUnit.ResistancekOhms, resistanceKiloOhmsBase);
            Unit smallResistanceBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alad(), ShortLabel = new TextProvider(UnitLabels.SmallResistance) };
            smallResistance = new UnitCatalog(MeasurementUnit.SmallResistance, smallResistanceBase);
            Unit electricChargeBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxp(), ShortLabel = new TextProvider(UnitLabels.ElectricCharge) };
            electricCharge = new UnitCatalog(MeasurementUnit.ElectricCharge, electricChargeBase);
            Unit electricChargeAmpHoursBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxo(), ShortLabel = new TextProvider(UnitLabels.AmpHours) };
            // The key is spelled ElectricChargeAh, not after the field name.
            electricChargeAmpHours = new UnitCatalog(MeasurementUnit.ElectricChargeAh, electricChargeAmpHoursBase);
            // SmallSpeed is a single-unit catalog. It does not share speed's KilometersPerHourToMilesPerHour alternative.
            Unit smallSpeedBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alae(), ShortLabel = new TextProvider(UnitLabels.SmallSpeed) };
            smallSpeed = new UnitCatalog(MeasurementUnit.SmallSpeed, smallSpeedBase);
            Unit frequencyBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alaf(), ShortLabel = new TextProvider(UnitLabels.HertzShort) };
            frequency = new UnitCatalog(MeasurementUnit.Frequency, frequencyBase);
            // mass has one alternative converted by KilogramsToPounds. SmallMass below is a separate single-unit
            // catalog.
            Unit massBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxk(), ShortLabel = new TextProvider(UnitLabels.Kilograms) };
            // KilogramsToPounds is used only by this unit. The base takes its Name from akxk and
            // this alternative from alag.
            Unit massAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.KilogramsToPounds), Name = (string)StringDecoder.alag(), ShortLabel = new TextProvider(UnitLabels.PoundsShort) };
            mass = new UnitCatalog(MeasurementUnit.Mass, massBase, massAlt);
            // smallMass has no pounds alternative, although mass has one.
            Unit smallMassBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxj(), ShortLabel = new TextProvider(UnitLabels.GramsShort) };
            smallMass = new UnitCatalog(MeasurementUnit.SmallMass, smallMassBase);
            // electricPowerAlt (ElectricKilowattsToHorsepower) and powerAlt2 (KilowattsToHorsepower) share the Horsepower label but use different
            // converters and decoders.
            Unit electricPowerBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alah(), ShortLabel = new TextProvider(UnitLabels.ElectricKilowatts) };
            Unit electricPowerAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.ElectricKilowattsToHorsepower), Name = (string)StringDecoder.alai(), ShortLabel = new TextProvider(UnitLabels.Horsepower) };
            electricPower = new UnitCatalog(MeasurementUnit.ElectricPower, electricPowerBase, electricPowerAlt);
            // power has a base and two alternatives (KilowattsToMetricHorsepower, KilowattsToHorsepower).
            Unit powerBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alaj(), ShortLabel = new TextProvider(UnitLabels.Kilowatts) };
            Unit powerAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.KilowattsToMetricHorsepower), Name = (string)StringDecoder.alak(), ShortLabel = new TextProvider(UnitLabels.MetricHorsepower) };
            // powerAlt and powerAlt2 are passed in that order, so the MetricHorsepower unit comes
            // before the Horsepower one in the catalog.
            Unit powerAlt2 = new Unit(){ Converter = new UnitConverter(UnitConversions.KilowattsToHorsepower), Name = (string)StringDecoder.alal(), ShortLabel = new TextProvider(UnitLabels.Horsepower) };
            power = new UnitCatalog(MeasurementUnit.Power, powerBase, powerAlt, powerAlt2);
            // torque has a base and two alternatives (NewtonMetersToFootPounds, NewtonMetersToKilogramForceMeters).
            Unit torqueBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alam(), ShortLabel = new TextProvider(UnitLabels.NewtonMeters) };
            Unit torqueAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.NewtonMetersToFootPounds), Name = (string)StringDecoder.alan(), ShortLabel = new TextProvider(UnitLabels.FootPounds) };
            Unit torqueAlt2 = new Unit(){ Converter = new UnitConverter(UnitConversions.NewtonMetersToKilogramForceMeters), Name = (string)StringDecoder.alao(), ShortLabel = new TextProvider(UnitLabels.KilogramMeters) };
            // NewtonMetersToFootPounds and NewtonMetersToKilogramForceMeters each appear only in
            // this catalog.
            torque = new UnitCatalog(MeasurementUnit.Torque, torqueBase, torqueAlt, torqueAlt2);
            Unit smallVolumeBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alap(), ShortLabel = new TextProvider(UnitLabels.SmallVolume) };
            smallVolume = new UnitCatalog(MeasurementUnit.SmallVolume, smallVolumeBase);
            Unit smallDistanceBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alaq(), ShortLabel = new TextProvider(UnitLabels.MillimeterShort) };
            smallDistance = new UnitCatalog(MeasurementUnit.SmallDistance, smallDistanceBase);
            Unit microDistanceBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alar(), ShortLabel = new TextProvider(UnitLabels.MicrometersShort) };
            microDistance = new UnitCatalog(MeasurementUnit.MicroDistance, microDistanceBase);
            // revsPerDistance has one alternative, converted by RevsPerKilometerToRevsPerMile.
            Unit revsPerDistanceBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alas(), ShortLabel = new TextProvider(UnitLabels.RevsPerKilometer) };
            // RevsPerKilometerToRevsPerMile is used only by this unit.
            Unit revsPerDistanceAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.RevsPerKilometerToRevsPerMile), Name = (string)StringDecoder.alat(), ShortLabel = new TextProvider(UnitLabels.RevsPerMile) };
            revsPerDistance = new UnitCatalog(MeasurementUnit.RevsPerDistance, revsPerDistanceBase, revsPerDistanceAlt);
            Unit forceBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alau(), ShortLabel = new TextProvider(UnitLabels.NewtonsShort) };
            force = new UnitCatalog(MeasurementUnit.Force, forceBase);
            Unit illuminanceBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxg(), ShortLabel = new TextProvider(UnitLabels.Illuminance) };
            illuminance = new UnitCatalog(MeasurementUnit.Illuminance, illuminanceBase);
            Unit partsPerMillionBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxf(), ShortLabel = new TextProvider(UnitLabels.PartsPerMillionShort) };
            partsPerMillion = new UnitCatalog(MeasurementUnit.PartsPerMillion, partsPerMillionBase);
            Unit yearsBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.aiwq(), ShortLabel = new TextProvider(UnitLabels.Years) };
            years = new UnitCatalog(MeasurementUnit.Years, yearsBase);
            Unit daysBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akya(), ShortLabel = new TextProvider(UnitLabels.Days) };
            days = new UnitCatalog(MeasurementUnit.Days, daysBase);
            Unit hoursBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxz(), ShortLabel = new TextProvider(UnitLabels.Hours) };
            hours = new UnitCatalog(MeasurementUnit.Hours, hoursBase);
            Unit millisecondsBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxy(), ShortLabel = new TextProvider(UnitLabels.Milliseconds) };
            milliseconds = new UnitCatalog(MeasurementUnit.Milliseconds, millisecondsBase);
            Unit microsecondsBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxx(), ShortLabel = new TextProvider(UnitLabels.Microseconds) };
            microseconds = new UnitCatalog(MeasurementUnit.Microseconds, microsecondsBase);
            Unit millivoltsBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akyl(), ShortLabel = new TextProvider(UnitLabels.Millivolts) };
            millivolts = new UnitCatalog(MeasurementUnit.Millivolts, millivoltsBase);
            // altitude and shortDistance below are built alike. Their bases share the Meters label,
            // and their alternatives share the MetersToFeet converter and the Feet label. Only the decoders
            // differ (alav/alaw versus albe/albf). Changing MetersToFeet affects both catalogs.
            Unit altitudeBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alav(), ShortLabel = new TextProvider(UnitLabels.Meters) };
            Unit altitudeAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.MetersToFeet), Name = (string)StringDecoder.alaw(), ShortLabel = new TextProvider(UnitLabels.Feet) };
            altitude = new UnitCatalog(MeasurementUnit.Altitude, altitudeBase, altitudeAlt);
            Unit magneticFieldBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alax(), ShortLabel = new TextProvider(UnitLabels.MagneticField) };
            magneticField = new UnitCatalog(MeasurementUnit.MagneticField, magneticFieldBase);
            Unit massPerRevBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alay(), ShortLabel = new TextProvider(UnitLabels.MassPerRev) };
            massPerRev = new UnitCatalog(MeasurementUnit.MassPerRev, massPerRevBase);
            Unit volumePerStrokeBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alaz(), ShortLabel = new TextProvider(UnitLabels.VolumePerStroke) };
            volumePerStroke = new UnitCatalog(MeasurementUnit.VolumePerStroke, volumePerStrokeBase);
            // akyg is called only here in this constructor.
            Unit largePressureBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akyg(), ShortLabel = new TextProvider(UnitLabels.LargePressure) };
            largePressure = new UnitCatalog(MeasurementUnit.LargePressure, largePressureBase);
            Unit largePressureRateBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alba(), ShortLabel = new TextProvider(UnitLabels.LargePressureRate) };
            largePressureRate = new UnitCatalog(MeasurementUnit.LargePressureRate, largePressureRateBase);
            Unit frequencyKilohertzBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxm(), ShortLabel = new TextProvider(UnitLabels.Kilohertz) };
            // frequencyKilohertz and frequencyMegahertz are built back to back, although their
            // fields are declared far apart.
            frequencyKilohertz = new UnitCatalog(MeasurementUnit.FrequencykHz, frequencyKilohertzBase);
            Unit frequencyMegahertzBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxl(), ShortLabel = new TextProvider(UnitLabels.MegaHertzShort) };
            frequencyMegahertz = new UnitCatalog(MeasurementUnit.FrequencyMHz, frequencyMegahertzBase);
            Unit energyKilowattHoursBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxb(), ShortLabel = new TextProvider(UnitLabels.KilowattHours) };
            // EnergykWh and EnergykJ are separate keys, and this class never converts a value
            // filed under one into the other.
            energyKilowattHours = new UnitCatalog(MeasurementUnit.EnergykWh, energyKilowattHoursBase);
            Unit energyKilojoulesBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akxa(), ShortLabel = new TextProvider(UnitLabels.Kilojoules) };
            energyKilojoules = new UnitCatalog(MeasurementUnit.EnergykJ, energyKilojoulesBase);
            Unit volumetricFlowRateBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albb(), ShortLabel = new TextProvider(UnitLabels.VolumetricFlowRate) };
            volumetricFlowRate = new UnitCatalog(MeasurementUnit.VolumetricFlowRate, volumetricFlowRateBase);
            Unit smallFluidVolumeBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akyd(), ShortLabel = new TextProvider(UnitLabels.SmallFluidVolume) };
            // SmallFluidVolume has no gallon alternative, unlike fluidVolume.
            smallFluidVolume = new UnitCatalog(MeasurementUnit.SmallFluidVolume, smallFluidVolumeBase);
            Unit normalAirflowBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albc(), ShortLabel = new TextProvider(UnitLabels.NormalAirflow) };
            normalAirflow = new UnitCatalog(MeasurementUnit.NormalAirflow, normalAirflowBase);
            Unit irradianceBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albd(), ShortLabel = new TextProvider(UnitLabels.Irradiance) };
            irradiance = new UnitCatalog(MeasurementUnit.Irradiance, irradianceBase);
            Unit ampSecondsBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akww(), ShortLabel = new TextProvider(UnitLabels.AmpSeconds) };
            ampSeconds = new UnitCatalog(MeasurementUnit.AmpSeconds, ampSecondsBase);
            // This is the same structure as altitude: the base has the Meters label, and the
            // alternative uses the MetersToFeet converter and the Feet label.
            Unit shortDistanceBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albe(), ShortLabel = new TextProvider(UnitLabels.Meters) };
            Unit shortDistanceAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.MetersToFeet), Name = (string)StringDecoder.albf(), ShortLabel = new TextProvider(UnitLabels.Feet) };
            shortDistance = new UnitCatalog(MeasurementUnit.ShortDistance, shortDistanceBase, shortDistanceAlt);
            Unit decibelsBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akwv(), ShortLabel = new TextProvider(UnitLabels.Decibels) };
            decibels = new UnitCatalog(MeasurementUnit.Decibels, decibelsBase);
            Unit decibelHertzBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albg(), ShortLabel = new TextProvider(UnitLabels.DecibelHertz) };
            decibelHertz = new UnitCatalog(MeasurementUnit.DecibelHertz, decibelHertzBase);
            Unit pixelsBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akwt(), ShortLabel = new TextProvider(UnitLabels.Pixels) };
            pixels = new UnitCatalog(MeasurementUnit.Pixels, pixelsBase);
            Unit revsPerSecondSquaredBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albh(), ShortLabel = new TextProvider(UnitLabels.RevsPerSecondSquared) };
            revsPerSecondSquared = new UnitCatalog(MeasurementUnit.RevsPerSecondSquared, revsPerSecondSquaredBase);
            // speedPerRpmAlt converts with KilometersPerHourToMilesPerHour, the same converter as speedAlt.
            Unit speedPerRpmBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albi(), ShortLabel = new TextProvider(UnitLabels.KilometersPerHourPerRpm) };
            Unit speedPerRpmAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.KilometersPerHourToMilesPerHour), Name = (string)StringDecoder.albj(), ShortLabel = new TextProvider(UnitLabels.MilesPerHourPerRpm) };
            speedPerRpm = new UnitCatalog(MeasurementUnit.SpeedPerRPM, speedPerRpmBase, speedPerRpmAlt);
            // inverseShortDistance has one alternative, converted by PerMeterToPerFoot. No other catalog here
            // uses that converter.
            Unit inverseShortDistanceBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albk(), ShortLabel = new TextProvider(UnitLabels.PerMeter) };
            Unit inverseShortDistanceAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.PerMeterToPerFoot), Name = (string)StringDecoder.albl(), ShortLabel = new TextProvider(UnitLabels.PerFoot) };
            inverseShortDistance = new UnitCatalog(MeasurementUnit.InverseShortDistance, inverseShortDistanceBase, inverseShortDistanceAlt);
            // The energy-economy catalog has a base and two alternatives. The first alternative
            // reuses distance's KilometersToMiles converter, and the second uses KilometersPerKilowattHourToKilowattHoursPer100Kilometers.
            Unit energyEconomyBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albm(), ShortLabel = new TextProvider(UnitLabels.KilometersPerKilowattHour) };
            Unit energyEconomyAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.KilometersToMiles), Name = (string)StringDecoder.albn(), ShortLabel = new TextProvider(UnitLabels.MilesPerKilowattHour) };
            // KilometersPerKilowattHourToKilowattHoursPer100Kilometers is used only by this unit.
            Unit energyEconomyAlt2 = new Unit(){ Converter = new UnitConverter(UnitConversions.KilometersPerKilowattHourToKilowattHoursPer100Kilometers), Name = (string)StringDecoder.albo(), ShortLabel = new TextProvider(UnitLabels.KilowattHoursPer100Kilometers) };
            // Built for EnergyEconomyDistancePerkWh; the field name spells out that key in full.
            energyEconomyDistancePerKilowattHour = new UnitCatalog(MeasurementUnit.EnergyEconomyDistancePerkWh, energyEconomyBase, energyEconomyAlt, energyEconomyAlt2);
            Unit magneticFluxBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albp(), ShortLabel = new TextProvider(UnitLabels.MicroWebers) };
            magneticFluxMicroWebers = new UnitCatalog(MeasurementUnit.MagneticFluxMicroWebers, magneticFluxBase);
            Unit massPerCpBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albq(), ShortLabel = new TextProvider(UnitLabels.MassPerCp) };
            massPerCp = new UnitCatalog(MeasurementUnit.MassPerCp, massPerCpBase);
            Unit massPerStrokeBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albr(), ShortLabel = new TextProvider(UnitLabels.MilligramsPerStroke) };
            massPerStroke = new UnitCatalog(MeasurementUnit.MassPerStroke, massPerStrokeBase);
            Unit positiveKineticEnergyBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albs(), ShortLabel = new TextProvider(UnitLabels.PositiveKineticEnergy) };
            positiveKineticEnergy = new UnitCatalog(MeasurementUnit.PositiveKineticEnergy, positiveKineticEnergyBase);
            Unit angularAccelerationBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albt(), ShortLabel = new TextProvider(UnitLabels.AngularAcceleration) };
            angularAcceleration = new UnitCatalog(MeasurementUnit.AngularAcceleration, angularAccelerationBase);
            Unit smallPressureRateBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albu(), ShortLabel = new TextProvider(UnitLabels.SmallPressureRate) };
            smallPressureRate = new UnitCatalog(MeasurementUnit.SmallPressureRate, smallPressureRateBase);
            Unit monthsBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akyb(), ShortLabel = new TextProvider(UnitLabels.Months) };
            months = new UnitCatalog(MeasurementUnit.Months, monthsBase);
            // temperatureRate pairs its own base with an alternative that uses temperature's CelsiusToFahrenheit
            // converter.
            Unit temperatureRateBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albv(), ShortLabel = new TextProvider(UnitLabels.CelsiusRate) };
            Unit temperatureRateAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.CelsiusToFahrenheit), Name = (string)StringDecoder.albw(), ShortLabel = new TextProvider(UnitLabels.FahrenheitRate) };
            temperatureRate = new UnitCatalog(MeasurementUnit.TemperatureRate, temperatureRateBase, temperatureRateAlt);
            Unit voltsPerSecondBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albx(), ShortLabel = new TextProvider(UnitLabels.VoltsPerSecond) };
            voltsPerSecond = new UnitCatalog(MeasurementUnit.VoltsPerSecond, voltsPerSecondBase);
            Unit capacitancePicofaradsBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.akwd(), ShortLabel = new TextProvider(UnitLabels.Picofarads) };
            capacitancePicofarads = new UnitCatalog(MeasurementUnit.CapacitancepF, capacitancePicofaradsBase);
            Unit capacitanceMicrofaradsBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alby(), ShortLabel = new TextProvider(UnitLabels.Microfarads) };
            capacitanceMicrofarads = new UnitCatalog(MeasurementUnit.CapacitanceuF, capacitanceMicrofaradsBase);
            Unit rpmRateBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.albz(), ShortLabel = new TextProvider(UnitLabels.RpmRate) };
            rpmRate = new UnitCatalog(MeasurementUnit.RPMRate, rpmRateBase);
            // rpmPerSpeed has one alternative, converted by RpmPerKilometerPerHourToRpmPerMilePerHour. No other catalog here uses that
            // converter.
            Unit rpmPerSpeedBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alca(), ShortLabel = new TextProvider(UnitLabels.RpmPerKilometerPerHour) };
            Unit rpmPerSpeedAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.RpmPerKilometerPerHourToRpmPerMilePerHour), Name = (string)StringDecoder.alcb(), ShortLabel = new TextProvider(UnitLabels.RpmPerMilePerHour) };
            rpmPerSpeed = new UnitCatalog(MeasurementUnit.RPMPerSpeed, rpmPerSpeedBase, rpmPerSpeedAlt);
            Unit densityBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alcc(), ShortLabel = new TextProvider(UnitLabels.Density) };
            density = new UnitCatalog(MeasurementUnit.Density, densityBase);
            // co2Rate has one alternative, converted by GramsPerKilometerToGramsPerMile.
            Unit co2RateBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alcd(), ShortLabel = new TextProvider(UnitLabels.GramsPerKilometer) };
            // GramsPerKilometerToGramsPerMile is used only by this unit.
            Unit co2RateAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.GramsPerKilometerToGramsPerMile), Name = (string)StringDecoder.alce(), ShortLabel = new TextProvider(UnitLabels.GramsPerMile) };
            co2Rate = new UnitCatalog(MeasurementUnit.CO2Rate, co2RateBase, co2RateAlt);
            Unit massflowBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alcf(), ShortLabel = new TextProvider(UnitLabels.Massflow) };
            massflow = new UnitCatalog(MeasurementUnit.Massflow, massflowBase);
            Unit largeMassflowBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alcg(), ShortLabel = new TextProvider(UnitLabels.LargeMassflow) };
            largeMassflow = new UnitCatalog(MeasurementUnit.LargeMassflow, largeMassflowBase);
            Unit shortMassflowBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alch(), ShortLabel = new TextProvider(UnitLabels.ShortMassflow) };
            shortMassflow = new UnitCatalog(MeasurementUnit.ShortMassflow, shortMassflowBase);
            Unit massConcentrationBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alci(), ShortLabel = new TextProvider(UnitLabels.MassConcentration) };
            massConcentration = new UnitCatalog(MeasurementUnit.MassConcentration, massConcentrationBase);
            Unit cumulativeEnergyBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alcj(), ShortLabel = new TextProvider(UnitLabels.CumulativeEnergyPerSecond) };
            cumulativeEnergyPerSecond = new UnitCatalog(MeasurementUnit.CumulativeEnergyPerSecond, cumulativeEnergyBase);
            Unit cumulativeMilliampHoursBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alck(), ShortLabel = new TextProvider(UnitLabels.CumulativeMilliampHoursPerSecond) };
            cumulativeCurrentMilliampHoursPerSecond = new UnitCatalog(MeasurementUnit.CumulativeCurrentmAhPerSecond, cumulativeMilliampHoursBase);
            Unit cumulativeAmpHoursBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alcl(), ShortLabel = new TextProvider(UnitLabels.CumulativeAmpHoursPerSecond) };
            cumulativeCurrentAmpHoursPerSecond = new UnitCatalog(MeasurementUnit.CumulativeCurrentAhPerSecond, cumulativeAmpHoursBase);
            // EnergyWhPerDistance is single-unit. EnergykWhPerDistance below adds an alternative
            // converted by PerKilometerToPerMile.
            Unit energyWattHoursPerDistanceBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alcm(), ShortLabel = new TextProvider(UnitLabels.WattHoursPerDistance) };
            energyWattHoursPerDistance = new UnitCatalog(MeasurementUnit.EnergyWhPerDistance, energyWattHoursPerDistanceBase);
            Unit energyKilowattHoursPerDistanceBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alcn(), ShortLabel = new TextProvider(UnitLabels.KilowattHoursPerKilometer) };
            // PerKilometerToPerMile appears nowhere else in this constructor.
            Unit energyKilowattHoursPerDistanceAlt = new Unit(){ Converter = new UnitConverter(UnitConversions.PerKilometerToPerMile), Name = (string)StringDecoder.alco(), ShortLabel = new TextProvider(UnitLabels.KilowattHoursPerMile) };
            energyKilowattHoursPerDistance = new UnitCatalog(MeasurementUnit.EnergykWhPerDistance, energyKilowattHoursPerDistanceBase, energyKilowattHoursPerDistanceAlt);
            Unit monetaryAmountBase = new Unit(){ Converter = new UnitConverter(UnitConversions.Unchanged), Name = (string)StringDecoder.alcp(), ShortLabel = new TextProvider(UnitLabels.MonetaryAmount) };
            // monetaryAmount is the last catalog assigned. Any new catalog must be assigned before
            // the reflection pass below; otherwise its field is still null when read and is left
            // out of catalogs.
            monetaryAmount = new UnitCatalog(MeasurementUnit.MonetaryAmount, monetaryAmountBase);
            // Every catalog above, found by the measurement it was built for.
            catalogs = typeof(UnitCatalogs).GetFields(BindingFlags.NonPublic | BindingFlags.Static)
                .Select(field => field.GetValue(null)).OfType<UnitCatalog>().ToDictionary(catalog => catalog.Measurement);
        }

        /// <summary>Returns the catalog of a measurement; every measurement but Other has one.</summary>
        internal static UnitCatalog ForMeasurement(MeasurementUnit unit) {
            // Reads the dictionary filled at type initialization. A MeasurementUnit that no
            // catalog reported raises KeyNotFoundException rather than returning null, and
            // repeated calls with the same key return the same stored catalog.
            return catalogs[unit];
        }
    }
}
