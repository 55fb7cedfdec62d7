/*
 * Opens a link to the vehicle through the host pipeline, then either completes a full connect or
 * runs a probe scan. OpenAsync resets the status flags and session state, selects the port and
 * connects. ProbeAsync wraps OpenAsync and stores success or the exception in an OperationResult
 * instead of throwing. ConnectContext.RunAsync then applies timing, protocol and filter settings,
 * checks the license, resolves targets and picks the active address. ScanContext.RunAsync probes,
 * allows one retry, discovers targets and disconnects at the end, and both flows clear
 * IsConnecting and _connectCanceled in a finally block before raising a connection-changed event.
 */
using Adapters;
using App.StringDecoding;
using Communication;
using DtcTables;
using Protocol;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Obd
{
	public partial class VehicleSession : HostWrapper
	{
		/// <summary>
		/// Marks a requested cancel. It is volatile because the connect flows read it after awaits
		/// that use ConfigureAwait(false), which may resume on another thread.
		/// </summary>
		private volatile bool _connectCanceled;

		internal const int DefaultTimeoutMs = 5000;
		internal const int PollIntervalMs = 1000;
		private const int WaitForItemMaxTime = 1000;

		private TargetAddress[] _nrcs;
		private SessionState _profile;
		private EventHandler _detectingProtocol;
		private EventHandler<ConnectionStateEventArgs> _connectComplete;
		private EventHandler<StatusEventArgs> _disconnected;

		internal VehicleSession(ChatSession @interface)
			: base(@interface) => @interface.BeforeConnectCompleted += Interface_BeforeConnectCompleted;

		private class ConnectRequest
		{
			private readonly bool _silent;
			private readonly ReadoutRecord _record;

			internal ConnectRequest(bool silent, ReadoutRecord record)
			{
				_silent = silent;
				_record = record;
			}
		}

		private sealed partial class ConnectContext
		{
			public VehicleSession Session;
			public DescribedTarget Profile;
			public FilterOptions Options;
			public bool Cancelled;
			public ChannelGroup Error;
			public bool Silent;
			public ToolbarCommand Policy;
			public Action OnComplete;

			/// <summary>
			/// Runs a full connect. Timeouts and cancels disconnect and rethrow; every path ends in
			/// the finally block, which resets status and raises the change events.
			/// </summary>
			internal async Task RunAsync()
			{
				try
				{
					try
					{
						await Session.OpenAsync(Profile, Options, false).ConfigureAwait(false);
						// A cancel seen after the open returns at once. The finally block still
						// resets status, but it skips its own disconnect because Cancelled is
						// true.
						if (Cancelled)
							return;

						// Without options, timing falls back to its default and the mode to
						// Automatic. A non-automatic mode is applied only when the pipeline is an
						// ObdAdapter; otherwise the cast gives null and the call is skipped.
						ResponseTiming timing = Options?.Timing ?? default(ResponseTiming);
						Session.ApplyResponseTiming(timing);

						ProtocolMode mode = Options?.Mode ?? ProtocolMode.Automatic;
						if (mode != ProtocolMode.Automatic)
							((object)Session.Host.Pipeline as ObdAdapter)?.SetProtocolMode(mode);

						if (Options != null)
							Session.Host.Vehicle.Filter.Mode = Options.Filter;

						// With no channel group, the plain path logs the open and refreshes
						// commands. Otherwise the channel group supplies the license to check and
						// the targets to resolve.
						if (Error == null)
						{
							Session.Host.Logger.Log((string)StringDecoder.OpenedMessage(), SessionLogging.LogLevel.Info);
							bool refresh = Options != null && Options.Refresh;
							Session.RefreshCommands(Commands, Silent, refresh, Policy);
						}
						else
						{
							var licenseCheck = new LicenseCheckContext();
							licenseCheck.Context = this;
							Session.Host.Logger.Log((string)StringDecoder.ChannelGroupPrefix() + Error.Name + (string)StringDecoder.ChannelGroupSuffix(), SessionLogging.LogLevel.Info);
							licenseCheck.License = Error.Vehicle.License;
							// Allowed is set to false before CheckLicense runs on the UI thread.
							// Unless the check sets it to true, the connect fails with
							// NotLicensedForThisFeature.
							if (licenseCheck.License != null)
							{
								licenseCheck.Allowed = false;
								Session.Host.RunOnUiThread(licenseCheck.CheckLicense, true);
								if (!licenseCheck.Allowed)
									throw new CodedConnectionException(licenseCheck.License.DisplayName, licenseCheck.License.Code, Session.Host.Settings.Port, ConnectionError.NotLicensedForThisFeature);
							}

							Session.Targets = Session.ResolveTargets(Error);
							Session.State.History.Add(Error);
						}

						// An early return here leaves the finally block to disconnect, but only if
						// the pipeline also reports not connected.
						if (!Session.Host.Pipeline.IsVehicleConnected)
							return;

						// The state's session is preferred; the channel group's session is used
						// only when the state has none.
						var activeSession = Session.State.Session ?? Error?.Session;
						Session.ApplyFilters(Options);
						Session.Host.Logger.ReportProgress(WelmeBex.Resources.General.Strings.ReadingVehicleInformationText);

						// AutoRefresh is switched off while the session is prepared and monitors
						// are loaded. The finally block restores it even if one of these calls
						// throws.
						bool autoRefresh = Session.Host.Settings.AutoRefresh;
						Session.Host.Settings.AutoRefresh = false;
						try
						{
							Session.PrepareSession(activeSession);
							Session.Host.Vehicle.Reset();
							Session.Host.Monitors.Load(activeSession, Session.Targets);
						}
						finally
						{
							Session.Host.Settings.AutoRefresh = autoRefresh;
						}

						// With several targets, the vehicle's default address is used first and
						// DtcRead handlers may choose another. A SelectedAddress is accepted only
						// if IsSelected matches it against one of the targets. With a single
						// target, Targets[0] is used directly.
						if (Session.Targets.Length > 1)
						{
							Session.Host.ActiveAddress = Session.Host.Vehicle.GetDefaultAddress();
							if (Session.State.HasVehicle)
							{
								var progress = new ProgressContext();
								progress.Query = new DtcReadEventArgs(Session.Host.Vehicle.Dtcs, Session.Host.Monitors.Results, Session.Host.ActiveAddress);
								await ModuleCommands.EventRaiser.RaiseAsync<DtcReadEventArgs>(Session._dtcsRead, Session, progress.Query).ConfigureAwait(false);
								if (progress.Query.SelectedAddress != null && Session.Targets.Any(progress.IsSelected))
									Session.Host.ActiveAddress = progress.Query.SelectedAddress;
							}
						}
						else
							Session.Host.ActiveAddress = Session.Targets[0].Address;

						if (Session.State.HasVehicle)
						{
							if (!Session.SuppressVehicleLookup)
							{
								var current = Session.State.Session;
								if (current != null && current.Vehicle == null)
									current.SetVehicle(Session.Host.LookupVehicle(current));
							}

							// This reads the restored AutoRefresh value. OnComplete falls back to
							// ReadCodes and keeps it in the field on first use.
							if (Session.Host.Settings.AutoRefresh)
								Session.Host.RunOnUiThread(OnComplete ?? (OnComplete = ReadCodes), true);
						}

						Session.CompleteSetup();
						Session.NotifyReady();
						Session.Host.Status.IsReady = true;
					}
					catch (TimeoutException)
					{
						Session.Host.Pipeline.Disconnect(true, false);
						throw;
					}
					catch (ConnectCanceledException)
					{
						Session.Host.Pipeline.Disconnect(true, false);
						throw;
					}
				}
				finally
				{
					if (!Session.Host.Pipeline.IsConnected && !Cancelled)
					{
						try
						{
							Session.Host.Pipeline.Disconnect(true, false);
						}
						catch (Exception e)
						{
							Session.Host.Logger.LogException(e);
						}
					}

					Session.Host.Status.IsConnecting = false;
					// Captured before it is cleared, so the flag passed to
					// OnStatusChanged below reflects the cancel.
					bool connectCanceled = Session._connectCanceled;
					Session._connectCanceled = false;
					Session.Host.Status.RaiseConnectionChanged(new DataReceivedEventArgs(Session.Host.Pipeline.IsOpen, Session.Host.Pipeline.IsConnected));
					if (Session.Host.Status.IsConnected)
						await Session.Host.Status.NotifyConnectedAsync();

					Session.OnStatusChanged(new StatusEventArgs(Session.Host.Status.IsConnected, connectCanceled));
				}
			}
		}

		private sealed partial class LicenseCheckContext
		{
			public IModuleInfo License;
			public bool Allowed;
			public ConnectContext Context;
		}

		private sealed partial class ProgressContext
		{
			public DtcReadEventArgs Query;
		}

		private sealed class ScanContext
		{
			public VehicleSession Session;
			public DescribedTarget Profile;
			public FilterOptions Options;
			public Func<OperationResult, Task> BeforeScan;
			public Func<OperationResult, Task> AfterScan;

			/// <summary>
			/// Probes, then scans for targets. The result reports the probe and the outcome reports
			/// the scan, and the pipeline is disconnected afterwards whatever happens.
			/// </summary>
			internal async Task<ResultPair> RunAsync()
			{
				var result = new OperationResult();
				var outcome = new OperationResult();
				// ProbeAsync never throws, so a failed open shows up only as result.Succeeded
				// being false.
				await Session.ProbeAsync(Profile, Options, result);

				try
				{
					try
					{
						if (BeforeScan != null)
						{
							await BeforeScan(result);
							// There is at most one retry. A failed result that asks to retry
							// re-probes with the profile it suggests, or the current one, and
							// calls BeforeScan again.
							if (!result.Succeeded && result.Retry)
							{
								Profile = result.Profile ?? Profile;
								await Session.ProbeAsync(Profile, Options, result);
								await BeforeScan(result);
							}
						}

						Session.ClearProbeState();
						if (result.Succeeded)
						{
							Session.RefreshCommands(ModuleCommands.CommandSet.None, true, true, null);
							if (Session.Host.Pipeline.IsVehicleConnected)
							{
								bool autoRefresh = Session.Host.Settings.AutoRefresh;
								Session.Host.Settings.AutoRefresh = false;
								var activeSession = Session.State.Session;
								TargetAddress[] targets = null;
								try
								{
									targets = Session.Host.Vehicle.DiscoverTargets(activeSession);
								}
								finally
								{
									Session.Host.Settings.AutoRefresh = autoRefresh;
								}

								// If no targets are discovered, the pipeline disconnects at once;
								// IsReady is still set afterwards.
								if (targets == null || targets.Length == 0)
									Session.Host.Pipeline.Disconnect(true, false);

								Session.Host.Status.IsReady = true;
							}
						}
					}
					catch (Exception e)
					{
						// Failures after probing go into outcome.Error; result keeps the probe's
						// own status.
						outcome.Error = e;
					}
				}
				finally
				{
					Session.Host.Status.IsConnecting = false;
					Session._connectCanceled = false;
					Session.Host.Status.RaiseConnectionChanged(new DataReceivedEventArgs(Session.Host.Pipeline.IsOpen, Session.Host.Pipeline.IsConnected));
					// AfterScan runs only when the probe succeeded. outcome.Succeeded is whether
					// the status still reports connected at this point.
					if (result.Succeeded)
					{
						outcome.Succeeded = Session.Host.Status.IsConnected;
						if (AfterScan != null)
							await AfterScan(outcome);
					}

					// A scan always ends disconnected, even when it succeeded.
					Session.Host.Pipeline.Disconnect(true, false);
				}

				return new ResultPair(result, outcome);
			}
		}

		/// <summary>
		/// Flags, a fresh SessionState and the incremented ConnectionCount are set before
		/// connecting, so OnConnectionInitiating listeners already see IsConnecting as true. With
		/// silent set, both the initiating and started events are skipped.
		/// </summary>
		private async Task OpenAsync(DescribedTarget profile, FilterOptions options, bool silent)
		{
			Host.PrepareConnect();
			Host.Status.IsReady = false;
			Host.Status.IsConnecting = true;
			_connectCanceled = false;
			State = new SessionState();
			Host.Status.ConnectionCount++;

			if (!silent)
				OnConnectionInitiating(new ConnectionStateEventArgs(Host.Settings.Port));

			Host.SelectPort(Host.Settings.Port);
			// A TimeoutMs of zero or less keeps the pipeline's current timeout; for example, 3000
			// overrides it for this connect.
			if (options != null && options.TimeoutMs > 0)
				Host.Pipeline.TimeoutMs = options.TimeoutMs;

			Host.Pipeline.IsAborted = false;
			await Host.Pipeline.ConnectAsync(Host.Settings.Port, profile, options).ConfigureAwait(false);

			if (!silent)
				Host.Status.RaiseConnectionStarted(EventArgs.Empty);
		}

		/// <summary>
		/// Any exception from OpenAsync, including a cancel, is stored in progress.Error instead of
		/// being thrown. On success, Error is cleared.
		/// </summary>
		private async Task ProbeAsync(DescribedTarget profile, FilterOptions options, OperationResult progress)
		{
			try
			{
				await OpenAsync(profile, options, true).ConfigureAwait(false);
				progress.Succeeded = true;
				progress.Error = null;
			}
			catch (Exception e)
			{
				progress.Error = e;
			}
		}
	}
}
