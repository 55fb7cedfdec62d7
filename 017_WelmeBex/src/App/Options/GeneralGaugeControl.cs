using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using WelmeBex.Controls;
using IListItem = WelmeBex.Utilities.LoggableItem;
using PidItem = WelmeBex.Utilities.PIDLoggableItem;
using EditablePid = WelmeBex.OBD2.PID;
using LocalizedCategoryAttribute = WelmeBex.OBD2.Applications.LocalizedCategoryAttribute;
using LocalizedDisplayNameAttribute = WelmeBex.OBD2.Applications.LocalizedDisplayNameAttribute;
using LocalizedDescriptionAttribute = WelmeBex.OBD2.Applications.LocalizedDescriptionAttribute;
using App.Text;

namespace App.Options
{
	/// <summary>
	/// Property-grid view over a power bar, with checked min and max limits and a label.
	/// </summary>
	public class PowerBarProperties : ReadingPropertyView
	{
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
				// Checked against the current maximum, so when moving both limits up, MaxValue has
				// to be set first.
				if (value > MaxValue)
					throw new Exception(Resources.GaugeUtil_MinError);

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
				// Mirrors the MinValue check; lower MinValue first when moving both limits down.
				if (value < MinValue)
					throw new Exception(Resources.GaugeUtil_MaxError);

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

	internal partial class PowerBarControl : PowerBar, IReportExporter, IImageReceiver, IDataConsumer, IDisposable
	{
		private IHostContext m_cHost;
		private IErrorNotifier m_cErrorNotifier;
		private PowerBarProperties m_cProperties;
		private IContainer components;

		public PowerBarControl()
		{
			// Starts with an empty reading so DisplayText and Serialize have a selection before
			// any is loaded.
			m_pDescr = new PidItem((EditablePid)EditablePid.Defaults().Empty);

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void UpdateInfo()
		{
			// The units text comes from the selected reading and the active profile's units, so
			// Consume must run first.
			Units = m_pDescr.GetUnitsText(m_cHost.Settings.GetProfile().GetUnits());
		}

		private void Error(Exception ex)
		{
			m_cErrorNotifier.DisplayError(ex);
		}
		public IReportExporter Clone()
		{
			PowerBarControl gp = new PowerBarControl();

			FormSerializer.CopyState(this, gp);
			gp.Size = this.Size;

			return gp;
		}
		public IListItem Value
		{
			get { return m_pDescr; }
			set 
			{ 
				m_pDescr = value; 
				// Before Consume there is no host, so the units refresh and forced update wait
				// until Consume.
				if (m_cHost != null)
				{
					UpdateInfo(); 
					m_cHost.DataEvents.ForceUpdate();
				}
			}
		}
		private void OcProcessPFrame(object sender, DataFeed.DataChangedArgs e)
		{
			try
			{
				PidItem item = m_pDescr as PidItem;
				if (item != null)
				{
					DataFeed.DataChangedArgs.ChangeInfo change = e.GetChange();
					if (change.GetId().IsSameAs(item.GetId()))
					{
						// Values and units come straight from the change; a later profile change
						// recomputes the units from the selection.
						CurrentValue = change.GetValue();
						Units = change.GetUnits();
					}
				}
			}
			catch (Exception ex)
			{
				Error(ex);
			}
		}
		private void OcProfileChanged(object sender, Changes.SourceChangedArgs e)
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

		public string TypeName { get { return Resources.GaugeUtil_PowerBar; } }
		public string DisplayText
		{
			get { return String.Format((string)StringDecoder.DisplayStringFormat(), TypeName, m_pDescr.ToString()); }
		}

		public void Consume(IHostContext host)
		{
			m_cErrorNotifier = host.ErrorNotifier;
			m_cHost = host;
			// Units are set right away so the bar has units text before the first update arrives.
			UpdateInfo();
			m_cHost.Settings.GetProfile().AddChangedHandler(new EventHandler<Changes.SourceChangedArgs>(OcProfileChanged));
			m_cHost.DataEvents.AddHandler(new EventHandler<DataFeed.DataChangedArgs>(OcProcessPFrame));
		}

		/// <summary>
		/// Assumes Consume was called; both handlers are removed through the host.
		/// </summary>
		public new void Dispose()
		{
			m_cHost.Settings.GetProfile().RemoveChangedHandler(new EventHandler<Changes.SourceChangedArgs>(OcProfileChanged));
			m_cHost.DataEvents.RemoveHandler(new EventHandler<DataFeed.DataChangedArgs>(OcProcessPFrame));
			base.Dispose();
		}

		#region Serialize

		public void Serialize(System.Xml.XmlWriter wsr, CultureInfo ci)
		{
			wsr.WriteStartElement((string)StringDecoder.PidParameterElement());
			IListItem.SaveItem(m_pDescr, wsr, ci);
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
		public void ReadReport(System.Xml.XmlNode node, CultureInfo ci)
		{
			foreach(XmlNode cn in node)
			{
				string name = cn.Name;
				// These setters apply no min/max check, so a saved min above the saved max is
				// loaded as stored.
				if (name == (string)StringDecoder.MinimumElement())
					this.MinValue = double.Parse(cn.InnerText, ci);
				else if (name == (string)StringDecoder.MaximumElement())
					this.MaxValue = double.Parse(cn.InnerText, ci);
				else if (name == (string)StringDecoder.DisplayNameElement())
					this.LabelText = cn.InnerText;
			}
			// An element from the older format takes priority over the current reading element.
			if (node[(string)StringDecoder.DecodeText111()] != null)
			{	// For legacy compatibility
				Value = new PidItem(EditablePid.Deserialize(node[(string)StringDecoder.DecodeText111()], ci));
			}
			else
			{
				Value = IListItem.LoadItem(node[(string)StringDecoder.PidParameterElement()], ci);
			}
			// A missing or unreadable reading falls back to the empty reading, so Value is never
			// left null.
			if (Value == null)
			{
				Value = new PidItem((EditablePid)EditablePid.Defaults().Empty);
			}
		}

		#endregion

		#region Setup

		public Control ControlSurface { get { return this; } }
		public LayoutPropertyBase PropertyView
		{
			get
			{
				if (m_cProperties == null)
					m_cProperties = new PowerBarProperties(this);
				return m_cProperties;
			}
		}

		public void Receive(WelmeBex.OBD2.Applications.ColorTheme package)
		{
			ImageHelper.Apply(this, package.Background);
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
