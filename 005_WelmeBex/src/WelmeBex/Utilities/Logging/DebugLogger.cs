using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using WelmeBex.Core.Logging;
using WelmeBex.Resources;
using Newtonsoft.Json;
using WelmeBex.Debug;

#if __ANDROID__
	using Android.Content.Res;
	using Android.Locations;
	using Android.Telephony;

	using WelmeBex.Android;
	using WelmeBex.AndroidUI;
	using WelmeBex.Maps.Android;
	#if FRED_G
		using WelmeBex.FredG.Android;
	#endif
#endif
using System.Runtime.CompilerServices;
using System.Threading;

namespace WelmeBex.Utilities.Logging
{
	public partial class DebugLogger
	{
		private static readonly int MaxStatusMessages = 100;
		private List<StatusMessage> statusMessages;
		private object statusMessageSyncLock;
		private Queue<DebugMessage> debugMessages;
		private object debugMessageSyncLock;
		private Thread debugThread;
		private bool shutdownRequested;
		private DebugFile debugFile;
		private string debugDirectory;
		private MessageLog messageLog;

		private string applicationName;
		private string applicationVersion;
		private string libraryVersion;
		private static readonly string Platform;
		
		public DebugLogger(MessageLog messageLog, string debugDirectoryPath, string applicationName, string applicationVersion, string libraryVersion)
		{
			this.messageLog = messageLog;

			this.applicationName = applicationName;
			this.applicationVersion = applicationVersion;
			this.libraryVersion = libraryVersion;

			this.debugDirectory = debugDirectoryPath;

			createDebugResources();

			messageLog.DebugMessageAvailable += MessageLog_DebugMessageAvailable;
			messageLog.DebugExceptionAvailable += MessageLog_DebugExceptionAvailable;
		}		

