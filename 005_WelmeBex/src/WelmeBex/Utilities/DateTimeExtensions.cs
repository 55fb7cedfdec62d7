using System;
using System.Globalization;

namespace WelmeBex.Utilities
{
	/// <summary>
	/// Culture-independent texts of a time, as the debug log and the report files write them.
	/// </summary>
	public static class DateTimeExtensions
	{
		/// <summary>
		/// The time of day with milliseconds, e.g. 14:05:09.042.
		/// </summary>
		public static string ToEnglishTimeWithMillis(this DateTime time)
		{
			return time.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The round-trip text of the time ("o"), which DateTime.Parse reads back exactly.
		/// </summary>
		public static string ToDefault(this DateTime time)
		{
			return time.ToString("o", CultureInfo.InvariantCulture);
		}
	}
}
