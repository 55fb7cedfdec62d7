/*
 * A log entry of kind Channel that stores a channel name and value, stamped with the given time.
 */
using System;

namespace Events
{
	public partial class ChannelInfo : SessionLogging.LogEntry
	{
		private readonly string channelName;
		private readonly string channelValue;

		internal ChannelInfo(string aChannelName, string aChannelValue, DateTime aTimestamp) : base(SessionLogging.EntryKind.Channel, aTimestamp)
		{
			this.channelName = aChannelName;
			this.channelValue = aChannelValue;
		}
	}
}
