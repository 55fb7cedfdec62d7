/*
 * Supplies display labels for measurement units through one static method per unit. Each method
 * takes no arguments and looks up its text again on every call, with nothing cached. Some methods
 * read an entry from the UnitNames resource class. The rest return whatever StringDecoder gives
 * back for that method, cast to string. The static constructor fills labelText once before any
 * member runs, and none of the label methods read that field. No call order is needed.
 */
using App.StringDecoding;
using UnitNames = WelmeBex.Resources.Units.Strings;

namespace Units
{
    public static class UnitLabels
    {
        #region Members

        /// <summary>Text decoded when the class is first used.</summary>
        private static string labelText;

        #endregion

        /// <summary>
        /// Runs once, before the first use of any member. If the decoder throws here, every later
        /// use of the class fails with TypeInitializationException.
        /// </summary>
        static UnitLabels()
        {
            labelText = (string)StringDecoder.akvm();
        }

        // Each label is the unit's text in the unit resources, or else the unit's own name.
        internal static string KilometersPerHourShort() => UnitNames.KilometersPerHourShort;
        /// <summary>
        /// For speed, the two hourly labels come from the resources, while SmallSpeed takes decoded
        /// text.
        /// </summary>
        internal static string MilesPerHourShort() => UnitNames.MilesPerHourShort;
        internal static string SmallSpeed() => (string)StringDecoder.alae();
        /// <summary>
        /// For distance, kilometres, miles, millimetres and micrometres come from the resources.
        /// Feet and Meters are decoded on each call.
        /// </summary>
        internal static string KilometersShort() => UnitNames.KilometersShort;
        internal static string Miles() => UnitNames.Miles;
        internal static string Feet() => (string)StringDecoder.akyq();
        internal static string Meters() => (string)StringDecoder.alav();
        internal static string MillimeterShort() => UnitNames.MillimeterShort;
        internal static string MicrometersShort() => UnitNames.MicrometersShort;
        /// <summary>
        /// All three acceleration labels are decoded, so none of them changes with the resource
        /// files.
        /// </summary>
        internal static string MetersPerSecondSquared() => (string)StringDecoder.akyx();
        internal static string FeetPerSecondSquared() => (string)StringDecoder.akyy();
        internal static string GForce() => (string)StringDecoder.akyn();
        /// <summary>
        /// Both temperature labels are short forms read from the resources.
        /// </summary>
        internal static string CelsiusShort() => UnitNames.CelsiusShort;
        internal static string FahrenheitShort() => UnitNames.FahrenheitShort;
        /// <summary>
        /// Percent is decoded, while RPM comes from the resources.
        /// </summary>
        internal static string Percent() => (string)StringDecoder.akym();
        internal static string RPM() => UnitNames.RPM;
        /// <summary>
        /// For voltage, the short volt label comes from the resources; Millivolts and
        /// VoltsPerSecond are decoded.
        /// </summary>
        internal static string VoltsShort() => UnitNames.VoltsShort;
        internal static string Millivolts() => (string)StringDecoder.akyl();
        internal static string VoltsPerSecond() => (string)StringDecoder.albx();
        /// <summary>
        /// The three current labels come from the resources, while the per-second milliamp rate is
        /// decoded.
        /// </summary>
        internal static string MicroAmpsShort() => UnitNames.MicroAmpsShort;
        internal static string MilliAmpsShort() => UnitNames.MilliAmpsShort;
        internal static string AmpsShort() => UnitNames.AmpsShort;
        internal static string MilliampsPerSecond() => (string)StringDecoder.akzf();
        /// <summary>
        /// For pressure, kilopascal, PSI, pascal and inches of water come from the resources.
        /// Mercury, bar, the large pressure label and both pressure rates are decoded.
        /// </summary>
        internal static string KiloPascalShort() => UnitNames.KiloPascalShort;
        internal static string InchesOfMercury() => (string)StringDecoder.akyi();
        internal static string PSI() => UnitNames.PSI;
        internal static string Bar() => (string)StringDecoder.akyh();
        internal static string PascalShort() => UnitNames.PascalShort;
        internal static string InchesH2OShort() => UnitNames.InchesH2OShort;
        internal static string LargePressure() => (string)StringDecoder.akyg();
        internal static string LargePressureRate() => (string)StringDecoder.alba();
        internal static string SmallPressureRate() => (string)StringDecoder.albu();
        /// <summary>
        /// For volume, litres and US gallons come from the resources; the small fluid volume and
        /// the long imperial gallon label are decoded.
        /// </summary>
        internal static string LitersShort() => UnitNames.LitersShort;
        internal static string GallonsShort() => UnitNames.GallonsShort;
        internal static string SmallFluidVolume() => (string)StringDecoder.akyd();
        internal static string ImperialGallonsLong() => (string)StringDecoder.akzm();
        /// <summary>
        /// For time, seconds, minutes and microseconds come from the resources. Years through
        /// milliseconds are decoded, one decoder entry per method.
        /// </summary>
        internal static string SecondsShort() => UnitNames.SecondsShort;
        internal static string MinutesShort() => UnitNames.MinutesShort;
        internal static string Years() => (string)StringDecoder.aiwq();
        internal static string Months() => (string)StringDecoder.akyb();
        internal static string Days() => (string)StringDecoder.akya();
        internal static string Hours() => (string)StringDecoder.akxz();
        internal static string Milliseconds() => (string)StringDecoder.akxy();
        internal static string Microseconds() => UnitNames.Microseconds;
        /// <summary>
        /// For economy, kilometres per litre, MPG and litres per 100 km come from the resources.
        /// The two long miles-per-gallon forms are decoded.
        /// </summary>
        internal static string KilometersPerLiterShort() => UnitNames.KilometersPerLiterShort;
        internal static string MPG() => UnitNames.MPG;
        internal static string MilesPerUsGallonLong() => (string)StringDecoder.akzq();
        internal static string MilesPerImperialGallonLong() => (string)StringDecoder.akzr();
        internal static string LitersPer100KilometersShort() => UnitNames.LitersPer100KilometersShort;
        /// <summary>
        /// For hourly consumption, the litre and US gallon forms come from the resources, and the
        /// imperial form is decoded.
        /// </summary>
        internal static string LitersPerHourShort() => UnitNames.LitersPerHourShort;
        internal static string GallonsPerHourShort() => UnitNames.GallonsPerHourShort;
        internal static string ImperialGallonsPerHourLong() => (string)StringDecoder.akzv();
        /// <summary>
        /// Degrees comes from the resources, while RotationRate is decoded.
        /// </summary>
        internal static string DegreesShort() => UnitNames.DegreesShort;
        internal static string RotationRate() => (string)StringDecoder.alaa();
        /// <summary>
        /// Both mass-flow labels here are short resource entries.
        /// </summary>
        internal static string GramsPerSecondShort() => UnitNames.GramsPerSecondShort;
        internal static string PoundsPerMinuteShort() => UnitNames.PoundsPerMinuteShort;
        /// <summary>
        /// Ohm and KiloOhm come from the resources; the small resistance, charge and amp-hour
        /// labels are decoded.
        /// </summary>
        internal static string Ohm() => UnitNames.Ohm;
        internal static string KiloOhm() => UnitNames.KiloOhm;
        internal static string SmallResistance() => (string)StringDecoder.alad();
        internal static string ElectricCharge() => (string)StringDecoder.akxp();
        internal static string AmpHours() => (string)StringDecoder.akxo();
        /// <summary>
        /// For frequency, hertz and megahertz come from the resources, and Kilohertz is decoded.
        /// </summary>
        internal static string HertzShort() => UnitNames.HertzShort;
        internal static string Kilohertz() => (string)StringDecoder.akxm();
        internal static string MegaHertzShort() => UnitNames.MegaHertzShort;
        /// <summary>
        /// Kilograms is decoded, while pounds and grams come from the resources.
        /// </summary>
        internal static string Kilograms() => (string)StringDecoder.akxk();
        internal static string PoundsShort() => UnitNames.PoundsShort;
        internal static string GramsShort() => UnitNames.GramsShort;
        /// <summary>
        /// ElectricKilowatts and Kilowatts below both return the UnitNames.Kilowatts entry. The two
        /// labels therefore always match, and editing that one entry changes both.
        /// </summary>
        internal static string ElectricKilowatts() => UnitNames.Kilowatts;
        internal static string Horsepower() => UnitNames.Horsepower;
        internal static string Kilowatts() => UnitNames.Kilowatts;
        internal static string MetricHorsepower() => UnitNames.MetricHorsepower;
        /// <summary>
        /// The three torque labels all come from the resources.
        /// </summary>
        internal static string NewtonMeters() => UnitNames.NewtonMeters;
        internal static string FootPounds() => UnitNames.FootPounds;
        internal static string KilogramMeters() => UnitNames.KilogramMeters;
        /// <summary>
        /// SmallVolume and the two revs-per-distance labels are decoded. Newtons comes from the
        /// resources.
        /// </summary>
        internal static string SmallVolume() => (string)StringDecoder.alap();
        internal static string RevsPerKilometer() => (string)StringDecoder.alas();
        internal static string RevsPerMile() => (string)StringDecoder.alat();
        internal static string NewtonsShort() => UnitNames.NewtonsShort;
        /// <summary>
        /// From here on, every label except parts per million and milligrams per stroke is decoded,
        /// one StringDecoder member per method.
        /// </summary>
        internal static string Illuminance() => (string)StringDecoder.akxg();
        internal static string PartsPerMillionShort() => UnitNames.PartsPerMillionShort;
        internal static string MagneticField() => (string)StringDecoder.alax();
        internal static string MassPerRev() => (string)StringDecoder.alay();
        internal static string VolumePerStroke() => (string)StringDecoder.alaz();
        internal static string KilowattHours() => (string)StringDecoder.akxb();
        internal static string Kilojoules() => (string)StringDecoder.akxa();
        internal static string VolumetricFlowRate() => (string)StringDecoder.albb();
        internal static string NormalAirflow() => (string)StringDecoder.albc();
        internal static string Irradiance() => (string)StringDecoder.albd();
        internal static string AmpSeconds() => (string)StringDecoder.akww();
        internal static string Decibels() => (string)StringDecoder.akwv();
        internal static string DecibelHertz() => (string)StringDecoder.albg();
        internal static string Pixels() => (string)StringDecoder.akwt();
        internal static string RevsPerSecondSquared() => (string)StringDecoder.albh();
        internal static string KilometersPerHourPerRpm() => (string)StringDecoder.albi();
        internal static string MilesPerHourPerRpm() => (string)StringDecoder.albj();
        internal static string PerMeter() => (string)StringDecoder.albk();
        internal static string PerFoot() => (string)StringDecoder.albl();
        internal static string KilometersPerKilowattHour() => (string)StringDecoder.albm();
        internal static string MilesPerKilowattHour() => (string)StringDecoder.albn();
        internal static string KilowattHoursPer100Kilometers() => (string)StringDecoder.albo();
        internal static string MicroWebers() => (string)StringDecoder.albp();
        internal static string MassPerCp() => (string)StringDecoder.albq();
        /// <summary>
        /// MilligramsPerStroke is the only resource entry among its decoded neighbours.
        /// </summary>
        internal static string MilligramsPerStroke() => UnitNames.MilligramsPerStroke;
        internal static string PositiveKineticEnergy() => (string)StringDecoder.albs();
        internal static string AngularAcceleration() => (string)StringDecoder.albt();
        internal static string CelsiusRate() => (string)StringDecoder.albv();
        internal static string FahrenheitRate() => (string)StringDecoder.albw();
        /// <summary>
        /// Picofarads and Microfarads are separate decoder entries, so the two capacitance labels
        /// are independent of each other.
        /// </summary>
        internal static string Picofarads() => (string)StringDecoder.akwd();
        internal static string Microfarads() => (string)StringDecoder.alby();
        internal static string RpmRate() => (string)StringDecoder.albz();
        internal static string RpmPerKilometerPerHour() => (string)StringDecoder.alca();
        internal static string RpmPerMilePerHour() => (string)StringDecoder.alcb();
        internal static string Density() => (string)StringDecoder.alcc();
        /// <summary>
        /// Grams per kilometre and grams per mile are decoded separately, so each distance unit has
        /// its own text.
        /// </summary>
        internal static string GramsPerKilometer() => (string)StringDecoder.alcd();
        internal static string GramsPerMile() => (string)StringDecoder.alce();
        internal static string Massflow() => (string)StringDecoder.alcf();
        internal static string LargeMassflow() => (string)StringDecoder.alcg();
        internal static string ShortMassflow() => (string)StringDecoder.alch();
        internal static string MassConcentration() => (string)StringDecoder.alci();
        /// <summary>
        /// The cumulative per-second labels, for energy, milliamp-hours and amp-hours, each have
        /// their own decoder entry.
        /// </summary>
        internal static string CumulativeEnergyPerSecond() => (string)StringDecoder.alcj();
        internal static string CumulativeMilliampHoursPerSecond() => (string)StringDecoder.alck();
        internal static string CumulativeAmpHoursPerSecond() => (string)StringDecoder.alcl();
        internal static string WattHoursPerDistance() => (string)StringDecoder.alcm();
        /// <summary>
        /// The per-kilometre and per-mile kilowatt-hour labels are decoded independently of the
        /// per-100-kilometre label above.
        /// </summary>
        internal static string KilowattHoursPerKilometer() => (string)StringDecoder.alcn();
        internal static string KilowattHoursPerMile() => (string)StringDecoder.alco();
        /// <summary>
        /// MonetaryAmount is decoded like the other non-resource labels, on every call.
        /// </summary>
        internal static string MonetaryAmount() => (string)StringDecoder.alcp();
    }
}
