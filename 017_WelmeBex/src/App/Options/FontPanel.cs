namespace App.Options
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Windows.Forms;
	using System.Xml;
	using App.Text;
	using WelmeBex.Utilities;
	using LocalizedCategoryAttribute = WelmeBex.OBD2.Applications.LocalizedCategoryAttribute;
	using LocalizedDisplayNameAttribute = WelmeBex.OBD2.Applications.LocalizedDisplayNameAttribute;
	using LocalizedDescriptionAttribute = WelmeBex.OBD2.Applications.LocalizedDescriptionAttribute;
	using WelmeBex.Controls;
	using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;
	using WelmeBex.OBD2.Applications;

	/// <summary>
	/// A container that holds a sub panel and forwards its fonts.
	/// </summary>
	internal class FontPanel
		: EditableControlContainer, IImageReceiver, IDashboardItem, IDataConsumer, IDisposable
	{
		/// <summary>
		/// The host that is referenced on.
		/// </summary>
		private IHostContext _parent;

		/// <summary>
		/// The editable properties shown at design time.
		/// </summary>
		private FontValueProxy proxy;

		/// <summary>
		/// The designer components.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// The panel being displayed inside the container.
		/// </summary>
		private FuelEfficiencyDisplay dataLabel = new FuelEfficiencyDisplay();

		/// <summary>
		/// Initializes a new instance of the FontPanel class.
		/// </summary>
		public FontPanel()
		{
			// Layout runs first so the size and name are set before the sub panel is added.
			InitializeComponent();
			// Both the container and the sub panel are transparent so the background behind the
			// container shows through.
			this.BackColor = Color.Transparent;
			this.dataLabel.BackColor = Color.Transparent;
			// The sub panel holds the live content; this container only forwards fonts, the style
			// and the host to it.
			this.AddControl(dataLabel);
		}

		/// <summary>
		/// Forward font to the sub panel
		/// </summary>
		public override Font Font
		{
			// The container's own font is never used; reading or setting it goes to the sub panel.
			get { return dataLabel.Font; }
			set { dataLabel.Font = value; }
		}

		/// <summary>
		/// Forward the label font to the sub panel
		/// </summary>
		public Font LabelFont
		{
			get { return dataLabel.TitleFont; }
			set { dataLabel.TitleFont = value; }
		}

		/// <summary>
		/// Instantiates a deep copy of this control.
		/// </summary>
		/// <returns>A deep copy of this control</returns>
		public IDashboardItem Clone()
		{
			var ret = new FontPanel();
			FormSerializer.CopyState(this, ret);
			// Size is copied separately because WriteSettings saves only the two fonts.
			ret.Size = Size;
			return ret;
		}

		/// <summary>
		/// Information about the control
		/// </summary>
		public string Title
		{
			get
			{
				return ResourcesCustomDashboard.FontPanelDescription;
			}
		}

		/// <summary>
		/// Describes the result of creating a copy of this control.
		/// </summary>
		public string Description
		{
			get
			{
				// The container shows no pid, so the description is the title alone.
				return Title;
			}
		}

		/// <summary>
		/// Represents the PID being displayed
		/// </summary>
		public virtual LoggableItem Value
		{
			// The container has no pid of its own: a set is ignored and a get always returns null.
			set { }
			get { return null; }
		}

		/// <summary>
		/// Establish communications with the host.
		/// </summary>
		/// <param name="host">The host that the item will be displayed on.</param>
		public void Consume(IHostContext host)
		{
			this._parent = host;
			// Only the sub panel subscribes to host events; the container keeps the host but takes
			// no values.
			dataLabel.Initialize(host);
		}

		/// <summary>
		/// Gets the Windows Forms control that represents the control at design time.
		/// </summary>
		public Control OwnerControl
		{
			get { return this; }
		}

		/// <summary>
		/// Clean up the event codes.
		/// </summary>
		public void Dispose()
		{
			// The container subscribes to nothing, so there are no handlers to remove here.
			base.Dispose();
		}

		/// <summary>
		/// Write the information this control uses to save itself out.
		/// </summary>
		/// <param name="writer">An XMLTextWriter to write to.</param>
		/// <param name="cultureToUse">The culture info for cross language data exchange.</param>
		public void WriteSettings(XmlWriter writer, CultureInfo cultureToUse)
		{
			// Only the two fonts are saved; the content and the sub panel's other settings are not
			// written.
			writer.WriteStartElement((string)StringDecoder.FontElement());
			writer.WriteString(FormSerializer.FontToString(this.Font, cultureToUse));
			writer.WriteEndElement();

			writer.WriteStartElement((string)StringDecoder.TitleFontElement());
			writer.WriteString(FormSerializer.FontToString(this.LabelFont, cultureToUse));
			writer.WriteEndElement();
		}

		/// <summary>
		/// Read the xml node to recreate a control.
		/// </summary>
		/// <param name="thisNode">An XML Node.</param>
		/// <param name="cultureToUse">The culture info to restore with.</param>
		public void ReadSettings(XmlNode thisNode, CultureInfo cultureToUse)
		{
			// Any element other than the two fonts is ignored, so reading a readout panel's node
			// applies only its fonts.
			foreach (XmlNode theNode in thisNode)
			{
				string nodeName = theNode.Name;
				if (nodeName == (string)StringDecoder.FontElement())
				{
					this.Font = FormSerializer.FontFromString(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.TitleFontElement())
				{
					this.LabelFont = FormSerializer.FontFromString(theNode.InnerText, cultureToUse);
				}
			}
		}

		/// <summary>
		/// Gets the design time contents
		/// </summary>
		public LayoutPropertyBase View
		{
			get
			{
				if (proxy == null)
				{
					// Created on first use and kept for later calls.
					this.proxy = new FontValueProxy(this);
				}

				return this.proxy;
			}
		}

		/// <summary>
		/// Passes the received style on to the sub panel.
		/// </summary>
		/// <param name="style">The style to apply.</param>
		public void Receive(WelmeBex.OBD2.Applications.ColorTheme style)
		{
			// The style goes to the sub panel because the container draws nothing of its own.
			dataLabel.SetColorMode(style);
		}

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed.</param>
		protected override void Dispose(bool disposing)
		{
			// Frees the designer components only on an explicit dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the control.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Name = (string)StringDecoder.PanelName();
			Size = new Size(449, 88);
			ResumeLayout(false);
		}
	}

	/// <summary>
	/// Exposes the fonts of a font panel to a property grid.
	/// </summary>
	public class FontValueProxy : LayoutPropertyBase
	{
		/// <summary>
		/// The font panel whose two fonts the property grid edits.
		/// </summary>
		private FontPanel contents;

		/// <summary>
		/// Constructor for the FontValueProxy class.
		/// </summary>
		/// <param name="component">The font panel to associate this proxy with.</param>
		internal FontValueProxy(FontPanel component)
			: base(component)
		{
			contents = component;
		}

		/// <summary>
		/// Add browsable objects to a Property Grid.
		/// </summary>
		[
		LocalizedDisplayName("DisplayName_Font"), LocalizedDescription("Description_Font"), LocalizedCategory("Category_Appearance")
		]
		public Font LabelFont
		{
			// Shown as the label font but maps to the panel's Font, which is the sub panel's value
			// font.
			get { return contents.Font; }
			set
			{
				contents.Font = value;
				contents.Invalidate();
			}
		}

		/// <summary>
		/// Add browsable objects to a Property Grid.
		/// </summary>
		[
		LocalizedDisplayName("DisplayName_TitleFont"), LocalizedDescription("Description_Font"), LocalizedCategory("Category_Appearance")
		]
		public Font TitleFont
		{
			// Shown as the title font but maps to the panel's LabelFont.
			get { return contents.LabelFont; }
			set
			{
				contents.LabelFont = value;
				// Repaints so the new font shows at once.
				contents.Invalidate();
			}
		}
	}
}
