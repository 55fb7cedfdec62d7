using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using WelmeBex.OBD2;
using WelmeBex.Resources.General;

namespace App.Options
{
	/// <summary>
	/// A text report: a title and its lines, written with or without line numbers.
	/// </summary>
	public class ReadinessReport
	{
		private readonly string title;
		private readonly List<LineWithLineNumber> lines = new List<LineWithLineNumber>();
		private int indent;

		public ReadinessReport(string title)
		{
			this.title = title;
		}

		public void Add(LineWithLineNumber line)
		{
			lines.Add(line);
		}

		public void AddRange(IEnumerable<LineWithLineNumber> lines)
		{
			this.lines.AddRange(lines);
		}

		/// <summary>
		/// The number of blanks each line is indented by.
		/// </summary>
		public void SetLayout(int indent)
		{
			this.indent = indent;
		}

		/// <summary>
		/// The title (when there is one) underlined, then the lines, numbered from 1 when asked.
		/// </summary>
		public string ToStr(bool withLineNumbers)
		{
			StringBuilder text = new StringBuilder();
			if (!string.IsNullOrEmpty(title))
			{
				text.AppendLine(title);
				text.AppendLine(new string('=', title.Length));
			}
			int number = 1;
			foreach (LineWithLineNumber line in lines)
			{
				if (withLineNumbers)
				{
					text.Append(string.Format(CultureInfo.InvariantCulture, "{0,4}: ", number++));
				}
				text.Append(' ', indent);
				text.AppendLine(line.Text);
			}
			return text.ToString();
		}
	}

	/// <summary>
	/// One line of a text report; without text it is a blank line.
	/// </summary>
	public class LineWithLineNumber
	{
		public LineWithLineNumber()
			: this(string.Empty)
		{
		}

		public LineWithLineNumber(string text)
		{
			Text = text ?? string.Empty;
		}

		public string Text { get; private set; }
	}

	/// <summary>
	/// The lines of the readiness and vehicle information reports.
	/// </summary>
	internal static class ReportBuilder
	{
		/// <summary>
		/// Each module's monitors (name, continuous, available, complete), the MIL, the stored
		/// codes and the verdict against the standard.
		/// </summary>
		internal static IEnumerable<LineWithLineNumber> BuildMonitorStatus(MonitorStatus status, ReadinessStandard standard)
		{
			List<LineWithLineNumber> lines = new List<LineWithLineNumber>();
			int index = 0;
			foreach (ModuleReadiness module in status)
			{
				lines.Add(new LineWithLineNumber(module.GetTitle(index++)));
				foreach (WelmeBex.OBD2.Metadata.TestStatus test in module.GetMonitors().GetTests())
				{
					MonitorStatusView view = new MonitorStatusView(test);
					lines.Add(new LineWithLineNumber(string.Format(CultureInfo.CurrentCulture, "  {0}: {1}, {2}", view.Name, view.Continuous, view.Status)));
				}
			}
			lines.Add(new LineWithLineNumber());
			lines.Add(new LineWithLineNumber(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", Strings.MILText, status.IsMilOn() ? Strings.OnText : Strings.OffText)));
			lines.Add(new LineWithLineNumber(string.Format(Strings.NumberOfTroubleCodesText, status.GetTroubleCodeCount())));
			if (standard != null)
			{
				ReadinessResult result;
				lines.Add(new LineWithLineNumber(standard.Name));
				lines.Add(new LineWithLineNumber(status.TryEvaluate(standard, out result) ? Strings.ReadinessVehicleReady : Strings.ReadinessVehicleNotReady));
				lines.AddRange(BuildDetails(result));
			}
			return lines;
		}

		/// <summary>
		/// Why the vehicle is not ready: one line a reason.
		/// </summary>
		internal static IEnumerable<LineWithLineNumber> BuildDetails(ReadinessResult result)
		{
			return result.Reasons.Select(reason => new LineWithLineNumber(reason));
		}

		/// <summary>
		/// The mode 09 vehicle information: VIN, calibration IDs and verification numbers with
		/// their ECU, ECU names, then the in-use performance tracking counters.
		/// </summary>
		internal static IEnumerable<LineWithLineNumber> Build(Service09Results report, UnitSystem units)
		{
			List<LineWithLineNumber> lines = new List<LineWithLineNumber>();
			VehicleInformation information = report.VehicleInformation;
			lines.Add(new LineWithLineNumber(string.Format(CultureInfo.CurrentCulture, "{0}: {1}", Strings.VehicleIdentificationNumberText, information.VehicleIdentificationNumber)));
			AddValues(lines, Strings.CalibrationIDText, information.CalibrationIds);
			AddValues(lines, Strings.CalibrationVerificationNumberText, information.CalibrationVerificationNumbers);
			AddValues(lines, Strings.ECUText, information.ECUNames);
			if (report.TrackingCounters.Count > 0)
			{
				lines.Add(new LineWithLineNumber());
				lines.Add(new LineWithLineNumber(Strings.InPerformanceTrackingText));
				foreach (InPerformanceTrackingCounter counter in report.TrackingCounters)
				{
					lines.Add(new LineWithLineNumber(string.Format(CultureInfo.CurrentCulture, "  {0} {1}: {2}", counter.ECU, counter.Name, counter.Value)));
				}
			}
			return lines;
		}

		private static void AddValues(List<LineWithLineNumber> lines, string caption, IEnumerable<ECUValueString> values)
		{
			foreach (ECUValueString value in values)
			{
				lines.Add(new LineWithLineNumber(string.Format(CultureInfo.CurrentCulture, "{0} ({1}): {2}", caption, value.ECU, value.Value)));
			}
		}
	}
}
