using System.Globalization;
using System.Xml;

namespace App.Options
{
	/// <summary>
	/// When the scan settings are saved.
	/// </summary>
	public enum SaveModes
	{
		Always,
		Never
	}

	/// <summary>
	/// The size of the scan views.
	/// </summary>
	public enum UISizes
	{
		Normal,
		Large
	}

	/// <summary>
	/// The kind of a paired adapter.
	/// </summary>
	public enum DeviceKind
	{
		None
	}

	/// <summary>
	/// The adapter last paired: its name, address and kind.
	/// </summary>
	public class PairedDevice
	{
		private readonly string name;
		private readonly string address;
		private readonly DeviceKind kind;

		public PairedDevice(string name, string address, DeviceKind kind)
		{
			this.name = name;
			this.address = address;
			this.kind = kind;
		}

		public string GetAddress()
		{
			return address;
		}
	}

	/// <summary>
	/// The sections of ScanSettings that this program keeps but whose values nothing reads: each
	/// is carried through the preferences file as an element with no content of its own.
	/// </summary>
	public class ScanSection
	{
		public void WriteXml(XmlWriter writer, CultureInfo culture)
		{
		}
	}

	public class LanguageSettings : ScanSection
	{
		public static LanguageSettings CreateDefault()
		{
			return new LanguageSettings();
		}

		public static LanguageSettings ReadXml(XmlNode node, CultureInfo culture)
		{
			return new LanguageSettings();
		}
	}

	public class UnitSettings : ScanSection
	{
		public static UnitSettings CreateDefault()
		{
			return new UnitSettings();
		}

		public static UnitSettings ReadXml(XmlNode node, CultureInfo culture)
		{
			return new UnitSettings();
		}
	}

	public class TelemetrySettings : ScanSection
	{
		public static TelemetrySettings CreateDefault()
		{
			return new TelemetrySettings();
		}

		public static TelemetrySettings ReadXml(XmlNode node, CultureInfo culture)
		{
			return new TelemetrySettings();
		}
	}

	public class ResolutionSettings : ScanSection
	{
		public static ResolutionSettings CreateDefault()
		{
			return new ResolutionSettings();
		}

		public static ResolutionSettings ReadXml(XmlNode node, CultureInfo culture)
		{
			return new ResolutionSettings();
		}
	}

	public class ShutdownHandlingAfterBackgrounding : ScanSection
	{
		public static ShutdownHandlingAfterBackgrounding ReadXml(XmlNode node, CultureInfo culture)
		{
			return new ShutdownHandlingAfterBackgrounding();
		}
	}
}
