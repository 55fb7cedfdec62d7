/*
 * Tracks a running trip. Initialize stamps the vehicle and start time onto the current Trip, then
 * subscribes to PID responses, the fuel calculator's distance and fuel increments, and location
 * changes. Each handler folds its reading into the Trip or its event list. Stop unsubscribes,
 * saves the trip and swaps in a new one. Trip must already hold an instance before Initialize, and
 * each Initialize should be matched by one Stop. Limits come from app resources and the save
 * interval from global preferences, both read in the static constructor.
 */
#region Using Directives

using WelmeBex.OBD2;
using WelmeBex.Utilities.AppPreferences;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.Locations;
using WelmeBex.Utilities.Logging;
using WelmeBex.Utilities.Resources;
using WelmeBex.Utilities.VehicleManagement;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;

#endregion

namespace WelmeBex.Utilities.TripManagement
{
    [SuppressMessage ("StyleCop.CSharp.MaintainabilityRules", "SA1401:FieldsMustBePrivate", Justification = "Many subscribed objects want to access this, including Excel Recorder and AnalysisViewModel.")]
    internal partial class TripCalculator : IReadPIDs
    {
        /// <summary>
        /// Read once from app resources by the static constructor. The English suffix matches the
        /// Ft_s_s and MPH units that Initialize gives the detectors.
        /// </summary>
        private static readonly int HardAccelTimeIntervalSeconds;
        private static readonly double HardAccelLimitEnglish;
        private static readonly double OverSpeedLimitEnglish;
        private static readonly double IdleStartSpeedThresholdEnglish;
        private static readonly double IdleEndSpeedThresholdEnglish;
        private PIDMonitor          pidMonitor;
        private ScanTool            scanTool;
        private FuelCalculator      fuelCalculator;
        private ILocationProvider   locationProvider;
        /// <summary>
        /// The minimum gap between periodic saves. The static constructor loads it, or defaults it
        /// to one minute, and every instance shares it.
        /// </summary>
        private static TimeSpan     SaveFrequency;
        /// <summary>
        /// Initialize builds these four, and Stop sets them to null, so they exist only while a
        /// trip is being logged.
        /// </summary>
        private IntervalDifferenceCalculator accelIntervalCalculator;
        private ThresholdDetector   highAccelDetector;
        private ThresholdDetector   lowAccelDetector;
        private ThresholdDetector   overSpeedDetector;

        /// <summary>
        /// Stores the four collaborators and leaves Trip unset. Nothing is subscribed until
        /// Initialize runs.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        private TripCalculator(ScanTool scanTool, PIDMonitor pidMonitor, FuelCalculator fuelCalculator, ILocationProvider locationProvider)
        {
            this.scanTool = scanTool;
            this.pidMonitor = pidMonitor;
            this.fuelCalculator = fuelCalculator;
            this.locationProvider = locationProvider;
        }

        /// <summary>
        /// Stop replaces this with a new Trip. Initialize, checkSave and every handler dereference
        /// it, so it must be non-null before Initialize runs.
        /// </summary>
        private Trip trip;
        internal Trip Trip
        {
            [MethodImpl (MethodImplOptions.NoInlining)] get
            {
                return trip;
            }
            [MethodImpl (MethodImplOptions.NoInlining)] private set
            {
                trip = value;
            }
        }

