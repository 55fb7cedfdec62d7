using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelmeBex.Utilities.Logging;

namespace Marshalling
{
	/// <summary>
	/// A vehicle as it is listed at the top of a saved debug log.
	/// </summary>
	public class VehicleIdentity
	{
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public void SetMake(string make) => values[nameof(SetMake)] = make;

		public void SetModel(string model) => values[nameof(SetModel)] = model;

		public void SetYear(string year) => values[nameof(SetYear)] = year;

		public void SetVin(string vin) => values[nameof(SetVin)] = vin;

		public void SetEngine(string engine) => values[nameof(SetEngine)] = engine;

		public void SetProtocol(string protocol) => values[nameof(SetProtocol)] = protocol;

		public override string ToString()
		{
			return string.Join(";", values.Select(value => value.Key.Substring(3) + "=" + value.Value));
		}
	}

	/// <summary>
	/// A licensed add-on as it is listed at the top of a saved debug log.
	/// </summary>
	public class FeatureTag
	{
		private string name;
		private bool active;
		private bool cached;
		private string version;

		public void SetName(string name) => this.name = name;

		public void SetActive(bool active) => this.active = active;

		public void SetCached(bool cached) => this.cached = cached;

		public void SetVersion(string version) => this.version = version;

		public bool IsCached() => cached;

		public override string ToString()
		{
			return string.Join(";", name, active, cached, version);
		}
	}

	/// <summary>
	/// Saves the debug log: the vehicles and add-ons first, one a line, then the debug files of
	/// the log's folder, oldest first.
	/// </summary>
	public static class DebugLogExport
	{
		public static void SaveLog(this DebugLogger logger, string fileName, IEnumerable<VehicleIdentity> vehicles, IEnumerable<FeatureTag> features)
		{
			using (StreamWriter writer = new StreamWriter(fileName, false))
			{
				foreach (VehicleIdentity vehicle in vehicles)
					writer.WriteLine(vehicle);
				foreach (FeatureTag feature in features)
					writer.WriteLine(feature);
				if (!Directory.Exists(logger.DebugDirectory))
					return;
				foreach (FileInfo file in new DirectoryInfo(logger.DebugDirectory).GetFiles("*" + DebugLogger.DebugFileExtension).OrderBy(file => file.LastWriteTimeUtc))
				{
					using (FileStream stream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					using (StreamReader reader = new StreamReader(stream))
						writer.Write(reader.ReadToEnd());
				}
			}
		}
	}
}
