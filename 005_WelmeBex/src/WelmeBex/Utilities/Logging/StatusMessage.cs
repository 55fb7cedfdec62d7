using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Logging
{
	/// <summary>
	/// Holds information about a status message generated from other tasks running in
	/// the background.
	/// </summary>
	public class StatusMessage
	{
		/// <summary>
		/// Values are fixed once constructed, because every setter is private.
		/// </summary>
		private StatusMessageType messageType;
		private string message;
		private DateTime time;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatusMessage(StatusMessageType messageType, string message)
		{
			// Time is taken when the message is created, in local time.
			MessageType = messageType;
			Message = message;
			Time = DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatusMessage(StatusMessageType messageType, string message, DateTime time)
		{
			MessageType = messageType;
			Message = message;
			Time = time;
		}

		/// <summary>
		/// What type of message it is (success, informational, error or warning).
		/// Fairly specific to what is currently written.
		/// </summary>
		public StatusMessageType MessageType
		{
			get { return this.messageType; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { this.messageType = value; }
		}

		/// <summary>
		/// The status message to alert the user
		/// </summary>
		public string Message
		{
			get { return this.message; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { this.message = value; }
		}

		/// <summary>
		/// What time this StatusMessage was registered
		/// </summary>
		public DateTime Time
		{
			get { return this.time; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set { this.time = value; }
		}
	}
}
