/*
 * An SQLite row for one event: Id is the auto-incremented primary key the database assigns on
 * insert, and EventType and Time record which event happened and when.
 */
using System;
using System.Runtime.CompilerServices;
using SQLite;

using WelmeBex.Debug;

namespace WelmeBex.Utilities.Logging.Data
{
	public class EventEntry
	{
		private int id;
		private EventType eventType;
		private DateTime time;

		[PrimaryKey, AutoIncrement, Preserve(Conditional = true)]
		public int Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.id = value; }
		}

		[Preserve(Conditional = true)]
		public EventType EventType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.eventType = value; }
		}

		[Preserve(Conditional = true)]
		public DateTime Time
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.time = value; }
		}
	}
}
