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
	using WelmeBex.OBD2;
	using ImageManager = WelmeBex.OBD2.Applications.ImageManager;
	using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;

	/// <summary> 
	/// An inherited Gauge Control with extra properties.
	/// </summary>
	internal partial class GaugePanel
	:
		global::WelmeBex.Controls.Gauge,
		IDashboardItem,
		IImageReceiver,
		IDataConsumer,
		global::System.IDisposable
	{

		/// <summary>
		/// The host this item is being displayed on.
		/// </summary>
		private IHostContext _parentScreen;

		/// <summary>
		/// Receives errors that are not otherwise handled.
		/// </summary>
		private IErrorNotifier errorNotifier;

		/// <summary>
		/// The reading the gauge shows.
		/// </summary>
		private LoggableItem pidDefinition;

		/// <summary>
		/// The color zones of the gauge.
		/// </summary>
		private ImageManager badWiringCheckAction;

		/// <summary>
		/// The editable properties shown at design time.
		/// </summary>
		private LayoutPropertyBase proxy;

		/// <summary>
		/// The designer components.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Initializes a new instance of the GaugePanel class.
		/// </summary>
		public GaugePanel()
			: this(false)
		{
		}

		/// <summary>
		/// Initializes a new instance of the GaugePanel class.
		/// </summary>
		/// <param name="designTime">True if the control is in design time mode.</param>
		public GaugePanel(bool designTime) : base(designTime)
		{
			// Starts from the default pid so the gauge has a definition before a layout is read.
			pidDefinition = new PIDLoggableItem(PID.SAE.EngineRPM);
			InitializeComponent();
			// The color zones are created after layout and are tied to this gauge; Dispose
			// releases them.
			badWiringCheckAction = new ImageManager(this, false);
		}

		/// <summary>
		/// Handles exceptions that are not otherwise handled.
		/// </summary>
		/// <param name="ex">The offending exception.</param>
		private void DisplayError(Exception ex)
		{
			this.errorNotifier.DisplayError(ex);
		}

		/// <summary>
		/// Updates the displayed label as a part of a pid change notification.
		/// </summary>
		/// <param name="ExtraShortPIDName">The PID name to display on the control.</param>
		private void UpdateNameDisplay(string ExtraShortPIDName)
		{
			// When the multiplier is 1 the name alone is shown; otherwise the multiplier is added
			// so the reader knows the shown value is scaled.
			if (DigitalDisplayMultiplier == 1)
			{
				DisplayName = ExtraShortPIDName;
			}
			else
			{
				this.DisplayName = string.Format((string)StringDecoder.LabelFormat(), ExtraShortPIDName, DigitalDisplayMultiplier);
			}
		}

		/// <summary>
		/// Updates the displayed label according to the pid definition.
		/// </summary>
		private void UpdateNameDisplay()
		{
			UpdateNameDisplay(pidDefinition.Name);
		}

		/// <summary>
		/// Creates a copy of the control
		/// </summary>
		/// <returns>The copy of this control.</returns>
		public IDashboardItem Clone()
		{
			global::System.Windows.Forms.Control ret = new GaugePanel();
			FormSerializer.CopyState(this, ret as IDashboardItem);
			// Size is copied separately because it is not among the saved settings.
			ret.Size = this.Size;
			return ret as IDashboardItem;
		}

		/// <summary>
		/// Refreshes the displayed name.
		/// </summary>
		internal void RefreshDisplay()
		{
			UpdateNameDisplay();
		}

		/// <summary>
		/// Represents the PID being displayed.
		/// </summary>
		public LoggableItem Value
		{
			set
			{
				// The definition is stored even without a host; the name and the requests are only
				// updated once the host is known.
				pidDefinition = value;

				if (_parentScreen != null)
				{
					UpdateNameDisplay();
					// Asks the PID monitor to rebuild its requests so the newly chosen pid is
					// polled.
					_parentScreen.PidMonitor.RefreshMonitoredPids();
				}
			}

			get
			{
				return pidDefinition;
			}
		}

		/// <summary>
		/// Represents the color zones of the gauge.
		/// </summary>
		public ImageManager Zones
		{
			get
			{
				// The zones object is the one created in the constructor; it is never replaced.
				return badWiringCheckAction;
			}
		}

		/// <summary>
		/// Handles a new value from the communications.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event contents.</param>
		private void oOBDLink_NewValue(object sender, WelmeBex.Utilities.PIDResponseEventArgs e)
		{
			try
			{
				var pidItem = pidDefinition as PIDLoggableItem;
				if (pidItem != null)
				{
					WelmeBex.OBD2.GenericPIDResponse t = e.PIDResponse;
					if (pidItem.PID.Equals(t.PID))
					{
						// Dividing by the multiplier scales the shown value: with a multiplier of
						// 1000, a reading of 3500 shows as 3.5. A multiplier of 0 gives an
						// infinite or undefined value.
						CurrentValue = t.GetResolvedValue() / DigitalDisplayMultiplier;
						// The caption takes the name carried with the change rather than the one
						// built from the string table.
						UpdateNameDisplay(t.PIDName);
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are passed to the host's notifier so a bad value does not escape into the
				// communications event.
				DisplayError(ex);
			}
		}

		/// <summary>
		/// Handles a change of the definition source.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event contents.</param>
		private void Definitions_SourceChanged(object sender, WelmeBex.OBD2.UnitSystemChangedEventArgs e)
		{
			try
			{
				UpdateNameDisplay();
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}

		/// <summary>
		/// Information about the control.
		/// </summary>
		public string Title
		{
			get
			{
				return ResourcesCustomDashboard.ItemName_Gauge;
			}
		}

		/// <summary>
		/// Describes the result of creating a copy of this control.
		/// </summary>
		public string Description
		{
			get
			{
				// Joins the gauge description and the pid text with the pair format.
				return string.Format((string)StringDecoder.PairFormat(), Title, pidDefinition.ToString());
			}
		}

		/// <summary>
		/// Establish communications with the host.
		/// </summary>
		/// <param name="host">The host that the item will be displayed on.</param>
		public void Consume(IHostContext host)
		{
			// The notifier is set first because the handlers report errors through it.
			this.errorNotifier = host.ErrorNotifier;
			this._parentScreen = host;

			// Sets the name before the handlers start; this needs the host just stored.
			UpdateNameDisplay();
			this._parentScreen.ScanTool.UnitSystemChanged += new EventHandler<WelmeBex.OBD2.UnitSystemChangedEventArgs>(Definitions_SourceChanged);
			this._parentScreen.PidMonitor.NewPIDResponseArrived += new EventHandler<WelmeBex.Utilities.PIDResponseEventArgs>(oOBDLink_NewValue);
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
			// Each call builds a new delegate for the same method on this instance; delegates
			// compare equal by target and method, so these match the ones added in Consume. This
			// throws if Consume was never called.
			this._parentScreen.ScanTool.UnitSystemChanged -= new EventHandler<WelmeBex.OBD2.UnitSystemChangedEventArgs>(Definitions_SourceChanged);
			this._parentScreen.PidMonitor.NewPIDResponseArrived -= new EventHandler<WelmeBex.Utilities.PIDResponseEventArgs>(oOBDLink_NewValue);
			// The zones are disposed before the base gauge.
			badWiringCheckAction.Dispose();
			base.Dispose();
		}

		/// <summary>
		/// Write the information this control uses to save itself out.
		/// </summary>
		/// <param name="writer">An XMLTextWriter to write to.</param>
		/// <param name="cultureToUse">The culture info for cross language data exchange.</param>
		public void WriteSettings(XmlWriter writer, CultureInfo cultureToUse)
		{
			writer.WriteStartElement((string)StringDecoder.DatabaseElement());
			// The pid definition is written first, and ReadSettings restores it after all other
			// settings.
			LoggableItem.SaveItem(pidDefinition, writer, cultureToUse);
			writer.WriteEndElement();

			writer.WriteStartElement((string)StringDecoder.MinElement());
			writer.WriteString(MinValue.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.MaxElement());
			writer.WriteString(MaxValue.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.RedLineElement());
			writer.WriteString(RedLineStartValue.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.MultiplierElement());
			writer.WriteString(DigitalDisplayMultiplier.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecimalsElement());
			writer.WriteString(NumberOfDecimalsDisplay.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.TicksElement());
			writer.WriteString(NumberOfTicks.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.MinorTicksElement());
			writer.WriteString(NumberOfMinorTicks.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.FontElement());
			writer.WriteString(FormSerializer.FontToString(this.Font, cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.NumberFontElement());
			writer.WriteString(FormSerializer.FontToString(NumberFont, cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.StartAngleElement());
			writer.WriteString(StartAngle.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.SweepAngleElement());
			writer.WriteString(SweepAngle.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.BottomLabelElement());
			writer.WriteString(BottomLabel);
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.BorderWidthElement());
			writer.WriteString(BorderWidth.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.TickLengthElement());
			writer.WriteString(TickLength.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.ZonesElement());
			// The zones write their own child elements inside this element.
			badWiringCheckAction.ToXml(writer, cultureToUse);
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.ShowTicksElement());
			// Booleans are written as True or False and read back with bool.Parse.
			writer.WriteString(ShowTicks.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.ShowValueElement());
			writer.WriteString(ShowValue.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.ShowNameElement());
			writer.WriteString(ShowName.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.SquareElement());
			writer.WriteString(Square.ToString(cultureToUse));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.RefreshIntervalElement());
			writer.WriteString(RefreshInterval.ToString(cultureToUse));
			writer.WriteEndElement();
		}

		/// <summary>
		/// Read the xml node to recreate a control.
		/// </summary>
		/// <param name="thisNode">An XML Node.</param>
		/// <param name="cultureToUse">The culture info to restore with.</param>
		public void ReadSettings(XmlNode thisNode, CultureInfo cultureToUse)
		{
			// Unknown elements are ignored, and the database element is restored after this loop.
			foreach (XmlNode theNode in thisNode)
			{
				string nodeName = theNode.Name;
				if (nodeName == (string)StringDecoder.MinElement())
				{
					// Min and max are parsed as whole numbers, so a saved value with a fraction
					// throws here.
					MinValue = Int32.Parse(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.MaxElement())
				{
					MaxValue = Int32.Parse(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.RedLineElement())
				{
					RedLineStartValue = Single.Parse(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.MultiplierElement())
				{
					// Read before the pid is set, so the restored name shows the right multiplier.
					DigitalDisplayMultiplier = Double.Parse(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.DecimalsElement())
				{
					NumberOfDecimalsDisplay = Int32.Parse(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.TicksElement())
				{
					NumberOfTicks = Int32.Parse(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.MinorTicksElement())
				{
					NumberOfMinorTicks = Int32.Parse(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.FontElement())
				{
					this.Font = FormSerializer.FontFromString(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.NumberFontElement())
				{
					NumberFont = FormSerializer.FontFromString(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.StartAngleElement())
				{
					StartAngle = Single.Parse(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.SweepAngleElement())
				{
					SweepAngle = Single.Parse(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.BottomLabelElement())
				{
					BottomLabel = theNode.InnerText;
				}
				else if (nodeName == (string)StringDecoder.BorderWidthElement())
				{
					BorderWidth = Int32.Parse(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.TickLengthElement())
				{
					TickLength = Int32.Parse(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.ZonesElement())
				{
					// The zones read their own children from the zones element.
					badWiringCheckAction.FromXml(theNode);
				}
				else if (nodeName == (string)StringDecoder.ShowTicksElement())
				{
					ShowTicks = bool.Parse(theNode.InnerText);
				}
				else if (nodeName == (string)StringDecoder.ShowValueElement())
				{
					ShowValue = bool.Parse(theNode.InnerText);
				}
				else if (nodeName == (string)StringDecoder.ShowNameElement())
				{
					ShowName = bool.Parse(theNode.InnerText);
				}
				else if (nodeName == (string)StringDecoder.SquareElement())
				{
					Square = bool.Parse(theNode.InnerText);
				}
				else if (nodeName == (string)StringDecoder.RefreshIntervalElement())
				{
					RefreshInterval = Int32.Parse(theNode.InnerText, cultureToUse);
				}
			}

			// A stored editable pid takes priority; a computed value is not looked for here.
			if (thisNode[(string)StringDecoder.DecodeText111()] != null)
			{
				Value = new PIDLoggableItem(PID.FromXml(thisNode[(string)StringDecoder.DecodeText111()], cultureToUse));
			}
			else
			{
				// Setting Value refreshes the name and the requests when the host is already
				// known.
				Value = LoggableItem.LoadItem(thisNode[(string)StringDecoder.DatabaseElement()], cultureToUse);
			}

			// Falls back to the default pid so the gauge never holds a null definition.
			if (Value == null)
			{
				// Make sure there is a valid PID
				Value = new PIDLoggableItem(PID.SAE.EngineRPM);
			}
		}

		/// <summary>
		/// Gets the editable properties shown at design time.
		/// </summary>
		public LayoutPropertyBase View
		{
			get
			{
				if (proxy == null)
				{
					// Created on first use and kept, so the property grid always edits through the
					// same proxy.
					proxy = new GaugeProperties(this);
				}

				return proxy;
			}
		}

		/// <summary>
		/// Applies the received style to the gauge.
		/// </summary>
		/// <param name="style">The style to apply.</param>
		public void Receive(WelmeBex.OBD2.Applications.ColorTheme style)
		{
			// The gauge style is applied through a helper rather than by the gauge itself.
			WelmeBex.OBD2.Applications.Themer.SetGaugeTheme(this, style.GaugeTheme);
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
			if (disposing && badWiringCheckAction != null)
			{
				badWiringCheckAction.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the control.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new SizeF(10f, 23f);
			AutoScaleMode = AutoScaleMode.Font;
			Size = new Size(280, 280);
			ResumeLayout(false);
		}
	}
}
