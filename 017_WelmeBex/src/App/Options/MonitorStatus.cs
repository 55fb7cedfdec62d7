using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using WelmeBex.OBD2;
using WelmeBex.Resources.General;

namespace App.Options
{
	/// <summary>
	/// The readiness of the emission monitors as each module (ECU) reported it in mode 01 PID 01.
	/// The MIL is on when any module has it on, the stored codes add up, and the vehicle is ready
	/// under a standard only when every module is.
	/// </summary>
	public class MonitorStatus : IEnumerable<ModuleReadiness>
	{
		private const string ModuleElementName = "Module";
		private const string EcuAttributeName = "ECU";

		private readonly List<ModuleReadiness> modules;

		public MonitorStatus(IEnumerable<ModuleReadiness> modules)
		{
			this.modules = modules.ToList();
		}

		/// <summary>
		/// Reads PID 01 from every module that answers; a module whose reply is shorter than the
		/// four status bytes is left out.
		/// </summary>
		public static MonitorStatus Read(ScanTool scanTool)
		{
			List<ModuleReadiness> modules = new List<ModuleReadiness>();
			foreach (PIDResponse response in scanTool.ReadPID(PID.SAE.MonitorStatus))
			{
				if (response.Data != null && response.Data.Length >= 4)
				{
					modules.Add(new ModuleReadiness(response.ECU, new MonitorStatusInfo(response.Data)));
				}
			}
			return new MonitorStatus(modules);
		}

		public bool IsAvailable()
		{
			return modules.Count > 0;
		}

		public bool IsMilOn()
		{
			return modules.Any(module => module.Status.MILOn);
		}

		public int GetTroubleCodeCount()
		{
			return modules.Sum(module => module.Status.NumberOfTroubleCodes);
		}

		public bool IsCompressionIgnition
		{
			get { return modules.Any(module => module.Status.IsCompressionIgnition); }
		}

		public bool IsVehicleReady(ReadinessStandard standard)
		{
			ReadinessResult result;
			return TryEvaluate(standard, out result);
		}

		/// <summary>
		/// Judges each module against the standard; the result holds the reasons of every module
		/// that is not ready, each prefixed with its module.
		/// </summary>
		public bool TryEvaluate(ReadinessStandard standard, out ReadinessResult result)
		{
			List<string> reasons = new List<string>();
			foreach (ModuleReadiness module in modules)
			{
				List<string> moduleReasons;
				if (!module.Status.IsReady(standard, out moduleReasons))
				{
					reasons.AddRange(moduleReasons.Select(reason => string.Format(CultureInfo.CurrentCulture, "{0}: {1}", module.Ecu, reason)));
				}
			}
			result = new ReadinessResult(standard, reasons);
			return reasons.Count == 0;
		}

		public void WriteXml(XmlWriter writer, CultureInfo culture)
		{
			foreach (ModuleReadiness module in modules)
			{
				writer.WriteStartElement(ModuleElementName);
				writer.WriteAttributeString(EcuAttributeName, module.Ecu);
				module.Status.ToXml(writer, culture);
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Reads what WriteXml wrote under the element; modules without a status are skipped.
		/// </summary>
		public static MonitorStatus Load(XmlNode node, CultureInfo culture)
		{
			List<ModuleReadiness> modules = new List<ModuleReadiness>();
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.Name != ModuleElementName)
				{
					continue;
				}
				MonitorStatusInfo status = MonitorStatusInfo.FromXml(child, culture);
				if (status != null)
				{
					XmlAttribute ecu = child.Attributes[EcuAttributeName];
					modules.Add(new ModuleReadiness(ecu == null ? string.Empty : ecu.Value, status));
				}
			}
			return new MonitorStatus(modules);
		}

		public IEnumerator<ModuleReadiness> GetEnumerator()
		{
			return modules.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>
	/// The PID 01 status of one module.
	/// </summary>
	public class ModuleReadiness
	{
		public ModuleReadiness(string ecu, MonitorStatusInfo status)
		{
			Ecu = ecu ?? string.Empty;
			Status = status;
		}

		public string Ecu { get; private set; }

		public MonitorStatusInfo Status { get; private set; }

		/// <summary>
		/// The heading of the module's rows: its number (from 1) and its address.
		/// </summary>
		public string GetTitle(int index)
		{
			return string.Format(CultureInfo.CurrentCulture, "{0} {1} ({2})", Strings.ECUText, index + 1, Ecu);
		}

		public WelmeBex.OBD2.Metadata.MonitorStatus GetMonitors()
		{
			return Status.MonitorStatus;
		}
	}

	/// <summary>
	/// The verdict of a readiness check: the standard it was judged against and why the vehicle
	/// is not ready (no reasons: ready).
	/// </summary>
	public class ReadinessResult
	{
		public ReadinessResult(ReadinessStandard standard, List<string> reasons)
		{
			Standard = standard;
			Reasons = reasons;
		}

		public ReadinessStandard Standard { get; private set; }

		public List<string> Reasons { get; private set; }

		public bool IsAvailable()
		{
			return Reasons.Count > 0;
		}
	}
}
