using System;

namespace Events
{
	public partial class ChannelInfo : LogLevel2.LogEntry
	{
		private readonly string channelName;
		private readonly string channelValue;

		/// <summary>
		/// Every entry made here has the Channel kind; the name and value are kept as given.
		/// </summary>
		internal ChannelInfo(string aChannelName, string aChannelValue, DateTime aTimestamp) : base(LogLevel2.EntryKind.Channel, aTimestamp)
		{
			this.channelName = aChannelName;
			this.channelValue = aChannelValue;
		}
	}
}
