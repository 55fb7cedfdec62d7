/*
 * Accumulates one trip's statistics from live vehicle events and keeps them in an XML file. Start
 * builds an instance that reads the VIN and fuel cost, stamps the start time and subscribes to PID
 * and fuel-calculator events. Distance and fuel come from increment events. Speed readings update
 * the top speed and, at most once per five minutes, launch a thread that saves the trip. Stop
 * stamps the end time and unsubscribes; Load and FromXml rebuild stored trips, and
 * GetDisplayItemValue and GetNameUnits present the figures in English or metric units.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;
using System.Xml;
using System.Globalization;
using WelmeBex.OBD2;
using ResourcesUnits = WelmeBex.Resources.Units.Strings;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.Properties;

namespace WelmeBex.Utilities
{
    using Resources = WelmeBex.Utilities.Properties.Resources;

    public partial class TripStatistics
    {
        #region Private
        /// <summary>
        /// Written as the version attribute of the root doc element by SaveTo(Stream); Load does
        /// not read it back.
        /// </summary>
        private const string version = "1.00";

        /// <summary>
        /// Minimum gap between periodic saves. Speed readings are checked against lastSaveTime
        /// using this interval.
        /// </summary>
        private static readonly TimeSpan duration = new TimeSpan(0, 5, 0);

        internal const string Trip = "trip";
        private PIDMonitor pidMonitor;
        private ScanTool scanTool;
        private FuelCalculator fuelCalculator;
        /// <summary>
        /// Time of the last periodic save. It starts equal to StartTime, so the first save can
        /// happen no sooner than five minutes into the trip.
        /// </summary>
        private DateTime lastSaveTime;

        /// <summary>
        /// Trip totals. Distance and maxSpeed are in English units (miles, mph), because
        /// GetDisplayItemValue multiplies them by KilometersPerMile for metric output.
        /// </summary>
        private double distance = 0;
        private double maxSpeed = 0;
        private double fuelConsumed = 0;
        /// <summary>
        /// The highest engine speed read (rpm) and the seconds spent standing with the vehicle
        /// connected; lastSpeedTime and lastSpeed time the standing.
        /// </summary>
        private double maxRpm = 0;
        private double idleTime = 0;
        private DateTime lastSpeedTime;
        private double lastSpeed = -1;
        /// <summary>
        /// True from InitializeEventHandlers until Stop. Instances built by Load or the internal
        /// constructor leave it false.
        /// </summary>
        private bool inProgress;
        /// <summary>
        /// Default price of one fuel unit. A live trip overwrites it from the fuel calculator, and
        /// FromXml keeps it when the saved XML has no FuelCostPerUnit element.
        /// </summary>
        private double fuelCostPerUnit = 4d;
        /// <summary>
        /// Path of the file this trip was last saved to or loaded from. It stays null until one of
        /// those succeeds, which keeps CanDelete false.
        /// </summary>
        private string fileName;

        /// <summary>
        /// Every event handler sends its caught exception here, and the exception is discarded, so
        /// an error in one reading never reaches the event source.
        /// </summary>
        private void OnError(Exception exc)
        {
            // Ignore.
        }
        /// <summary>
        /// Sets up a live trip: stamps the start time, reads the VIN through the scan tool, copies
        /// the current fuel cost and subscribes to the three event sources. The handlers are
        /// attached last, so no increment can arrive before the start time and save clock are set.
        /// </summary>
        private void InitializeEventHandlers()
        {
            StartTime = DateTime.Now;
            lastSaveTime = StartTime;

            inProgress = true;

            VIN = scanTool.ReadVINNumber();

            fuelCostPerUnit = fuelCalculator.FuelCalculatorData.FuelCostPerUnit;

            pidMonitor.NewPIDResponseArrived += OnValueUpdated;
            // Fuel increments go to the FuelCalculatorEventArgs overload of OnValueUpdated, and
            // PID responses go to the PIDResponseEventArgs overload. Overload resolution picks the
            // right one from each event's delegate type.
            fuelCalculator.NewFuelIncrementArrived += OnValueUpdated;
            fuelCalculator.NewDistanceIncrementArrived += OnDistanceUpdated;
        }
        /// <summary>
        /// Runs on the periodic save thread. Any exception thrown by Save is caught and discarded
        /// here, so the thread ends quietly instead of raising an unhandled exception.
        /// </summary>
        private void SafeSave()
        {
            try
            {
                Save();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds each distance increment from the fuel calculator to the running total.
        /// </summary>
        private void OnDistanceUpdated(object sender, FuelCalculatorEventArgs e)
        {
            try
            {
                distance += e.NewValue;
            }
            catch (Exception exc)
            {
                OnError(exc);
            }
        }
        /// <summary>
        /// Adds each fuel increment to fuelConsumed. FuelEconomy, FuelRate and the fuel cost are
        /// all derived from this total.
        /// </summary>
        private void OnValueUpdated(object sender, FuelCalculatorEventArgs e)
        {
            try
            {
                fuelConsumed += e.NewValue;
            }
            catch (Exception exc)
            {
                OnError(exc);
            }
        }
        private void OnValueUpdated(object sender, PIDResponseEventArgs e)
        {
            try
            {
                // Only vehicle-speed and engine-speed responses matter here; every other PID that
                // the monitor reports is ignored.
                if (e.PIDResponse.PID == PID.SAE.VehicleSpeed)
                {
                    // ValueEnglish gives the speed in English units, so maxSpeed stays in mph and
                    // matches Distance in miles.
                    double speed = e.PIDResponse.ValueEnglish;

                    if (speed > maxSpeed)
                        maxSpeed = speed;

                    if (lastSpeed == 0)
                        idleTime += (e.PIDResponse.Time - lastSpeedTime).TotalSeconds;

                    lastSpeed = speed;
                    lastSpeedTime = e.PIDResponse.Time;

                    // The periodic save piggybacks on speed readings. With lastSaveTime at
                    // 10:00:00, a reading at 10:04:59 does nothing, but one at 10:05:00 triggers a
                    // save and resets the clock. If no speed readings arrive, no save happens.
                    if (DateTime.Now - lastSaveTime >= duration)
                    {
                        lastSaveTime = DateTime.Now;

                        // EndTime is moved forward before saving, so the written file and Duration
                        // cover the trip up to this save.
                        EndTime = DateTime.Now;

                        Thread thSaver = new Thread(new ThreadStart(SafeSave));

                        // A foreground thread keeps the process alive until the file write
                        // completes, even if the application is closing.
                        thSaver.IsBackground = false;

                        thSaver.Name = "Trip Stats Saver";

                        thSaver.Start();
                    }
                }
                else if (e.PIDResponse.PID == PID.SAE.EngineRPM && e.PIDResponse.Value > maxRpm)
                {
                    maxRpm = e.PIDResponse.Value;
                }
            }
            catch (Exception exc)
            {
                OnError(exc);
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Used only by FromXml, which fills every field from XML. No monitor or event handlers are
        /// attached.
        /// </summary>
        private TripStatistics()
        {
        }
        /// <summary>
        /// Builds a finished trip from known figures. Like the parameterless constructor, it
        /// attaches no event sources, and inProgress stays false.
        /// </summary>
        internal TripStatistics(string vin, DateTime startTime,
            DateTime endTime, double distance, double maxSpeed,
            double fuelConsumed, double fuelCostPerUnit)
        {
            VIN = vin;
            StartTime = startTime;
            EndTime = endTime;
            this.distance = distance;
            this.maxSpeed = maxSpeed;
            this.fuelConsumed = fuelConsumed;
            this.fuelCostPerUnit = fuelCostPerUnit;
        }
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="TripStatistics"/> class.
        /// </summary>
        /// <param name="scanTool">Scan tool that is
        /// monitoring the vehicle.</param>
        /// <param name="pidMonitor">PID monitor that is
        /// monitoring the PIDS.</param>
        /// <param name="fuelCalculator">Fuel calculator
        /// that calculates fuel usage.</param>
        private TripStatistics(ScanTool scanTool,
            PIDMonitor pidMonitor,
            FuelCalculator fuelCalculator)
        {
            this.scanTool = scanTool;
            this.pidMonitor = pidMonitor;
            this.fuelCalculator = fuelCalculator;

            // Event wiring happens last, after all three collaborators are stored, because the
            // handlers and Stop rely on these fields.
            this.InitializeEventHandlers();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets a value indicating whether this
        /// instance can be deleted.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can be deleted; otherwise,
        /// <c>false</c>.
        /// </value>
        public bool CanDelete
        {
            get
            {
                // A trip can be removed only when it is finished, has been saved or loaded
                // (fileName set), and its file still exists on disk.
                return !inProgress && !string.IsNullOrEmpty(fileName)
                    && File.Exists(fileName);
            }
        }

        /// <summary>
        /// Vehicle Identification Number.
        /// </summary>
        public string VIN { get; private set; }

        /// <summary>
        /// Trip start time.
        /// </summary>
        public DateTime StartTime { get; private set; }

        /// <summary>
        /// Trip end time.
        /// </summary>
        public DateTime EndTime { get; private set; }

        /// <summary>
        /// Gets the duration.
        /// </summary>
        /// <value>The duration.</value>
        public TimeSpan Duration { get { return (inProgress && EndTime < StartTime ? DateTime.Now : EndTime) - StartTime; } }

        // End Time - Start Time of trip.

        /// <summary>
        /// Distance driven in a trip.
        /// </summary>
        public double Distance
        {
            // The setter replaces the running total directly. Later distance increments are still
            // added on top of the new value.
            get { return distance; }
            set { distance = value; }
        }

        /// <summary>
        /// Maximum speed during a trip.
        /// </summary>
        public double MaxSpeed
        {
            // The setter can lower the value below the highest reading seen. After that, a new
            // reading only needs to exceed the value that was set.
            get { return maxSpeed; }
            set { maxSpeed = value; }
        }

        /// <summary>
        /// Average speed given Distance and Duration.
        /// </summary>
        public double AverageSpeed { get { return Distance / Duration.TotalHours; } }

        /// <summary>
        /// Fuel used during a trip.
        /// </summary>
        public double FuelConsumed
        {
            // As with Distance, the setter replaces the total that fuel increments keep adding to.
            get { return fuelConsumed; }
            set { fuelConsumed = value; }
        }

        /// <summary>
        /// Fuel economy based on fuel consumed and distance.
        /// </summary>
        public double FuelEconomy { get { return fuelConsumed == 0 ? 0 : distance / fuelConsumed; } }

        /// <summary>
        /// Average fuel usage given fuel consumed and duration.
        /// </summary>
        public double FuelRate { get { return FuelConsumed / Duration.TotalHours; } }
        // Fuel Consumption/Duration.

        /// <summary>
        /// Gets a value indicating whether this instance is in progress.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is in progress; otherwise, <c>false</c>.
        /// </value>
        public bool IsInProgress { get { return inProgress; } }

        public double MaxRpm
        {
            get { return maxRpm; }
            internal set { maxRpm = value; }
        }

        /// <summary>
        /// Seconds the vehicle stood still during the trip.
        /// </summary>
        public double IdleTime
        {
            get { return idleTime; }
            internal set { idleTime = value; }
        }

        /// <summary>
        /// Fuel cost per cost unit in local currency.
        /// </summary>
        public double FuelCostPerUnit { get { return fuelCostPerUnit; } }

        #endregion

        #region Method
        #region Public
        /// <summary>
        /// Gets the display item value in the specified unit system.
        /// </summary>
        /// <param name="displayItem">The display item.</param>
        /// <param name="unitSystem">The unit system.</param>
        public double GetDisplayItemValue(TripDisplayItem displayItem,
            UnitSystem unitSystem)
        {
            // Distance and speed are converted here with KilometersPerMile, while the fuel figures
            // are converted by FuelCalculator helpers. For example, 30 miles over 0.5 hours gives
            // an AverageSpeed of 60, which is returned as 60 × KilometersPerMile for metric.
            switch (displayItem)
            {
                case TripDisplayItem.FuelEconomy:
                    return FuelCalculator.ConvertFuelEfficiencyUnits(
                        FuelEconomy, unitSystem);
                case TripDisplayItem.FuelConsumed:
                    return FuelCalculator.ConvertFuelVolumeUnits(
                        FuelConsumed, unitSystem);
                case TripDisplayItem.FuelRate:
                    return FuelCalculator.ConvertFuelRateUnits(FuelRate,
                        unitSystem);
                case TripDisplayItem.Distance:
                    // This local shadows the distance field. Only the copy is scaled, so the
                    // stored total stays in miles.
                    double distance = Distance;

                    if (unitSystem == UnitSystem.Metric)
                        distance *= UnitConverter.KilometersPerMile;

                    return distance;
                case TripDisplayItem.MaxSpeed:
                case TripDisplayItem.AverageSpeed:
                    // Max and average speed share the same conversion. Only the source value
                    // differs.
                    double speed =
                        displayItem == TripDisplayItem.MaxSpeed ? MaxSpeed :
                        AverageSpeed;

                    if (unitSystem == UnitSystem.Metric)
                        speed *= UnitConverter.KilometersPerMile;

                    return speed;
                case TripDisplayItem.FuelCost:
                    // Cost is the price per unit times the volume in the requested unit system. At
                    // a price of 4 and a converted volume of 10, the cost is 40.
                    return fuelCostPerUnit *
                        FuelCalculator.ConvertFuelVolumeUnits(FuelConsumed,
                        unitSystem);
                case TripDisplayItem.MaxRpm:
                    return MaxRpm;
                case TripDisplayItem.Idle:
                    return IdleTime;
            }

            // Any display item not listed above falls back to fuel economy, matching the default
            // branch of GetNameUnits.
            return FuelCalculator.ConvertFuelEfficiencyUnits(FuelEconomy,
                unitSystem);
        }

        /// <summary>
        /// Gets the display items name and units.
        /// </summary>
        /// <param name="displayItem">The display item.</param>
        /// <param name="unitSystem">The unit system.</param>
        public static NameUnits GetNameUnits(TripDisplayItem displayItem,
            UnitSystem unitSystem)
        {
            // Pairs a localized label with a unit name for each display item. It is static, so a
            // UI can label columns without having a trip.
            string name;
            string units;

            switch (displayItem)
            {
                case TripDisplayItem.FuelEconomy:
                    units = FuelCalculator.GetFuelEfficiencyUnitsName(
                        unitSystem);

                    name = Resources.FuelDisplayType_TotalFuelEconomy;
                    break;
                case TripDisplayItem.FuelConsumed:
                    units = FuelCalculator.GetFuelVolumeUnitsName(
                        unitSystem);

                    name = Resources.FuelText;
                    break;
                case TripDisplayItem.FuelRate:
                    units = FuelCalculator.GetFuelRateUnitsName(
                        unitSystem);

                    name = Resources.FuelRateText;
                    break;
                case TripDisplayItem.Distance:
                    // Units are chosen by comparing with English, while GetDisplayItemValue
                    // converts by comparing with Metric. Any other unit system therefore gets
                    // metric labels on unconverted values.
                    units = unitSystem == UnitSystem.English ?
                        ResourcesUnits.Miles :
                        ResourcesUnits.KilometersShort;

                    name = Resources.DistanceText;
                    break;
                case TripDisplayItem.MaxSpeed:
                    units = unitSystem == UnitSystem.English ?
                        ResourcesUnits.MilesPerHourShort :
                        ResourcesUnits.KilometersPerHourShort;

                    name = Resources.MaxSpeedText;
                    break;
                case TripDisplayItem.AverageSpeed:
                    units = unitSystem == UnitSystem.English ?
                        ResourcesUnits.MilesPerHourShort :
                        ResourcesUnits.KilometersPerHourShort;

                    name = Resources.AverageSpeedText;
                    break;
                case TripDisplayItem.MaxRpm:
                    units = ResourcesUnits.RPM;
                    name = Resources.MaxRpmText;
                    break;
                case TripDisplayItem.Idle:
                    units = ResourcesUnits.SecondsShort;
                    name = Resources.IdleTimeText;
                    break;
                case TripDisplayItem.FuelCost:
                    // A cost is an amount of money, which has no unit name here.
                    units = string.Empty;
                    name = Resources.FuelDisplayType_FuelCost;
                    break;
                // Unknown items are labelled as total fuel economy, consistent with the fallback
                // value from GetDisplayItemValue.
                default:
                    units = FuelCalculator.GetFuelEfficiencyUnitsName(
                        unitSystem);
                    name = Resources.FuelDisplayType_TotalFuelEconomy;
                    break;
            }

            return new NameUnits(name, units);
        }

        /// <summary>
        /// Gets the getting started time frame string.
        /// </summary>
        /// <param name="timeFrame">The time frame.</param>
        /// <param name="minDate">The min date.</param>
        /// <param name="maxDate">The max date.</param>
        public static string GetTimeFrameString(TimeFrame timeFrame,
            DateTime minDate, DateTime maxDate)
        {
            // A time frame outside Day, Week and Month leaves this empty string as the result.
            string s = string.Empty;

            switch (timeFrame)
            {
                case TimeFrame.Day:
                    // Only the date part of each bound is passed, so times of day never affect the
                    // formatted text.
                    s = string.Format(
                        Resources.GettingStarted_NumberOfDaysFormat,
                        minDate.Date, maxDate.Date);
                    break;
                case TimeFrame.Week:
                    s = string.Format(
                        Resources.GettingStarted_NumberOfWeeksFormat,
                        minDate.Date, maxDate.Date);
                    break;
                case TimeFrame.Month:
                    s = string.Format(
                        Resources.GettingStarted_NumberOfMonthsFormat,
                        minDate.Date, maxDate.Date);
                    break;
            }

            return s;
        }

        #region Start
        /// <summary>
        /// Starts a Trip.
        /// </summary>
        /// <param name="scanTool">Scan tool that is
        /// monitoring the vehicle.</param>
        /// <param name="pidMonitor">PID monitor that is
        /// monitoring the PIDS.</param>
        /// <param name="fuelCalculator">Fuel calculator
        /// that calculates fuel usage.</param>
        public static TripStatistics Start(ScanTool scanTool,
            PIDMonitor pidMonitor, FuelCalculator fuelCalculator)
        {
            // The only public way to begin a live trip. The constructor reads the VIN and
            // subscribes to the events right away, so recording starts as soon as this returns.
            return new TripStatistics(scanTool, pidMonitor,
                fuelCalculator);
        }
        #endregion
        #region FromXml
        /// <summary>
        /// Loads a trip from Xml.
        /// </summary>
        /// <param name="node">Xml node.</param>
        /// <param name="cultureInfo">The culture info.</param>
        public static TripStatistics FromXml(XmlNode node,
            CultureInfo cultureInfo)
        {
            // FromXml expects the element names that ToXml writes. VIN, StartTime, EndTime,
            // Distance, MaxSpeed and FuelConsumed must all be present, and FuelCostPerUnit is
            // optional.
            TripStatistics trip = new TripStatistics();

            trip.VIN = node["VIN"].InnerText;

            // Times are stored as tick counts, so they round-trip exactly without depending on any
            // date format.
            trip.StartTime = new DateTime(
                long.Parse(node["StartTime"].InnerText, cultureInfo));

            trip.EndTime = new DateTime(
                long.Parse(node["EndTime"].InnerText, cultureInfo));

            trip.distance = double.Parse(
                node["Distance"].InnerText, cultureInfo);

            trip.maxSpeed = double.Parse(
                node["MaxSpeed"].InnerText, cultureInfo);

            trip.fuelConsumed = double.Parse(
                node["FuelConsumed"].InnerText, cultureInfo);

            // If the FuelCostPerUnit element is absent, the trip keeps the default field value of
            // 4.
            if (node["FuelCostPerUnit"] != null)
                trip.fuelCostPerUnit = double.Parse(
                    node["FuelCostPerUnit"].InnerText, cultureInfo);

            if (node["MaxRpm"] != null)
                trip.maxRpm = double.Parse(node["MaxRpm"].InnerText, cultureInfo);

            if (node["IdleTime"] != null)
                trip.idleTime = double.Parse(node["IdleTime"].InnerText, cultureInfo);

            return trip;
        }

        /// <summary>
        /// Writes the trip's fields as child elements of whatever element the caller has opened;
        /// SaveTo wraps them in Trip and doc. The culture controls number formatting, and the
        /// reader must parse with the same culture.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("VIN");
            writer.WriteString(VIN);
            writer.WriteEndElement();

            writer.WriteStartElement("StartTime");
            writer.WriteString(StartTime.Ticks.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("EndTime");
            writer.WriteString(EndTime.Ticks.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("Distance");
            writer.WriteString(distance.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("MaxSpeed");
            writer.WriteString(maxSpeed.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("FuelConsumed");
            writer.WriteString(fuelConsumed.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("FuelCostPerUnit");
            writer.WriteString(fuelCostPerUnit.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteElementString("MaxRpm", maxRpm.ToString(cultureInfo));
            writer.WriteElementString("IdleTime", idleTime.ToString(cultureInfo));
        }
        #endregion
        #region Save
        /// <summary>
        /// Saves this instance.
        /// </summary>
        public void Save()
        {
            // Writes this trip to the path that GetFileName returns for it, replacing any earlier
            // file at that path.
            SaveTo(GetFileName(this));
        }

        /// <summary>
        /// One folder per day of the trip's start (year-month-day, the folders TripManager reads)
        /// and one file per trip, named by its start.
        /// </summary>
        private static string GetFileName(TripStatistics trip)
        {
            string directory = Path.Combine(TripManager.TripStatisticsDirectory,
                trip.StartTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));

            FileUtility.CreateDirectory(directory);

            return Path.Combine(directory, trip.StartTime.Ticks.ToString(CultureInfo.InvariantCulture) + "." + Trip);
        }

        private void SaveTo(string fileName)
        {
            // FileMode.Create truncates an existing file, so each periodic save overwrites the
            // previous snapshot instead of appending to it.
            using (FileStream fs = new FileStream(fileName,
                FileMode.Create))
            {
                SaveTo(fs);
            }

            // fileName is recorded only after the stream has been written and closed. If the write
            // throws, CanDelete keeps its earlier answer.
            this.fileName = fileName;
        }

        private void SaveTo(Stream stream)
        {
            XmlTextWriter writer;
            // The writer is not disposed here. The Flush at the end pushes its buffered output
            // into the stream before the caller's using block closes the file.
            writer = new XmlTextWriter(stream, Encoding.UTF8);

            writer.Formatting = System.Xml.Formatting.Indented;
            writer.Indentation = 2;
            writer.Namespaces = false;

            writer.WriteStartDocument();

            // Numbers are always written with the invariant culture. Its name is stored in the
            // culture attribute so that Load parses with the same culture whatever the machine's
            // locale.
            CultureInfo cultureInfo = CultureInfo.InvariantCulture;

            writer.WriteStartElement("doc");

            writer.WriteAttributeString("culture",
                cultureInfo.Name);
            writer.WriteAttributeString("version", version);

            writer.WriteStartElement("Trip");

            ToXml(writer, cultureInfo);

            // End Trip element.
            writer.WriteEndElement();

            // End doc element.
            writer.WriteEndElement();

            // Without this flush, buffered XML could be lost when the caller closes the stream.
            writer.Flush();
        }
        #endregion
        #region Load
        /// <summary>
        /// Loads a trip from the specified file name.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public static TripStatistics Load(string fileName)
        {
            // Opening read-only lets a trip be loaded while another reader has the file open.
            TripStatistics trip = null;

            using (FileStream fs = new FileStream(fileName,
                FileMode.Open, FileAccess.Read))
            {
                trip = Load(fs);
            }

            // Remembering the source path is what allows a loaded trip to be deleted later through
            // CanDelete and Delete.
            trip.fileName = fileName;

            return trip;
        }
        /// <summary>
        /// Loads a trip from the specified stream.
        /// </summary>
        /// <param name="stream">Stream.</param>
        public static TripStatistics Load(Stream stream)
        {
            TripStatistics trip = null;
            XmlDocument doc = new XmlDocument();
            // With no resolver, any external entities or DTDs referenced by the file are not
            // fetched while it loads.
            doc.XmlResolver = null;

            doc.Load(stream);

            // Find the document element.
            XmlNode docNode = XmlHelper.GetNodeByName("doc",
                doc.ChildNodes);

            // The doc element must carry the culture attribute that SaveTo writes. Its value
            // selects the culture used to parse every number in the trip.
            CultureInfo cultureInfo = CultureInfo.GetCultureInfo(
                docNode.Attributes["culture"].Value);

            trip = TripStatistics.FromXml(
                docNode["Trip"], cultureInfo);

            return trip;
        }
        #endregion
        #region Stop
        /// <summary>
        /// Ends a live trip. It relies on the monitor and calculator that Start supplied, so it
        /// applies only to trips created by Start. The end time is fixed before detaching, and the
        /// final Save, if wanted, is left to the caller.
        /// </summary>
        public void Stop()
        {
            // From here on, EndTime no longer moves, so Duration, AverageSpeed and FuelRate become
            // fixed.
            EndTime = DateTime.Now;

            // Clearing the flag first makes CanDelete possible once a file exists for this trip.
            inProgress = false;

            // Detach event handlers so that the statistics report
            // will no longer be refreshed.
            pidMonitor.NewPIDResponseArrived -= OnValueUpdated;
            fuelCalculator.NewFuelIncrementArrived -= OnValueUpdated;
            fuelCalculator.NewDistanceIncrementArrived -= OnDistanceUpdated;
        }
        #endregion
        #region GetExpectedFuelUsage
        /// <summary>
        /// Gets the estimated fuel usage given a future distance
        /// based on this trip.
        /// </summary>
        /// <param name="distanceMiles">Future distance in miles.</param>
        public double GetEstimatedFuelUsage(double distanceMiles)
        {
            // Projects fuel use from this trip's economy in miles per fuel unit. With 120 miles on
            // 4 units the economy is 30, so 90 future miles give 3 units. If no fuel has been
            // recorded, the economy is 0 and the method returns 0.
            double economy = FuelEconomy;

            if (economy > 0)
            {
                return distanceMiles / economy;
            }

            return 0;
        }
        #endregion
        #region Delete
        /// <summary>
        /// Deletes this instance and removes it from
        /// the store.
        /// </summary>
        public void Delete()
        {
            // Deletion removes only the stored file. The in-memory figures remain usable, but
            // afterwards CanDelete is false because the file no longer exists.
            if (CanDelete)
            {
                File.Delete(fileName);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
