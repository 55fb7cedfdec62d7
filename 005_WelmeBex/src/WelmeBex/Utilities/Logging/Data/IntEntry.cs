/*
 * Stores a named integer as an SQLite row with a database-assigned, auto-incremented Id, and fixes
 * the key names for it in IntEntryKeys.
 */
using System;
using System.Runtime.CompilerServices;
using SQLite;

namespace WelmeBex.Utilities.Logging.Data
{
	public class IntEntry
	{
		private int id;
		private string key;
		private int value;

		[PrimaryKey, AutoIncrement, Preserve(Conditional = true)]
		public int Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.id = value; }
		}

		[Preserve(Conditional = true)]
		public string Key
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.key = value; }
		}

		[Preserve(Conditional = true)]
		public int Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.value = value; }
		}
	}

	public static class IntEntryKeys
	{
		/// <summary>
		/// Fixed key strings, so every writer and reader of an IntEntry uses the same spelling.
		/// </summary>
		public static readonly string Version = "Version";
		public static readonly string OBD2Protocol = "OBD2Protocol";
	}
}