        /// <summary>
        /// A null vehicle returns before anything changes, so no handlers are attached. Otherwise
        /// it first adds the LoggingStarted event, which also runs checkSave, then copies the
        /// vehicle id, the current time and the vehicle's fuel cost into the trip. The braking
        /// detector uses the same limit negated, so a limit of 10 ft/s² gives -10.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        internal void Initialize(Vehicle vehicle)
        {
            if (vehicle == null)
                return;
            AddTripEvent(TripEventType.LoggingStarted);

            Trip.VehicleId        = vehicle.Id;
            Trip.StartTime        = DateTime.Now;
            Trip.FuelCostPerUnit  = vehicle.FuelCostPerUnit;

            // Each += adds another subscription. Calling Initialize twice without Stop makes every
            // reading count twice.
            pidMonitor.NewPIDResponseArrived += PidMonitor_NewPIDResponseArrived;
            fuelCalculator.NewDistanceIncrementArrived += FuelCalculator_NewDistanceIncrementArrived;
            fuelCalculator.NewFuelIncrementArrived += FuelCalculator_NewFuelIncrementArrived;
            locationProvider.LocationChanged += LocationProvider_LocationChanged;

            accelIntervalCalculator = new IntervalDifferenceCalculator(TimeSpan.FromSeconds(HardAccelTimeIntervalSeconds));

            highAccelDetector = new ThresholdDetector(HardAccelLimitEnglish, Unit.Ft_s_s, true, false, false);
            lowAccelDetector  = new ThresholdDetector(-HardAccelLimitEnglish, Unit.Ft_s_s, false, true, false);
            overSpeedDetector = new ThresholdDetector(OverSpeedLimitEnglish, Unit.MPH, true, true, true);
        }

