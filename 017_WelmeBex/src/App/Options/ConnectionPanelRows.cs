namespace App.Options
{
	/// <summary>
	/// A row of the vehicle information grid: what the value is, and the value.
	/// </summary>
	public class DetailRow
	{
		public DetailRow(string description, string value)
		{
			Description = description;
			Value = value;
		}

		public string Description { get; private set; }

		public string Value { get; private set; }
	}

	/// <summary>
	/// A row of the in-use performance tracking grid: the ECU, the counter's number among that
	/// ECU's counters, its name and its value.
	/// </summary>
	public class CounterRow
	{
		public string Ecu { get; set; }

		public int TrackingCounter { get; set; }

		public string Description { get; set; }

		public int Value { get; set; }
	}

	/// <summary>
	/// A row of the info types grid: the ECU, the info type number (hex), what it is and its value.
	/// </summary>
	public class InfoTypeRow
	{
		public string Ecu { get; set; }

		public string InfoTypeNumber { get; set; }

		public string Description { get; set; }

		public string Value { get; set; }
	}
}
