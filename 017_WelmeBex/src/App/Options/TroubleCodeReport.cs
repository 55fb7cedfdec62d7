using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using WelmeBex.OBD2;
using TroubleCodeStatus = Readiness.TroubleCodeStatus;

namespace App.Options
{
	/// <summary>
	/// The trouble codes of one read with the MIL and monitor status of each module and, when the
	/// vehicle reports it, the distance travelled with the MIL on (mode 01 PID 21).
	/// </summary>
	public class TroubleCodeReport
	{
		private const string DistanceElementName = "MilDistance";

		private readonly TroubleCodes codes;
		private readonly MonitorStatus milStatus;
		private readonly PIDResponse milDistance;

		public TroubleCodeReport(TroubleCodes codes, MonitorStatus milStatus, PIDResponse milDistance)
		{
			this.codes = codes;
			this.milStatus = milStatus;
			this.milDistance = milDistance;
		}

		/// <summary>
		/// Reads the codes of the kinds the options name (all kinds without options), the status of
		/// every module and the distance with the MIL on.
		/// </summary>
		public static TroubleCodeReport Read(ScanTool scanTool, TroubleCodeReadOptions options)
		{
			IEnumerable<TroubleCode> read = scanTool.ReadTroubleCodes().Codes;
			if (options != null)
			{
				read = read.Where(code => code.Status == TroubleCodeStatus.Historical ? options.GetReadHistorical() : options.GetReadCurrent());
			}
			return new TroubleCodeReport(new TroubleCodes(read), MonitorStatus.Read(scanTool), scanTool.ReadPID(PID.SAE.DistanceWithMIL).Response);
		}

		public TroubleCode[] GetCodes()
		{
			return codes.Codes;
		}

		public int GetCodeCount()
		{
			return codes.TotalCodes;
		}

		public int GetCurrentCount()
		{
			return codes.StoredCodes;
		}

		public int GetPendingCount()
		{
			return codes.PendingCodes;
		}

		public int GetHistoricalCount()
		{
			return codes.Codes.Count(code => code.Status == TroubleCodeStatus.Historical);
		}

		/// <summary>
		/// The modules' status; null when no module reported one.
		/// </summary>
		public MonitorStatus GetMilStatus()
		{
			return milStatus != null && milStatus.IsAvailable() ? milStatus : null;
		}

		public PIDResponse GetMilDistance()
		{
			return milDistance;
		}

		public void WriteXml(XmlWriter writer, CultureInfo culture)
		{
			codes.ToXml(writer, culture);
			if (milStatus != null)
			{
				milStatus.WriteXml(writer, culture);
			}
			if (milDistance != null)
			{
				writer.WriteStartElement(DistanceElementName);
				milDistance.ToXml(writer, culture);
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Reads what WriteXml wrote below the element.
		/// </summary>
		public static TroubleCodeReport ReadXml(XmlElement element, CultureInfo culture)
		{
			XmlElement distance = element[DistanceElementName];
			return new TroubleCodeReport(TroubleCodes.FromXml(element, culture), MonitorStatus.Load(element, culture),
				distance == null ? null : PIDResponse.FromXml(distance.FirstChild, culture));
		}
	}

	/// <summary>
	/// What a trouble code read asks for: current codes (stored, pending, permanent), historical
	/// codes, and the modules that answered.
	/// </summary>
	public class TroubleCodeReadOptions
	{
		private readonly List<SupportedPIDs> modules;
		private bool readCurrent = true;
		private bool readHistorical;

		public TroubleCodeReadOptions(List<SupportedPIDs> modules)
		{
			this.modules = modules;
		}

		public bool GetReadCurrent()
		{
			return readCurrent;
		}

		public void SetReadCurrent(bool value)
		{
			readCurrent = value;
		}

		public bool GetReadHistorical()
		{
			return readHistorical;
		}

		public void SetReadHistorical(bool value)
		{
			readHistorical = value;
		}

		/// <summary>
		/// Whether the read spans several modules.
		/// </summary>
		public bool GetReadAllModules()
		{
			return modules.Count > 1;
		}
	}
}
