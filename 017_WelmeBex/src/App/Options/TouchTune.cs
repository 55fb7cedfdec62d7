/*
 * Shows the latest value of one selected PID as label text on the dashboard. NumericValueEditor
 * subscribes to the host's PID monitor in Consume and filters responses for its selection. It sets
 * its text through the UI-thread runner, either as the whole response or as the rounded number
 * alone. NumericEditorPropertyView edits the label's font, alignment and colour, plus the
 * value-only flag and decimal count. WriteSettings and ReadSettings extend the label's own XML
 * with the reading, flag and decimals. Dispose removes the handler Consume added, so Consume must
 * come first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;
using WelmeBex.Controls;
using WelmeBex.Utilities;
using LocalizedCategoryAttribute = WelmeBex.OBD2.Applications.LocalizedCategoryAttribute;
using LocalizedDisplayNameAttribute = WelmeBex.OBD2.Applications.LocalizedDisplayNameAttribute;
using LocalizedDescriptionAttribute = WelmeBex.OBD2.Applications.LocalizedDescriptionAttribute;
using App.Text;
using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;

namespace App.Options
{
	public class NumericEditorPropertyView : ReadingPropertyView
	{
		/// <summary>
		/// The editor being shown; all values are held by it.
		/// </summary>
		private NumericValueEditor m_cControl;

		internal NumericEditorPropertyView(NumericValueEditor cControl) : base(cControl)
		{
			m_cControl = cControl;
		}

		#region Browsable Properties
		[LocalizedDisplayName("DisplayName_Font"), LocalizedDescription("Description_Font"),
		LocalizedCategory("Category_Appearance")]
		public Font TitleFont
		{
			get { return m_cControl.Font; }
			set 
			{ 
				m_cControl.Font = value;
				m_cControl.Invalidate();
			}
		}
		[LocalizedCategory("Category_Appearance"),
		LocalizedDisplayName("DisplayName_TextAlign"), LocalizedDescription("Description_TextAlign")]
		public ContentAlignment TextAlignment
		{
			// The cast reaches the label's ContentAlignment TextAlign, which the editor hides
			// behind its own bool TextAlign.
			get { return ((LabelControl)m_cControl).TextAlign; }
			set { ((LabelControl)m_cControl).TextAlign = value;	}
		}
		[LocalizedDisplayName("DisplayName_TextColor"), LocalizedDescription("Description_TextColor"),
		LocalizedCategory("Category_Appearance")]
		public Color TextColor
		{
			get { return m_cControl.ForeColor; }
			set { m_cControl.ForeColor = value; m_cControl.Invalidate(); }
		}
		[LocalizedDisplayName("DisplayName_DisplayValueOnly"), LocalizedDescription("Description_DisplayValueOnly"),
		LocalizedCategory("Category_Appearance")]
		public bool ShowValueOnlyFlag
		{
			// Here the editor's bool TextAlign is used, which holds the value-only flag that
			// PIDFrameReceived checks.
			get { return m_cControl.TextAlign; }
			set { m_cControl.TextAlign = value; }
		}
		[LocalizedDisplayName("DisplayName_NumberOfDecimalsDisplay"), LocalizedDescription("Description_NumberOfDecimalsDisplay"),
		LocalizedCategory("Category_Data")]
		public int DecimalPlacesDisplay 
		{
			// TypeName on the editor holds the decimal count used when rounding.
			get { return m_cControl.TypeName; }
			set 
			{ 
				// Zero is accepted and rounds to whole numbers; only negatives throw.
				if (value < 0)
					throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterOrEqualToZero);

				m_cControl.TypeName = value; 
			}
		}
		#endregion
	}

	internal partial class NumericValueEditor : LabelControl, IDashboardItem, IImageReceiver, IDataConsumer, IDisposable
	{
		private IHostContext		m_cHost;
		private IErrorNotifier		m_cErrorNotifier;

		private bool				m_bDisplayValueOnly;
		private int					m_iNumDecimals;
		/// <summary>
		/// Starts as engine RPM; ReadSettings replaces it only when a reading element is present.
		/// </summary>
		private LoggableItem			m_wPrm = new PIDLoggableItem(WelmeBex.OBD2.PID.SAE.EngineRPM);
		private LayoutPropertyBase	m_cProperties;
		private IContainer			components;

		public new bool TextAlign
		{
			get { return m_bDisplayValueOnly; }
			set { m_bDisplayValueOnly = value; }
		}
		public new int TypeName
		{
			get { return m_iNumDecimals; }
			set { m_iNumDecimals = value; }
		}

		private void PIDFrameReceived(object sender, WelmeBex.Utilities.PIDResponseEventArgs e)
		{
			try
			{
				// Runs for every response, but only one for the selected PID passes; non-PID
				// selections never match.
				if (m_wPrm is PIDLoggableItem && ((PIDLoggableItem)m_wPrm).PID.Equals(e.PIDResponse.PID))
				{
					// The update is handed to RunOnUiThread with its own try/catch, since the
					// action may run after the outer try has finished.
					Marshalling.TaskRunner.RunOnUiThread(new Action(() =>
					{
						try
						{
							// Value-only rounds to the chosen decimals, e.g. 1234.567 with 1 gives
							// 1234.6. Math.Round rounds halves to even by default, so 2.5 with 0
							// gives 2. Otherwise the response's own string is shown.
							if (m_bDisplayValueOnly)
								SetText(Math.Round(e.PIDResponse.GetResolvedValue(), m_iNumDecimals).ToString());
							else
								SetText(e.PIDResponse.ToString());
						}
						catch (Exception ex)
						{
							Error(ex);
						}
					}));
				}
			}
			catch (Exception ex)
			{
				Error(ex);
			}
		}

		public IDashboardItem Clone()
		{
			// The copy has no host and shows nothing live until Consume is called on it.
			NumericValueEditor tune = new NumericValueEditor();

			FormSerializer.CopyState(this, tune);
			tune.Size = this.Size;

			return tune;
		}

		private void Error(Exception ex)
		{
			m_cErrorNotifier.DisplayError(ex);
		}

		public override string Title { get { return ResourcesCustomDashboard.GaugeUtil_TouchTune; } }
		public override string Description 
		{ 
			get 
			{ 
				// The cast reads the label's Title, not the hidden decimal count.
				return String.Format((string)StringDecoder.DisplayStringFormat(), 
										((LabelControl)this).Title, m_wPrm.ToString());
			}
		}

		public override LoggableItem Value 
		{
			get { return m_wPrm; }
			set 
			{	
				m_wPrm = value; 
				// At design time the label shows the reading's name; at run time it is cleared
				// until the first matching response.
				if (EditableControl.DesignTime)
					SetText(m_wPrm.ToString());
				else
					SetText(String.Empty);
				// Only after Consume is there a monitor to refresh; Consume itself does not
				// refresh it.
				if (m_cHost != null)
					m_cHost.PidMonitor.RefreshMonitoredPids();
			}
		}

		public override void Consume(IHostContext host)
		{
			m_cErrorNotifier = host.ErrorNotifier;
			m_cHost = host;
			// The handler needs m_cErrorNotifier and m_cHost, so both are set before subscribing.
			m_cHost.PidMonitor.NewPIDResponseArrived += new EventHandler<WelmeBex.Utilities.PIDResponseEventArgs>(PIDFrameReceived);
		}

		public new void Dispose()
		{
			// An equal delegate over the same method and target removes the handler added in
			// Consume.
			m_cHost.PidMonitor.NewPIDResponseArrived -= new EventHandler<WelmeBex.Utilities.PIDResponseEventArgs>(PIDFrameReceived);
			base.Dispose();
		}

		#region Serialize

		public override void WriteSettings(XmlWriter wsr, CultureInfo ci)
		{
			// The label's own settings go first; ReadSettings reads them back through its own base
			// call.
			base.WriteSettings(wsr, ci);

			wsr.WriteStartElement((string)StringDecoder.PidParameterElement());
			LoggableItem.SaveItem(m_wPrm, wsr, ci);
			wsr.WriteEndElement();

			wsr.WriteStartElement((string)StringDecoder.DisplayValueOnlyElement());
			// A bool writes as True or False, which bool.Parse in ReadSettings accepts.
			wsr.WriteString(m_bDisplayValueOnly.ToString(ci)); 
			wsr.WriteEndElement();

			wsr.WriteStartElement((string)StringDecoder.DecimalsDisplayElement());
			wsr.WriteString(m_iNumDecimals.ToString(ci)); 
			wsr.WriteEndElement();
		}

		/// <summary>
		/// Reads back what WriteSettings wrote: the label's own settings, then the reading, the
		/// display-value-only flag and the decimals.
		/// </summary>
		public override void ReadSettings(XmlNode node, CultureInfo ci)
		{
			base.ReadSettings(node, ci);
			foreach (XmlNode cn in node)
			{
				if (cn.Name == (string)StringDecoder.DisplayValueOnlyElement())
					m_bDisplayValueOnly = bool.Parse(cn.InnerText);
				else if (cn.Name == (string)StringDecoder.DecimalsDisplayElement())
					m_iNumDecimals = int.Parse(cn.InnerText, ci);
			}
			// Without a reading element, the current selection is kept.
			if (node[(string)StringDecoder.PidParameterElement()] != null)
				Value = LoggableItem.LoadItem(node[(string)StringDecoder.PidParameterElement()], ci);
		}

		#endregion

		public override LayoutPropertyBase View
		{
			get
			{
				// Created on first use and reused afterwards.
				if (m_cProperties == null)
					m_cProperties = new NumericEditorPropertyView(this);
				return m_cProperties;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
		}
	}
}
