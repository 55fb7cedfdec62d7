/*
 * An SQLite row for a marker: its type, the time it was set and a free-text message, keyed by an
 * Id that the database assigns by auto-increment when the row is inserted.
 */
using System;
using System.Runtime.CompilerServices;
using SQLite;

using WelmeBex.Debug;

namespace WelmeBex.Utilities.Logging.Data
{
	public class MarkerEntry
	{
		private int id;
		private MarkerType markerType;
		private DateTime time;
		private string message;

		[PrimaryKey, AutoIncrement, Preserve(Conditional = true)]
		public int Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.id = value; }
		}

		[Preserve(Conditional = true)]
		public MarkerType MarkerType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.markerType = value; }
		}

		[Preserve(Conditional = true)]
		public DateTime Time
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.time = value; }
		}

		[Preserve(Conditional = true)]
		public string Message
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.message = value; }
		}
	}
}
