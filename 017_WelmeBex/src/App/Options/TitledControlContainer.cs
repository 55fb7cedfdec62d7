/*
 * Places a TripMeterPanel inside an editable dashboard container and forwards fonts, host binding
 * and themes to it. Both the container's Font and its TitleFont live on the panel. As a result,
 * TitledControlProperties, the settings XML and theme updates all reach the panel through the
 * container. The container carries no reading: Value is always null, and only the two fonts are
 * saved and restored.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using WelmeBex.Controls;
using WelmeBex.Utilities;
using LocalizedCategoryAttribute = WelmeBex.OBD2.Applications.LocalizedCategoryAttribute;
using LocalizedDisplayNameAttribute = WelmeBex.OBD2.Applications.LocalizedDisplayNameAttribute;
using LocalizedDescriptionAttribute = WelmeBex.OBD2.Applications.LocalizedDescriptionAttribute;
using App.Text;
using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;

namespace App.Options
{
	public class TitledControlProperties : LayoutPropertyBase
	{
		/// <summary>
		/// Only font properties are offered; this view derives from LayoutPropertyBase rather than
		/// ReadingPropertyView.
		/// </summary>
		private TitledControlContainer m_cControl;

		internal TitledControlProperties(TitledControlContainer cControl) : base(cControl)
		{
			m_cControl = cControl;
		}

		#region Browsable properties

		[LocalizedDisplayName("DisplayName_Font"), LocalizedDescription("Description_Font"),
		LocalizedCategory("Category_Appearance")]
		public Font Font
		{
			get { return m_cControl.Font; }
			set 
			{ 
				m_cControl.Font = value;
				m_cControl.Invalidate();
			}
		}
		[LocalizedDisplayName("DisplayName_TitleFont"), LocalizedDescription("Description_Font"),
		LocalizedCategory("Category_Appearance")]
		public Font TitleFont
		{
			get { return m_cControl.TitleFont; }
			set 
			{ 
				m_cControl.TitleFont = value;
				m_cControl.Invalidate();
			}
		}

		#endregion
	}

	internal class TitledControlContainer : EditableControlContainer, IImageReceiver, IDashboardItem, IDataConsumer, IDisposable
	{
		private IHostContext		m_cHost;
		private TitledControlProperties	m_cccp;
		private IContainer components = null;
		/// <summary>
		/// The panel that shows the content. It is created with the container and added to it in
		/// the constructor.
		/// </summary>
		private TripMeterPanel	fText = new TripMeterPanel();

		public TitledControlContainer()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Both the container and its panel get a transparent background, so neither fills its
			// area with an opaque colour.
			this.BackColor = Color.Transparent;
			fText.BackColor = Color.Transparent;

			this.AddControl(fText);
		}

		/// <summary>
		/// Reads and writes of the container's Font are redirected to the panel's font.
		/// </summary>
		public override Font Font
		{
			get { return fText.Font; }
			set { fText.Font = value; }
		}
		public Font TitleFont 
		{ 
			get { return fText.TripTitleFont; } 
			set { fText.TripTitleFont = value; } 
		}

		public IDashboardItem Clone()
		{
			// The copy gets its own panel from the constructor and is not bound to a host until
			// Consume is called on it.
			TitledControlContainer ind = new TitledControlContainer();
			
			FormSerializer.CopyState(this, ind);
			ind.Size = this.Size;

			return ind;
		}

		public string Title { get { return ResourcesCustomDashboard.IndividualControl_Text; } }
		/// <summary>
		/// Description repeats Title because there is no reading to name.
		/// </summary>
		public string Description { get { return Title; } }

		/// <summary>
		/// Always reports no reading and ignores assignment; the panel has no reading of its own.
		/// </summary>
		public virtual LoggableItem Value 
		{
			get { return null; }
			set { }
		}

		public void Consume(IHostContext host)
		{
			m_cHost = host;
			// The panel is bound to the same host that the container received.
			fText.Bind(host);
		}

		public Control OwnerControl { get { return this; } }

		/// <summary>
		/// Consume subscribed nothing on the container itself, so this only disposes the container.
		/// </summary>
		public new void Dispose()
		{
			base.Dispose();
		}

		#region Composite serialization

		/// <summary>
		/// Only the two fonts are saved; ReadSettings reads back the same two elements.
		/// </summary>
		public void WriteSettings(XmlWriter wsr, CultureInfo ci)
		{
			wsr.WriteStartElement((string)StringDecoder.FontElement());
			wsr.WriteString(FormSerializer.FontToString(Font, ci));
			wsr.WriteEndElement();

			wsr.WriteStartElement((string)StringDecoder.TitleFontElement());
			wsr.WriteString(FormSerializer.FontToString(TitleFont, ci));
			wsr.WriteEndElement();
		}
		public void ReadSettings(XmlNode node, CultureInfo ci)
		{
			foreach(XmlNode cn in node)
			{
				string name = cn.Name;
				// Unknown elements are skipped, and a missing element leaves that font unchanged.
				if (name == (string)StringDecoder.FontElement())
					this.Font = FormSerializer.FontFromString(cn.InnerText, ci);
				else if (name == (string)StringDecoder.TitleFontElement())
					this.TitleFont = FormSerializer.FontFromString(cn.InnerText, ci);
			}
		}
		#endregion
		#region Setup
		public LayoutPropertyBase View
		{
			get
			{
				// Created on first use and reused afterwards.
				if (m_cccp == null)
					m_cccp = new TitledControlProperties(this);
				return m_cccp;
			}
		}

		public void Receive(WelmeBex.OBD2.Applications.ColorTheme package)
		{
			// The whole theme is passed on to the panel.
			fText.Receive(package);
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
			this.Name = (string)StringDecoder.TitledContainerName();
			this.Size = new Size(449, 88);
			this.ResumeLayout(false);
		}
	}
}
