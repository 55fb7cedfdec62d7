/*
 * Guards features against use while the vehicle moves and relays connection changes for a chat
 * session host. Starting a session raises the changing notification and awaits it before raising
 * the changed notification with the same arguments.
 */
using System;
using System.Threading.Tasks;

using WelmeBex.Resources.General;

namespace Obd
{
	public partial class MotionLockService : HostWrapper
	{
		#region Constructors
		internal MotionLockService(ChatSession owner) : base(owner) { }
		#endregion

		#region Fields
		private int lockCount;
		private bool isLocked;
		private bool isMonitoring;
		private EventHandler<DataReceivedEventArgs> dataReceived;
		private EventHandler<ConnectionChangedEventArgs> connectionChanged;
		private EventHandler stateChanged;
		#endregion

		#region Methods
		internal async Task EnsureNotInMotionAsync()
		{
			// Any state other than Moving lets the call return normally.
			if ( await GetMotionStateAsync() == MotionState.Moving )
				throw new Exception(Strings.FeatureDisabledWhileVehicleInMotionWarningText);
		}

		internal async Task RaiseConnectionChangedAsync(ConnectionChangedEventArgs operation)
		{
			try
			{
				await ModuleCommands.EventInvoker.InvokeAsync(connectionChangedAsync, this, operation);
			}
			catch ( Exception ex )
			{
				// Handler failures are logged and swallowed, so the caller's flow continues.
				Session.Logger.LogException(ex);
			}
		}

		internal async Task StartSessionAsync()
		{
			ConnectionChangedEventArgs args = new ConnectionChangedEventArgs(true, false);
			await Session.Connection.OnConnectionChangingAsync(args);
			Session.Connection.OnConnectionChanged(args);
		}
		#endregion
	}
}
