/*
 * Records OBD-II PID responses into the SqlFileLogger base. The PIDs to log are fixed once, in the
 * constructor, from the PID items among the configured loggable items, and RequiredPIDs exposes
 * them. Start opens the base logger, writes vehicle metadata if connected, then subscribes to PID
 * responses. Stop reverses that order, and a connection change while logging writes the metadata
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Logging;
using WelmeBex.Debug;
using WelmeBex.Resources;
using System.Runtime.CompilerServices;
using ConnectionState = Bluetooth.ConnectionState;

namespace WelmeBex.Utilities.Logging.Data
{
	/// <summary>
	/// This class encapsulates the entire DataLogger and uses
	/// PIDMonitor and ScanTool in order to record data from the
	/// vehicle onto a memory buffer.
	/// </summary>
	public class DataLogger : SqlFileLogger, IReadPIDs
	{
		private ScanTool scantool;
		private PIDMonitor pidMonitor;

		private IConfiguredLoggableItems configuredLoggableItemsProvider;

		private PID[] pidMonitorPIDs;
		private HashSet<PID> pidsBeingLogged;

		public static readonly string FileExtension = ".FRLData";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataLogger(ScanTool scantool, PIDMonitor pidMonitor, IConfiguredLoggableItems configuredLoggableItemsProvider) : base()
		{
			this.scantool = scantool;
			this.pidMonitor = pidMonitor;
			this.configuredLoggableItemsProvider = configuredLoggableItemsProvider;

			// Keeps only items that are PIDLoggableItem; the set drops duplicate PIDs, and later
			// changes to the provider's items are not seen.
			this.pidsBeingLogged = new HashSet<PID>(from loggableItem in configuredLoggableItemsProvider.ConfiguredLoggableItems
													let pidLoggableItem = loggableItem as PIDLoggableItem
													where pidLoggableItem != null
													select pidLoggableItem.PID);

			// Subscribed for the object's whole life, not only while logging; the handler itself
			// checks IsLoggingActive.
			this.scantool.ConnectionStatusChanged += ScanTool_ConnectionChanged;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Start(string logFileLocation)
		{
			// Base first: it sets IsLoggingActive and the buffers that the metadata write and the
			// response handler rely on.
			base.Start(logFileLocation);

			AddVehicleMetadata();

			pidMonitor.NewPIDResponseArrived += pidMonitor_NewPIDResponseArrived;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Stop(int maxWaitTime = 1000)
		{
			if (IsLoggingActive)
			{
				// Unsubscribed before the base stops, so no response is added while the writer is
				// finishing.
				pidMonitor.NewPIDResponseArrived -= pidMonitor_NewPIDResponseArrived;

				base.Stop(maxWaitTime);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddVehicleMetadata()
		{
			// Metadata needs both a live connection and a read vehicle identification; otherwise
			// nothing is written.
			if (scantool.ConnectionState == ConnectionState.Connected && scantool.VehicleIdentification != null)
			{
				AddVehicleMetadata(scantool.VehicleIdentification, scantool.CommunicationProtocol);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pidMonitor_NewPIDResponseArrived(object sender, PIDResponseEventArgs e)
		{
			if (IsLoggingActive && pidsBeingLogged.Contains(e.PID))
			{
				PIDInformation pidInfo = e.Response.PIDInformation;

				// Without PID information the name is empty and the value NaN, and
				// GetResolvedValue is not called.
				AddPIDData(
					e.RequestIndex,
					e.PID,
					pidInfo == null ? "" : pidInfo.Name,
					e.Response.Frame,
					e.Response.ResponseTime,
					pidInfo == null ? double.NaN : e.Response.GetResolvedValue());
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void ScanTool_ConnectionChanged(object sender, ConnectionStateEventArgs e)
		{
			if (IsLoggingActive)
			{
				AddVehicleMetadata();
			}
		}

		public event EventHandler RequiredPIDsChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void OnRequiredPIDsChanged(EventArgs e)
		{
			EventHandler eventHandler = RequiredPIDsChanged;
			if (eventHandler != null)
			{
				eventHandler(this, e);
			}
		}

		public PID[] RequiredPIDs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns a fresh array, so callers cannot change the logged set.
				return pidsBeingLogged.ToArray<PID>();
			}
		}
	}
}
