/*
 * Static hub that keeps one shared trip repository together with the scan tool, PID monitor, fuel
 * calculator, location provider and vehicle management passed to Initialize, and forwards save and
 * delete calls to that repository. Initialize, or a direct SetRepository call, must come before
 * Save or Delete, because that is where the repository is set. The active trip comes from the
 * current TripCalculator. Completion, trip-event and error notifications are raised as static
 * events.
 */
using System;
using System.IO;
using System.Collections.Generic;
using WelmeBex.Common;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.Locations;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Definitions;
using WelmeBex.OBD2.Definitions.Fuel;
using WelmeBex.OBD2.Definitions.Vehicles;
using WelmeBex.OBD2.Devices.Vehicles;
using WelmeBex.OBD2.Scripting;
using WelmeBex.OBD2.Ssm2;
using WelmeBex.Utilities.TripManagement.Repository;
using WelmeBex.Utilities.Vehicles.Configuration;
using WelmeBex.Utilities.VehicleManagement;
using WelmeBex.Utilities.VehicleManagement.Configuration;
using ConnectionState = Bluetooth.ConnectionState;

namespace WelmeBex.Utilities.TripManagement
{
	public static class TripManager
	{

		/// <summary>
		/// SetRepository(string) joins this file name to the directory it is given.
		/// </summary>
		static readonly string DatabaseName = "Trips.v4.sqlite";

		public static string DatabasePath { get; }
		private static PIDMonitor pidMonitor;
		private static ScanTool scanTool;
		private static FuelCalculator fuelCalculator;
		private static ILocationProvider locationProvider;
		private static VehicleManagementBase vehicleManagement;
		private static TripCalculator activeTripCalculator;
		private static ITripRepository repository;
		public static Trip ActiveTrip
		{
			get
			{
				return activeTripCalculator == null ? null : activeTripCalculator.Trip;
			}
		}

		public static ITripRepository Repository
		{
			get
			{
				return repository;
			}
		}

		private static void GetSearchDates(TimeFrame timeFrame, int numPreviousTimeFrames, out DateTime minDate, out DateTime maxDate)
		{
			int numAddDays = 0;
			switch (timeFrame)
			{
				case TimeFrame.EntireHistory:
					minDate = DateTime.MinValue;
					maxDate = DateTime.MaxValue;
					break;
				case TimeFrame.Year:
					// Ignores numPreviousTimeFrames: the window runs from one year before now with
					// no upper bound.
					minDate = DateTime.Now.AddYears(-1);
					maxDate = DateTime.MaxValue;
					break;
				case TimeFrame.Week:
					// The first step jumps back 7 days per earlier week, then steps back one day
					// at a time to a Sunday. For example, on a Wednesday with 1 earlier week: back
					// 7 days to last Wednesday, then 3 more days to a Sunday, giving a
					// 7-day window.
					numAddDays = -7;
					minDate = DateTime.Now;
					// With 0 earlier weeks there is no jump, so the window starts at the latest
					// Sunday, which is today if today is Sunday.
					numAddDays *= numPreviousTimeFrames;
					minDate = minDate.AddDays(numAddDays);
					while (minDate.DayOfWeek != DayOfWeek.Sunday)
					{
						minDate = minDate.AddDays(-1);
					}
					maxDate = minDate.AddDays(7);
					break;
				case TimeFrame.Day:
					// Keeps the current time of day: with 2 earlier days the range runs from
					// exactly 2 days ago to exactly 1 day ago, and with 0 from now to the same
					// time tomorrow.
					minDate = DateTime.Now.AddDays(-1 * numPreviousTimeFrames);
					maxDate = minDate.AddDays(1);
					break;
				case TimeFrame.Month:
					minDate = DateTime.Now;
					// The 1 + moves the window back one whole month: with 0 earlier months it runs
					// from a month ago to now, and with 1 from two months ago to one month ago.
					minDate = minDate.AddMonths(-1 * (1 + numPreviousTimeFrames));
					maxDate = minDate.AddMonths(1);
					break;
				case TimeFrame.Trip:
				default:
					minDate = DateTime.MinValue;
					maxDate = DateTime.MaxValue;
					break;
			}
		}

		static internal void Save(Trip trip)
		{
			Repository.Save(trip);
		}

		public static void Delete(Trip trip)
		{
			Repository.Delete(trip);
		}

		public static void Delete(IEnumerable<Trip> trips)
		{
			Repository.Delete(trips);
		}

		public static void DeleteAll(WelmeBex.Utilities.VehicleManagement.Vehicle vehicle)
		{
			Trip[] trips = Repository.LoadTrips(vehicle);
			Repository.Delete(trips);
		}

		public static void Initialize(ScanTool scanTool, PIDMonitor pidMonitor, FuelCalculator fuelCalculator, ILocationProvider locationProvider, VehicleManagementBase vehicleManagement)
		{
			TripManager.scanTool = scanTool;
			// scanTool must be a PlatformScanTool, because its DatabaseDirectoryPath sets the
			// folder the trip database is opened in.
			PlatformScanTool pst = scanTool as PlatformScanTool;
			TripManager.pidMonitor = pidMonitor;
			TripManager.vehicleManagement = vehicleManagement;
			TripManager.fuelCalculator = fuelCalculator;
			TripManager.locationProvider = locationProvider;
			SetRepository(pst.DatabaseDirectoryPath);
		}

		#region Setup

		public static void SetRepository(string databaseDirectory)
		{
			SetRepository(new TripRepository(Path.Combine(databaseDirectory, DatabaseName)));
		}

		public static void SetRepository(ITripRepository repo)
		{
			// On the first call there is nothing to compare, so the given repository is set and
			// initialized.
			if (TripManager.repository != null)
			{
				PlatformObservableSqlConnection newDbConnection = repo as PlatformObservableSqlConnection;
				// A new connection to the same file, compared without regard to case, keeps the
				// current repository and skips Initialize.
				if (newDbConnection != null && string.Compare(newDbConnection.DatabasePath, repository.DatabasePath, ignoreCase: true) == 0)
				{
					return;
				}
			}

			TripManager.repository = repo;
			repo.Initialize();
		}

		#endregion

		public static event EventHandler<TripEventArgs> NewTripCompleted;
		static private void OnNewTripCompleted(TripEventArgs e)
		{
			// The class is static, so each event is raised with a null sender.
			if (NewTripCompleted != null) { NewTripCompleted(null, e); }
		}

		public static event EventHandler<TripEventEventArgs> NewTripEventOccurred;
		static internal void OnNewTripEventOccurred(TripEventEventArgs e)
		{
			if (NewTripEventOccurred != null) { NewTripEventOccurred(null, e); }
		}


		static public event EventHandler<ExceptionEventArgs> ErrorOccurred;
		static internal void OnErrorOccurred(ExceptionEventArgs e)
		{
			if (ErrorOccurred != null) { ErrorOccurred(null, e); }
		}


		#region Event Handlers

		static private void ScanTool_AfterConnectionChanged(object sender, ConnectionStateEventArgs e)
		{
			// Reads the tool's own state rather than the event args. When the tool is disconnected
			// during a trip, it stamps the end time and drops the calculator, so ActiveTrip
			// becomes null.
			if (TripManager.scanTool.ConnectionState == ConnectionState.Disconnected && ActiveTrip != null)
			{
				ActiveTrip.EndTime = DateTime.Now;
				activeTripCalculator = null;
			}
		}

		#endregion
	}
}