		public string DebugDirectory
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return debugDirectory; }
		}

		public bool IsFileLoggingEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (value == true)
				{
					lock(debugFile)
					{
						// A thread stopped by disabling is started again with fresh resources (the
						// status messages gathered meanwhile, and the debug file locked here, are kept)
						// before the file is opened again.
						if (debugThread == null)
						{
							createDebugResources();
						}

						if (!debugFile.IsOpen)
						{
							debugFile.Open();
						}

						debugFile.WriteGeneralInformation(applicationName, applicationVersion, libraryVersion, Platform);

						lock (statusMessageSyncLock)
						{
							debugFile.WriteStatusMessages(statusMessages);
							statusMessages.Clear();
						}

						debugFile.WriteLicenseFeatures(CollectLicenseFeatures());

						debugFile.WritePreferences(CollectPreferences());

						debugFile.WriteVehicles(CollectVehicles());
					}
				}
				else
				{
					lock (debugFile)
					{
						destroyDebugResources(true);

						if (debugFile.IsOpen)
						{
							debugFile.Close();
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createDebugResources()
		{
			this.statusMessages = this.statusMessages ?? new List<StatusMessage>();
			this.statusMessageSyncLock = this.statusMessageSyncLock ?? new object();
			this.debugMessages = new Queue<DebugMessage>();
			this.debugMessageSyncLock = new object();
			this.debugFile = this.debugFile ?? new EncryptedDebugFile(Path.Combine(debugDirectory, applicationName));
			this.shutdownRequested = false;

			debugThread = new Thread(statusThreadRun);
			debugThread.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void destroyDebugResources(bool waitForThreads)
		{
			// The locks stay: status and debug messages still arrive while file logging is off.
			this.shutdownRequested = true;

			if (waitForThreads && debugThread != null)
			{
				debugThread.Join(500);
				debugThread = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Shutdown()
		{
			lock (debugFile)
			{
				destroyDebugResources(false);

				if (debugFile.IsOpen)
				{
					debugFile.Close();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void statusThreadRun()
		{
			while (!shutdownRequested)
			{
				List<StatusMessage> statusMessageTempList;

				lock (debugFile)
				{
					if (debugFile.IsOpen)
					{
						lock (statusMessageSyncLock)
						{
							statusMessageTempList = new List<StatusMessage>(statusMessages);
							statusMessages.Clear();
						}

						if (statusMessageTempList.Count > 0)
						{
							debugFile.WriteStatusMessages(statusMessageTempList);
						}

						Queue<DebugMessage> itemsToSave;

						lock (debugMessageSyncLock)
						{
							itemsToSave = debugMessages;
							debugMessages = new Queue<DebugMessage>();
						}

						if (itemsToSave.Count > 0)
						{
							debugFile.WriteData(itemsToSave);
						}
					}
				}

				Thread.Sleep(100);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddDebugMessage(string message)
		{
			AddDebugMessage(new DebugMessage(message, DebugMessageType.Information, DateTime.Now));
		}

		#region Debug Messages

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddDebugMessage(DebugMessage message)
		{
			lock (debugMessageSyncLock)
			{
				debugMessages.Enqueue(message);

				if (debugMessages.Count > 100)
				{
					debugMessages.Dequeue();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddDebugException(Exception ex)
		{
			AddDebugMessage(new DebugException(ex));
		}

		#endregion

		#region Status Messages

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddStatusMessage(StatusMessage message)
		{
			lock (statusMessageSyncLock)
			{
				statusMessages.Add(message);

				if (statusMessages.Count > MaxStatusMessages)
				{
					statusMessages.RemoveAt(0);
				}
			}

			OnNewStatusMessageAdded(new EventArgs());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearStatusMessages()
		{
			lock (statusMessageSyncLock)
			{
				statusMessages.Clear();
			}
		}
		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void createDebugFile()
		{
			
		}

		/// <summary>
		/// The preferences live with the host program, which hands none to the logger, so the
		/// preference section stays empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IEnumerable<PreferenceEntry> CollectPreferences()
		{
			return new PreferenceEntry[0];
		}

		/// <summary>
		/// The vehicles of the vehicle database, once it is open.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IEnumerable<VehicleEntry> CollectVehicles()
		{
			if (!VehicleManagement.VehicleDatabase.IsInitialized)
			{
				return new VehicleEntry[0];
			}

			return VehicleManagement.VehicleDatabase.GetAllVehicles().Select(vehicle => new VehicleEntry()
			{
				FingerPrint = vehicle.Fingerprint,
				Year = int.TryParse(vehicle.Year, out int year) ? year : 0,
				Make = vehicle.Make,
				Model = vehicle.Model,
				Option = vehicle.Option,
				Obd2Protocol = vehicle.Obd2Protocol.ToString()
			}).ToList();
		}

		/// <summary>
		/// The features of the loaded licence (none before one is loaded).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private IEnumerable<LicenseFeatureEntry> CollectLicenseFeatures()
		{
			var rules = Client.SyncClient.IsValid.Current;

			if (rules == null)
			{
				return new LicenseFeatureEntry[0];
			}

			return rules.Rules.Select(feature => new LicenseFeatureEntry()
			{
				FeatureIdentifier = feature.Key,
				Purchased = feature.IsUsable,
				Downloaded = feature.Active,
				Version = string.Empty
			}).ToList();
		}

		public static string DebugFileExtension
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return EncryptedDebugFile.FileNameExtension; }
		}

		[method: MethodImpl(MethodImplOptions.NoInlining)]
		public event EventHandler NewStatusMessageAdded;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void OnNewStatusMessageAdded(EventArgs e)
		{
			EventHandler eventHandler = NewStatusMessageAdded;
			if (eventHandler != null)
			{
				eventHandler(this, e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MessageLog_DebugMessageAvailable(object sender, DebugMessageLogEventArgs e)
		{
			this.AddDebugMessage(e.Message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MessageLog_DebugExceptionAvailable(object sender, DebugMessageLogExceptionEventArgs e)
		{
			this.AddDebugException(e.Exception);
		}
	}
}
