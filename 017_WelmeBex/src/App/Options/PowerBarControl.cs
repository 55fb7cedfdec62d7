/*
 * Puts a power-bar gauge on the dashboard that tracks one selected reading. PowerBarControl keeps
 * the selection. Once Consume hands it a host, it listens for unit-system changes and new PID
 * responses, and matching responses set the bar's value and units. PowerBarProperties is the
 * editing view over the same control and rejects a minimum above the maximum. WriteSettings and
 * ReadSettings save and restore the selection, range and label as XML child elements. Dispose
 * removes the two handlers that Consume added, so Consume has to come before Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using WelmeBex.Controls;
using WelmeBex.Utilities;
using WelmeBex.OBD2;
using LocalizedCategoryAttribute = WelmeBex.OBD2.Applications.LocalizedCategoryAttribute;
using LocalizedDisplayNameAttribute = WelmeBex.OBD2.Applications.LocalizedDisplayNameAttribute;
using LocalizedDescriptionAttribute = WelmeBex.OBD2.Applications.LocalizedDescriptionAttribute;
using App.Text;
using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;

namespace App.Options
{
	public class PowerBarProperties : ReadingPropertyView
	{
		/// <summary>
		/// The control being edited. Every property here reads and writes it directly and keeps no
		/// copy of its own.
		/// </summary>
		private PowerBarControl m_gauge;
		
		internal PowerBarProperties(PowerBarControl cControl) : base(cControl)
		{
			m_gauge = cControl;
		}

		#region Browsable Properties
		[LocalizedDisplayName("DisplayName_Min"), LocalizedDescription("Description_Min"),
		LocalizedCategory("Category_Data")]
		public double MinValue
		{
			get { return m_gauge.MinValue; }
			set 
			{
				// Equal bounds pass, and only a strictly larger minimum is rejected. Example: with
				// MaxValue 8000, setting 9000 throws and 8000 is accepted.
				if (value > MaxValue)
					throw new Exception(ResourcesCustomDashboard.Error_MinMustBeLessThanMax);

				m_gauge.MinValue = value;
			}
		}
		[LocalizedDisplayName("DisplayName_Max"), LocalizedDescription("Description_Max"),
		LocalizedCategory("Category_Data")]
		public double MaxValue
		{
			get { return m_gauge.MaxValue; }
			set
			{
				// Mirrors the minimum check: with MinValue 500, setting 400 throws and 500 is
				// accepted.
				if (value < MinValue)
					throw new Exception(ResourcesCustomDashboard.Error_MaxMustBeGreaterThanMin);

				m_gauge.MaxValue = value;
			}
		}
		[LocalizedDisplayName("DisplayName_DisplayName"), LocalizedDescription("Description_DisplayName"),
		LocalizedCategory("Category_Appearance")]
		public string LabelText
		{
			get { return m_gauge.LabelText; }
			set { m_gauge.LabelText = value; }
		}
		#endregion
	}

	internal partial class PowerBarControl : PowerBar, IDashboardItem, IImageReceiver, IDataConsumer, IDisposable
	{
		private IHostContext m_cHost;
		private IErrorNotifier m_cErrorNotifier;
		private PowerBarProperties m_cProperties;
		/// <summary>
		/// The selected reading. It starts as engine RPM, and ReadSettings never leaves it null.
		/// </summary>
		private LoggableItem m_pDescr;
		private IContainer components;

		public PowerBarControl()
		{
			// Starts with the default reading so Description and WriteSettings have a selection before
			// any is loaded.
			m_pDescr = new PIDLoggableItem(PID.SAE.EngineRPM);

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void UpdateInfo()
		{
			// The units text comes from the selected reading and the adapter's unit system, so
			// Consume must run first.
			Units = m_pDescr.GetUnitsName(m_cHost.ScanTool.UnitSystem);
		}

		private void Error(Exception ex)
		{
			m_cErrorNotifier.DisplayError(ex);
		}
		/// <summary>
		/// The copy is a new control with no host, so it neither listens nor updates until Consume
		/// is called on it.
		/// </summary>
		public IDashboardItem Clone()
		{
			PowerBarControl gp = new PowerBarControl();

			FormSerializer.CopyState(this, gp);
			gp.Size = this.Size;

			return gp;
		}
		public LoggableItem Value
		{
			get { return m_pDescr; }
			set 
			{ 
				m_pDescr = value; 
				// Before Consume there is no host, so the selection is only stored; Consume later
				// calls UpdateInfo itself.
				if (m_cHost != null)
				{
					UpdateInfo(); 
					// Asks the PID monitor to refresh its monitored set after the selection
					// changes.
					m_cHost.PidMonitor.RefreshMonitoredPids();
				}
			}
		}
		private void OcProcessPFrame(object sender, WelmeBex.Utilities.PIDResponseEventArgs e)
		{
			try
			{
				// Only PID-based selections are matched; any other LoggableItem kind leaves the
				// bar untouched.
				PIDLoggableItem item = m_pDescr as PIDLoggableItem;
				if (item != null)
				{
					WelmeBex.OBD2.GenericPIDResponse change = e.PIDResponse;
					// Every response from the monitor arrives here, so only the one for the
					// selected PID is applied.
					if (item.PID.Equals(change.PID))
					{
						// Values and units come straight from the response; a later unit system
						// change recomputes the units from the selection.
						CurrentValue = change.GetResolvedValue();
						Units = change.Unit;
					}
				}
			}
			catch (Exception ex)
			{
				// Errors go to the host's notifier instead of being thrown back into the monitor's
				// event.
				Error(ex);
			}
		}
		private void OcProfileChanged(object sender, WelmeBex.OBD2.UnitSystemChangedEventArgs e)
		{
			try
			{
				UpdateInfo();
			}
			catch (Exception ex)
			{
				Error(ex);
			}
		}

		public string Title { get { return ResourcesCustomDashboard.ItemName_PowerBar; } }
		public string Description
		{
			// Combines the item name and the selected reading through a format string from
			// StringDecoder.
			get { return String.Format((string)StringDecoder.DisplayStringFormat(), Title, m_pDescr.ToString()); }
		}

		/// <summary>
		/// Stores the notifier and host, sets the units once for the current selection, then
		/// subscribes. The handlers rely on m_cHost and m_cErrorNotifier already being set.
		/// </summary>
		public void Consume(IHostContext host)
		{
			m_cErrorNotifier = host.ErrorNotifier;
			m_cHost = host;
			UpdateInfo();
			m_cHost.ScanTool.UnitSystemChanged += new EventHandler<WelmeBex.OBD2.UnitSystemChangedEventArgs>(OcProfileChanged);
			m_cHost.PidMonitor.NewPIDResponseArrived += new EventHandler<WelmeBex.Utilities.PIDResponseEventArgs>(OcProcessPFrame);
		}

		public new void Dispose()
		{
			// A new delegate over the same method and target compares equal, so this removes the
			// handler added in Consume.
			m_cHost.ScanTool.UnitSystemChanged -= new EventHandler<WelmeBex.OBD2.UnitSystemChangedEventArgs>(OcProfileChanged);
			m_cHost.PidMonitor.NewPIDResponseArrived -= new EventHandler<WelmeBex.Utilities.PIDResponseEventArgs>(OcProcessPFrame);
			base.Dispose();
		}

		#region Serialize

		public void WriteSettings(System.Xml.XmlWriter wsr, CultureInfo ci)
		{
			// The reading is written first as a nested element, then minimum, maximum and display
			// name, each number formatted with the given culture.
			wsr.WriteStartElement((string)StringDecoder.PidParameterElement());
			LoggableItem.SaveItem(m_pDescr, wsr, ci);
			wsr.WriteEndElement();

			wsr.WriteStartElement((string)StringDecoder.MinimumElement()); 
			wsr.WriteString(this.MinValue.ToString(ci)); 
			wsr.WriteEndElement();

			wsr.WriteStartElement((string)StringDecoder.MaximumElement()); 
			wsr.WriteString(this.MaxValue.ToString(ci));	
			wsr.WriteEndElement();

			wsr.WriteStartElement((string)StringDecoder.DisplayNameElement());
			wsr.WriteString(base.LabelText); 
			wsr.WriteEndElement();			
		}
		public void ReadSettings(System.Xml.XmlNode node, CultureInfo ci)
		{
			foreach(XmlNode cn in node)
			{
				string name = cn.Name;
				// Min and max are set straight on the control, so the min-not-above-max check in
				// PowerBarProperties does not apply while loading.
				if (name == (string)StringDecoder.MinimumElement())
					this.MinValue = double.Parse(cn.InnerText, ci);
				else if (name == (string)StringDecoder.MaximumElement())
					this.MaxValue = double.Parse(cn.InnerText, ci);
				else if (name == (string)StringDecoder.DisplayNameElement())
					this.LabelText = cn.InnerText;
			}
			// The legacy element, when present, takes precedence over the current reading element
			// and is read as a bare PID.
			if (node[(string)StringDecoder.DecodeText111()] != null)
			{	// For legacy compatibility
				Value = new PIDLoggableItem(PID.FromXml(node[(string)StringDecoder.DecodeText111()], ci));
			}
			else
			{
				Value = LoggableItem.LoadItem(node[(string)StringDecoder.PidParameterElement()], ci);
			}
			// A missing or unreadable reading falls back to the default reading, so Value is never
			// left null.
			if (Value == null)
			{
				Value = new PIDLoggableItem(PID.SAE.EngineRPM);
			}
		}

		#endregion

		#region Setup

		public Control OwnerControl { get { return this; } }
		public LayoutPropertyBase View
		{
			get
			{
				// Built on first use and reused, so the property grid always edits through the
				// same view.
				if (m_cProperties == null)
					m_cProperties = new PowerBarProperties(this);
				return m_cProperties;
			}
		}

		public void Receive(WelmeBex.OBD2.Applications.ColorTheme package)
		{
			// Only the theme's power-bar part is applied.
			WelmeBex.OBD2.Applications.Themer.SetPowerBarTheme(this, package.PowerBarTheme);
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = (string)StringDecoder.PowerBarControlName();
			this.Size = new Size(86, 202);
			this.ResumeLayout(false);
		}
	}
}
