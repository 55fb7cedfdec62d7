/*
 * Tracks one trip at a time by listening for the scan tool's connection changes. A connect starts
 * a TripStatistics object with the stored scan tool, PID monitor and fuel calculator, and a
 * disconnect stops it and announces it through ErrorOccurred. Initialize must run first, because
 * it stores those objects and the application data directory from which the trip folder is built.
 * Reporting walks the per-day subdirectories of that folder, whose names give the date, and loads
 * every .trip file in range. It keeps the trips that match the VIN and sorts them into
 * TripStatisticsGroup buckets inside a TripStatisticsCollection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Supports the trip statistics functionality
    /// Provides
    ///		Access to trip statistics
    ///		Access to trip statistics reporting and analysis
    /// </summary>
    public static class TripManager
    {
        #region Constants

        /// <summary>
        /// Trip statistics use this version
        /// </summary>
        private const string TripStatisticsVersion = "1.00";

		/// <summary>
		/// Folder name under the application data directory; GetTripStatisticsDirectory combines
		/// the two and creates the folder on first use.
		/// </summary>
		private const string TripStatisticsSubDirectory = "Trip Statistics";

        #endregion // Constants

        #region Initialization

        /// <summary>
        /// Call this function to initialize the facility for acquiring trip statistics.
        /// </summary>
        /// <param name="scanTool"></param>
        /// <param name="pidMonitor"></param>
		public static void Initialize(ScanTool scanTool, PIDMonitor pidMonitor, WelmeBex.Utilities.Fuel.FuelCalculator fuelCalculator, 
			string applicationDataDirectory)
        {
            // These references are read only later, when a trip starts or the directory is first
            // resolved; calling Initialize again replaces them and subscribes the handler a second
            // time.
            stat_scanTool = scanTool;
            stat_pidMonitor = pidMonitor;
			stat_fuelCalculator = fuelCalculator;
			stat_applicationDataDirectory = applicationDataDirectory;
			scanTool.ConnectionStatusChanged += new EventHandler<ConnectionStatusChangedEventArgs>(ScanTool_ConnectionStatusChanged);
        }

        #endregion // Initialization

        #region Getting Statistics Objects

        /// <summary>
        /// Get the current trip stastistics object.
        /// </summary>
        public static TripStatistics ActiveTrip
        {
            get
            {
                // Null before the first connect and after each disconnect; otherwise it is the
                // trip started by the latest connect.
                return tripStatisticsForCurrentTrip;
            }
        }

        /// <summary>
        /// Get the list of trip statistics, grouped by time group
        /// </summary>
        /// <param name="timeFrame"></param>
        /// <param name="numPreviousTimeFrames"></param>
        /// <returns></returns>
        public static TripStatisticsCollection GetTripStatistics(TimeFrame timeFrame, int numPreviousTimeFrames, string vehicleVIN)
        {
            TripStatisticsCollection res = null;

            // Every range runs from the start of the frame numPreviousTimeFrames frames back to the
            // end of the current frame, on midnight boundaries of the local time.
            DateTime today = DateTime.Today;
            DateTime maxDate = DateTime.Now;
            DateTime minDate = DateTime.MinValue;

            // Get the date range for this timeframe
            switch (timeFrame)
            {
                case TimeFrame.Day:
                    minDate = today.AddDays(-numPreviousTimeFrames);
                    maxDate = today.AddDays(1);
                    break;
                case TimeFrame.Week:
                    // Weeks start on the first day of the week of the current culture.
                    DateTime weekStart = today.AddDays(-(((int)today.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7));
                    minDate = weekStart.AddDays(-7 * numPreviousTimeFrames);
                    maxDate = weekStart.AddDays(7);
                    break;
                case TimeFrame.Month:
                    DateTime monthStart = new DateTime(today.Year, today.Month, 1);
                    minDate = monthStart.AddMonths(-numPreviousTimeFrames);
                    maxDate = monthStart.AddMonths(1);
                    break;
                case TimeFrame.Season:
                    // Seasons are the calendar quarters: January, April, July and October start one.
                    DateTime seasonStart = new DateTime(today.Year, (today.Month - 1) / 3 * 3 + 1, 1);
                    minDate = seasonStart.AddMonths(-3 * numPreviousTimeFrames);
                    maxDate = seasonStart.AddMonths(3);
                    break;
                case TimeFrame.Year:
                    DateTime yearStart = new DateTime(today.Year, 1, 1);
                    minDate = yearStart.AddYears(-numPreviousTimeFrames);
                    maxDate = yearStart.AddYears(1);
                    break;
            }

            // Files are read only here; the bucketing below just partitions this list.
            List<TripStatistics> tripStatisticsList = GetTripStatisticsObjects(vehicleVIN, minDate, maxDate);

            // Groups are appended in time order, one per bucket, including buckets that hold no
            // trips.
            res = new TripStatisticsCollection(timeFrame, minDate, maxDate);

            // we have to break down the trip statistics list into buckets
            switch (timeFrame)
            {
                case TimeFrame.Day:
                    {
                        // Walks calendar dates from minDate's date up to (not including)
                        // maxDate's date, each group running from midnight to midnight.
                        for (DateTime curDate = minDate.Date; curDate < maxDate.Date; curDate = curDate.Date.AddDays(1))
                        {
                            DateTime maxCurDate = curDate.AddDays(1);
                            TripStatisticsGroup statsForCurDate = new TripStatisticsGroup(timeFrame, curDate);
                            foreach (TripStatistics stats in tripStatisticsList)
                            {
                                // The end bound is exclusive, so a trip that starts exactly on a
                                // bucket boundary belongs to the later group only.
                                if (stats.StartTime >= curDate && stats.StartTime < maxCurDate)
                                {
                                    statsForCurDate.Add(stats);
                                }
                            }
                            res.Add(statsForCurDate);
                        }                        
                    }
                    break;
                case TimeFrame.Month:
                    {
                        DateTime minCurDate = minDate;
                        // The loop runs while the bucket start is before maxDate, so it makes one
                        // group per month from minDate on.
                        while (minCurDate < maxDate)
                        {
                            DateTime maxCurDate = minCurDate.AddMonths(1);
                            TripStatisticsGroup statsForCurDate = new TripStatisticsGroup(timeFrame, minCurDate);
                            foreach (TripStatistics stats in tripStatisticsList)
                            {
                                if (stats.StartTime >= minCurDate && stats.StartTime < maxCurDate)
                                {
                                    statsForCurDate.Add(stats);
                                }
                            }
                            res.Add(statsForCurDate);
                            minCurDate = maxCurDate;
                        }
                    }
                    break;
                case TimeFrame.Season:
                    {
                        DateTime minCurDate = minDate;
                        // Same pattern as the month case, with each bucket spanning
                        // three months from its start.
                        while (minCurDate < maxDate)
                        {
                            DateTime maxCurDate = minCurDate.AddMonths(3);
                            TripStatisticsGroup statsForCurDate = new TripStatisticsGroup(timeFrame, minCurDate);
                            foreach (TripStatistics stats in tripStatisticsList)
                            {
                                if (stats.StartTime >= minCurDate && stats.StartTime < maxCurDate)
                                {
                                    statsForCurDate.Add(stats);
                                }
                            }
                            res.Add(statsForCurDate);
                            minCurDate = maxCurDate;
                        }
                    }
                    break;
                case TimeFrame.Week:
                case TimeFrame.Year:
                    {
                        DateTime minCurDate = minDate;
                        // Same pattern as the month case, a week or a year per bucket.
                        while (minCurDate < maxDate)
                        {
                            DateTime maxCurDate = timeFrame == TimeFrame.Week ? minCurDate.AddDays(7) : minCurDate.AddYears(1);
                            TripStatisticsGroup statsForCurDate = new TripStatisticsGroup(timeFrame, minCurDate);
                            foreach (TripStatistics stats in tripStatisticsList)
                            {
                                if (stats.StartTime >= minCurDate && stats.StartTime < maxCurDate)
                                {
                                    statsForCurDate.Add(stats);
                                }
                            }
                            res.Add(statsForCurDate);
                            minCurDate = maxCurDate;
                        }
                    }
                    break;
            }
            return res;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="minDate"></param>
        /// <param name="maxDate"></param>
        /// <param name="vehicleVIN">Can be null or empty to indicate all vehicles</param>
        /// <returns></returns>
        private static List<TripStatistics> GetTripStatisticsObjects(string vehicleVIN, DateTime minDate, DateTime maxDate)
        {
            FileListEntry rootEntry = GetTotalFileListEntry();
            List<TripStatistics> tripStatisticsList = new List<TripStatistics>();
            foreach (FileListEntry entry in rootEntry.Children)
            {
				int markerPosition = entry.Directory.LastIndexOf(Path.DirectorySeparatorChar);
                string vehicleDirName = entry.Directory.Substring(markerPosition + 1, entry.Directory.Length - markerPosition - 1);
                string[] dirNameSplit = vehicleDirName.Split('-');
                // The name must be year-month-day as three dash-separated integers; this parsing
                // sits outside the try below, so one directory with any other name makes the whole
                // query throw.
                DateTime dirDate = new DateTime(Int32.Parse(dirNameSplit[0]), Int32.Parse(dirNameSplit[1]), Int32.Parse(dirNameSplit[2]));
                // dirDate is midnight, as are the bounds, so the directories of the days from
                // minDate up to (not including) maxDate are read.
                if (dirDate >= minDate && dirDate < maxDate)
                {
                    foreach (string fileName in entry.Files)
                    {
                        try
                        {
                            // Every file in an in-range directory is loaded before the VIN test,
                            // and the empty catch skips any file that fails to load, dropping only
                            // that trip.
                            TripStatistics statistics = TripStatistics.Load(Path.Combine(entry.Directory, fileName));
                            // Exact, case-sensitive comparison; a null or empty filter keeps the
                            // trips of all vehicles.
                            if (string.IsNullOrEmpty(vehicleVIN) || (vehicleVIN == statistics.VIN))
                            {
                                tripStatisticsList.Add(statistics);
                            }
                        }
                        catch { }
                    }
                }
            }
            return tripStatisticsList;
        }

        #endregion // Getting Statistics Objects

        #region Event Handlers

        /// <summary>
        /// 
        /// </summary>
        /// <param name="args"></param>
        private static void StatsErrorOccurred(ExceptionEventArgs args)
        {
            // Copying to a local means a handler removed on another thread between the check and
            // the call cannot leave a null to invoke.
            EventHandler<ExceptionEventArgs> handler = exceptionMonitorCollectionObject;
            if (handler != null)
            {
                // Subscribers receive both errors and finished trips through this one event and
                // tell them apart by the sender: a finished trip is the sender of its own call.
                handler(new object(), args);
            }
        }

        private static void StatsErrorOccurred(TripStatistics finishedTrip)
        {
            EventHandler<ExceptionEventArgs> handler = exceptionMonitorCollectionObject;
            if (handler != null)
            {
                handler(finishedTrip, new ExceptionEventArgs(null));
            }
        }

        /// <summary>
        /// Handles the scan tool connect event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ScanTool_ConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e)
        {
            try
            {
                if (e.Connected)
                {
					tripStatisticsForCurrentTrip = TripStatistics.Start(stat_scanTool, stat_pidMonitor, stat_fuelCalculator);
                }
                else
                {
                    if (tripStatisticsForCurrentTrip != null)
                    {
                        // Stop runs before the notification, so subscribers get the completed
                        // trip; the field is cleared only afterwards. The finished trip is saved
                        // first, so the stored statistics the UI reads hold all of it.
                        tripStatisticsForCurrentTrip.Stop();
                        tripStatisticsForCurrentTrip.Save();

                        // Notify any UI that new stats have been stored!
                        StatsErrorOccurred(tripStatisticsForCurrentTrip);

                        tripStatisticsForCurrentTrip = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from Start, Stop or a subscriber are reported through the same event
                // rather than escaping into the scan tool's event raiser.
                StatsErrorOccurred(new ExceptionEventArgs(ex));
            }
        }

        #endregion // Event Handlers

        #region Public Properties

        public static event EventHandler<ExceptionEventArgs> ErrorOccurred
        {
            add
            {
                EventHandler<ExceptionEventArgs> original;
                EventHandler<ExceptionEventArgs> initialValue;
                // Lock-free add: reads the delegate, combines it and swaps the result in only if
                // the field still holds what was read; if another thread changed it meanwhile, the
                // loop retries, so no concurrent subscription is lost.
                do
                {
                    initialValue = exceptionMonitorCollectionObject;
                    EventHandler<ExceptionEventArgs> final =
                         (EventHandler<ExceptionEventArgs>)System.Delegate.Combine(initialValue, value);
                    original = System.Threading.Interlocked.CompareExchange<EventHandler<ExceptionEventArgs>>(
                      ref exceptionMonitorCollectionObject, final, initialValue);
                } while (original != initialValue);
            }
            remove
            {
                EventHandler<ExceptionEventArgs> original;
                EventHandler<ExceptionEventArgs> initialValue;
                // Same compare-and-retry loop as add, using Delegate.Remove; removing a handler
                // that isn't subscribed leaves the list unchanged.
                do
                {
                    initialValue = exceptionMonitorCollectionObject;
                    EventHandler<ExceptionEventArgs> final =
                         (EventHandler<ExceptionEventArgs>)System.Delegate.Remove(initialValue, value);
                    original = System.Threading.Interlocked.CompareExchange<EventHandler<ExceptionEventArgs>>(
                      ref exceptionMonitorCollectionObject, final, initialValue);
                } while (original != initialValue); ;
            }
        }

        /// <summary>
        /// Returns the directory with the trip statistics files
        /// </summary>
		public static string TripStatisticsDirectory
        {
            get
            {
				// The first read creates the folder on disk and needs Initialize to have run.
				return GetTripStatisticsDirectory();
            }
        }

        #endregion // Public Properties

        #region Statistics File Management

        /// <summary>
        /// Returns a hierarchical file list of all of the available statistics files
        /// </summary>
        /// <returns></returns>
        private static FileListEntry GetTotalFileListEntry()
        {
			// FileListEntry matches the end of each file's extension, so only ".trip" files are
			// listed.
			string filePattern = TripStatistics.Trip;
            return new FileListEntry(TripStatisticsDirectory, new string[] { filePattern });
        }

        #endregion // Statistics File Management

        #region Data Members

        /// <summary>
        /// Non-null only between a connect and the following disconnect.
        /// </summary>
        static private TripStatistics tripStatisticsForCurrentTrip = null;
		/// <summary>
		/// Backing delegate for ErrorOccurred, written only by the compare-and-exchange loops.
		/// </summary>
		static private EventHandler<ExceptionEventArgs> exceptionMonitorCollectionObject;

		private static string tripStatisticsDirectory = null;

        #endregion // Data Members

		/// <summary>
		/// Returns the directory with the trip statistics files
		/// </summary>
		/// <returns></returns>
		private static string GetTripStatisticsDirectory()
		{
			if (string.IsNullOrEmpty(tripStatisticsDirectory))
			{
				// This local shadows the static field, hence the class-qualified assignment below;
				// Path.Combine throws if Initialize has not set the application data directory.
				string tripStatisticsDirectory = Path.Combine(stat_applicationDataDirectory, TripStatisticsSubDirectory);
				FileUtility.CreateDirectory(tripStatisticsDirectory);
				TripManager.tripStatisticsDirectory = tripStatisticsDirectory;
			}
			// The local is out of scope here, so this returns the cached static field; a folder
			// deleted later is not recreated.
			return tripStatisticsDirectory;
		}

        private static ScanTool stat_scanTool;
        private static PIDMonitor stat_pidMonitor;
		private static WelmeBex.Utilities.Fuel.FuelCalculator stat_fuelCalculator;
		private static string stat_applicationDataDirectory;
    }
}
