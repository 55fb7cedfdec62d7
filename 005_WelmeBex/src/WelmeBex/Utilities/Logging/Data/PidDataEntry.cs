/*
 * One stored PID reading as an SQLite row: an auto-incremented Id, the PID's type and unique id,
 * the frame, the time the reading was taken and its value.
 */
using System;
using System.Runtime.CompilerServices;
using SQLite;

using WelmeBex.Debug;

namespace WelmeBex.Utilities.Logging.Data
{
	public class PidDataEntry
	{
		private int id;
		private int pidType;
		private string uniqueId;
		private int frame;
		private DateTime time;
		private double value;

		[PrimaryKey, AutoIncrement, Preserve(Conditional = true)]
		public int Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.id = value; }
		}

		[Preserve(Conditional = true)]
		public int PidType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.pidType = value; }
		}

		[Preserve(Conditional = true)]
		public string UniqueId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.uniqueId = value; }
		}

		/// <summary>
		/// Frame is set by the caller and is separate from Id, which the database hands out on
		/// insert and so only follows insertion order.
		/// </summary>
		[Preserve(Conditional = true)]
		public int Frame
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.frame = value; }
		}

		[Preserve(Conditional = true)]
		public DateTime Time
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.time = value; }
		}

		[Preserve(Conditional = true)]
		public double Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.value = value; }
		}
	}
}
