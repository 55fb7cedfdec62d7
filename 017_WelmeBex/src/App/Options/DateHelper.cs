using System;
using System.Globalization;

namespace App.Options
{
	/// <summary>
	/// Dates in the preferences file: written as UTC round-trip text and read back as UTC.
	/// </summary>
	internal static class DateHelper
	{
		internal static string FormatUtc(DateTime time)
		{
			return time.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture);
		}

		internal static DateTime ParseUtc(string text)
		{
			return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToUniversalTime();
		}
	}
}