        /// <summary>
        /// Adds LoggingStopped, detaches all four handlers and then saves. A failing save is logged
        /// as a warning and not rethrown, and the trip is replaced either way.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public void Stop()
        {
            AddTripEvent(TripEventType.LoggingStopped);

            pidMonitor.NewPIDResponseArrived -= PidMonitor_NewPIDResponseArrived;
            fuelCalculator.NewDistanceIncrementArrived -= FuelCalculator_NewDistanceIncrementArrived;
            fuelCalculator.NewFuelIncrementArrived -= FuelCalculator_NewFuelIncrementArrived;
            locationProvider.LocationChanged -= LocationProvider_LocationChanged;

            try
            {
                Trip.Save();
            } catch (Exception ex)
            {
                handleException(ex);
            }

            // Clear the state and start over
            Trip = new Trip();
            accelIntervalCalculator = null;
            highAccelDetector = null;
            lowAccelDetector = null;
            overSpeedDetector = null;
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        private void handleException(Exception ex)
        {
            // Creating the LogEntry is the whole method. Only the exception message is kept.
            new LogEntry(Logs.Application,LogType.Warning, ex.Message);
        }

        /// <summary>
        /// Saves when EndTime plus SaveFrequency is already in the past. With EndTime 10:00 and one
        /// minute, a call at 10:02 saves and a call at 10:00:30 does not. This method does not move
        /// EndTime, so whether saves repeat depends on whatever code advances it.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        private void checkSave()
        {
            // Save the trip every "SaveFrequency" minutes, just in case.
            if (Trip.EndTime.Add(SaveFrequency) < DateTime.Now)
            {
                Trip.Save();
            }
        }

        /// <summary>
        /// Runs checkSave before appending, so any save it triggers does not yet include this
        /// event. Without a location, the event gets 0.0 and 0.0, the same pair Trip treats as no
        /// position.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        private void AddTripEvent(TripEventType eventType, Location location = null)
        {
            checkSave();

            Trip.Events.Add(new TripEvent()
            {
                EventType = eventType,
                Time      = DateTime.Now,
                Latitude  = location == null ? 0.0 : location.Latitude,
                Longitude = location == null ? 0.0 : location.Longitude
            });
        }

        /// <summary>
        /// Appends a LocationChanged event timed by the fix itself, not the clock. The first fix,
        /// while HasStartLocation is false, becomes the start position and adds a second
        /// LoggingStarted event carrying that location. Every later fix overwrites the end
        /// position. checkSave runs last, after the events and positions are updated.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        private void LocationProvider_LocationChanged(object sender, LocationEventArgs e)
        {
            Location location = e.Location;

            TripEvent newEvent = new TripEvent()
            {
                EventType = TripEventType.LocationChanged,
                Time      = location.Time,
                Latitude  = location.Latitude,
                Longitude = location.Longitude
            };
            Trip.Events.Add(newEvent);

            if (Trip.HasStartLocation)
            {
                Trip.EndLatitude  = location.Latitude;
                Trip.EndLongitude = location.Longitude;
            } else
            {
                Trip.StartLatitude = location.Latitude;
                Trip.StartLongitude = location.Longitude;

                AddTripEvent(TripEventType.LoggingStarted, location);
            }

            checkSave();
        }

        /// <summary>
        /// Passes the distance increment to recordPIDValue as miles, then stamps the current known
        /// location onto whichever event is last in the list. Events.Last() throws on an empty
        /// list, but Initialize adds an event before attaching this handler.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        private void FuelCalculator_NewDistanceIncrementArrived(object sender, FuelCalculatorEventArgs e)
        {
            recordPIDValue(PID.FuelMethod_DistanceIncrement, EnglishValue.Create(e.Value, UnitOfMeasure.Miles.ToUnit()));
            Trip.Events.Last().Latitude = locationProvider.CurrentKnownLocation.Latitude;
            Trip.Events.Last().Longitude = locationProvider.CurrentKnownLocation.Longitude;
        }

        /// <summary>
        /// Works like the distance handler, but records the increment in gallons.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        private void FuelCalculator_NewFuelIncrementArrived(object sender, FuelCalculatorEventArgs e)
        {
            recordPIDValue(PID.FuelMethod_FuelIncrement, EnglishValue.Create(e.Value, UnitOfMeasure.Gallons.ToUnit()));
            Trip.Events.Last().Latitude = locationProvider.CurrentKnownLocation.Latitude;
            Trip.Events.Last().Longitude = locationProvider.CurrentKnownLocation.Longitude;
        }

        /// <summary>
        /// Copies the responses into a list before walking it, and skips null entries.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        private void PidMonitor_NewPIDResponseArrived(object sender, PIDResponseEventArgs e)
        {
            var responses = e.Responses.ToList();

            foreach (var response in responses)
            {
                if (response != null)
                {
                    recordPIDValue(response.PID, response.Value);
                }
            }
        }

        /// <summary>
        /// Builds a new one-element array on every read, so callers cannot alter a shared copy.
        /// Only PID.VSS is requested.
        /// </summary>
        public PID[] RequiredPIDs
        {
            [MethodImpl (MethodImplOptions.NoInlining)]
            get
            {
                return new PID[]
                {
                    PID.VSS
                };
            }
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        protected void OnRequiredPIDsChanged(EventArgs e)
        {
            var handler = RequiredPIDsChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Starts with an empty delegate, so raising the event with no subscribers still calls a
        /// harmless handler.
        /// </summary>
        public event EventHandler RequiredPIDsChanged = delegate {};

        /// <summary>
        /// Runs once, before the type is first used. When no save interval is stored yet, it uses
        /// one minute, writes that value back to global preferences and saves them, so later runs
        /// read it from there.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        static TripCalculator()
        {
            HardAccelTimeIntervalSeconds   = AppResources.GetResourceInt32("TripCalculator_HardAccelTimeIntervalSeconds").Value;
            HardAccelLimitEnglish          = AppResources.GetResourceDouble("TripCalculator_HardAccelLimitEnglish").Value;
            OverSpeedLimitEnglish          = AppResources.GetResourceDouble("TripCalculator_OverSpeedLimitEnglish").Value;
            IdleStartSpeedThresholdEnglish = AppResources.GetResourceDouble("TripCalculator_IdleStartSpeedThresholdEnglish").Value;
            IdleEndSpeedThresholdEnglish   = AppResources.GetResourceDouble("TripCalculator_IdleEndSpeedThresholdEnglish").Value;

            var storedTimeSpan = Preferences.Current.GlobalPrefs.GetTimeSpan(GlobalPrefsKeys.TripCalculator_SaveFrequency);
            if (storedTimeSpan == null)
            {
                SaveFrequency = TimeSpan.FromMinutes(1);
                Preferences.Current.GlobalPrefs.SetTimeSpan(GlobalPrefsKeys.TripCalculator_SaveFrequency, SaveFrequency);
                Preferences.Current.GlobalPrefs.Save();
            } else
            {
                SaveFrequency = storedTimeSpan.Value;
            }
        }
    }
}
