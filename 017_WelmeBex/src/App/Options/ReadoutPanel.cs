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
	using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;
	using WelmeBex.Resources.General;

	/// <summary>
	/// An inherited Label Control with extra properties.
	/// </summary>
	internal partial class ReadoutPanel : MetricLabel, IDashboardItem, IImageReceiver, IDataConsumer, IDisposable
	{
		/// <summary>
		/// The host that supplies the definitions and the communications.
		/// </summary>
		private IHostContext _parent;

		/// <summary>
		/// Receives errors that are not otherwise handled.
		/// </summary>
		private IErrorNotifier errorNotifier;

		/// <summary>
		/// The name shown in front of the value.
		/// </summary>
		private string pidName;

		/// <summary>
		/// The reading the control shows.
		/// </summary>
		private LoggableItem pidDefinition;

		/// <summary>
		/// The editable properties shown at design time.
		/// </summary>
		private LayoutPropertyBase proxy;

		/// <summary>
		/// The designer components.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Initializes a new instance of the ReadoutPanel class.
		/// </summary>
		public ReadoutPanel()
		{
			// An empty name makes UpdateNameDisplay show the display text alone, without the pair
			// format.
			pidName = string.Empty;
			// Starts from the default pid so Value, DescriptionText and WriteSettings have a
			// definition before any layout is read.
			pidDefinition = new PIDLoggableItem(PID.SAE.EngineRPM);
			InitializeComponent();
		}

		/// <summary>
		/// Gets or sets the pid definition the control will be related to.
		/// </summary>
		public LoggableItem Value
		{
			get
			{
				return pidDefinition;
			}

			set
			{
				pidDefinition = value;
				// Refreshes the caption at once; before Consume has set the host this does
				// nothing.
				UpdateCurrentValue();
			}
		}

		/// <summary>
		/// Gets or sets the name of the pid to display.
		/// </summary>
		public string Name
		{
			get
			{
				return pidName;
			}

			set
			{
				pidName = value;
				// Rebuilds the caption so the new name shows in front of the value.
				UpdateCurrentValue();
			}
		}

		/// <summary>
		/// Instantiates a deep copy of this control.
		/// </summary>
		/// <returns>A deep copy of this control</returns>
		public IDashboardItem Clone()
		{
			var ret = new ReadoutPanel();
			// Only the saved state is copied, so the copy has no host and shows no live values
			// until Consume is called on it.
			FormSerializer.CopyState(this, ret);
			// Size is set separately because it is not among the values WriteSettings saves.
			ret.Size = Size;
			return ret;
		}

		/// <summary>
		/// Handles exceptions that are not otherwise handled.
		/// </summary>
		/// <param name="ex">The offending exception.</param>
		private void DisplayError(Exception ex)
		{
			errorNotifier.DisplayError(ex);
		}

		/// <summary>
		/// Updates the name displayed.
		/// </summary>
		/// <param name="displayText">The pid name to display on the control.</param>
		private void UpdateNameDisplay(string displayText)
		{
			// A computed value replaces any user-set name with the text for its kind, and that
			// replacement stays in pidName, so it is saved by WriteSettings.
			var computed = pidDefinition as WelmeBex.Utilities.FuelLoggableItem;
			if (computed != null)
			{
				switch (computed.FuelDisplayType)
				{
					case WelmeBex.Utilities.Fuel.FuelDisplayType.TotalFuelEconomy:
						pidName = Strings.TotalText;
						break;
					case WelmeBex.Utilities.Fuel.FuelDisplayType.InstantFuelEconomy:
						pidName = Strings.InstantText;
						break;
					case WelmeBex.Utilities.Fuel.FuelDisplayType.FuelRate:
						pidName = Strings.FuelRateText;
						break;
				}
			}

			// With no name the caption is the display text alone; otherwise the name and the text
			// are joined by the pair format.
			if (string.IsNullOrEmpty(pidName))
			{
				Caption = displayText;
			}
			else
			{
				this.Caption = string.Format((string)StringDecoder.PairFormat(), pidName, displayText);
			}
		}

		/// <summary>
		/// Updates the display - when the PID changes.
		/// </summary>
		private void UpdateCurrentValue()
		{
			// Does nothing until Consume has supplied the host.
			if (_parent != null && pidDefinition != null)
			{
				UpdateNameDisplay(pidDefinition.Name);
			}
		}

		/// <summary>
		/// Processes a new value from the communications.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event contents.</param>
		private void OBDLink_NewValue(object sender, WelmeBex.Utilities.PIDResponseEventArgs e)
		{
			try
			{
				// Only plain pid items take live values; a computed value is skipped here and
				// never gets a NumericValue from this handler.
				var pidItem = pidDefinition as PIDLoggableItem;
				if (pidItem != null)
				{
					WelmeBex.OBD2.GenericPIDResponse t = e.PIDResponse;
					// Every response of the PID monitor reaches every consumer, so only responses
					// for this control's own pid are shown.
					if (pidItem.PID.Equals(t.PID))
					{
						NumericValue = t.GetResolvedValue();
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
				UpdateCurrentValue();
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
				return ResourcesCustomDashboard.ItemName_DigitalDisplay;
			}
		}

		/// <summary>
		/// Describes the result of creating a copy of this control.
		/// </summary>
		public string Description
		{
			get
			{
				return string.Format(
					(string)StringDecoder.PairFormat(),
					Title,
					pidDefinition.ToString());
			}
		}

		/// <summary>
		/// Establish communications with the host.
		/// </summary>
		/// <param name="host">The host that the item will be displayed on.</param>
		public void Consume(IHostContext host)
		{
			// The notifier is set first because the handlers below report errors through it.
			errorNotifier = host.ErrorNotifier;
			_parent = host;

			// Brings the caption up to date before the handlers start, so the first value shows
			// with a name.
			UpdateCurrentValue();
			_parent.ScanTool.UnitSystemChanged += Definitions_SourceChanged;
			_parent.PidMonitor.NewPIDResponseArrived += OBDLink_NewValue;
		}

		/// <summary>
		/// Cleans up the event codes.
		/// </summary>
		public void Dispose()
		{
			// Unsubscribes from both host events so the disposed control stops receiving values;
			// this throws if Consume was never called.
			_parent.ScanTool.UnitSystemChanged -= Definitions_SourceChanged;
			_parent.PidMonitor.NewPIDResponseArrived -= OBDLink_NewValue;
			base.Dispose();
		}

		/// <summary>
		/// Write the information this control uses to save itself out.
		/// </summary>
		/// <param name="writer">An XmlTextWriter to write to.</param>
		/// <param name="cultureToUse">The culture info for cross language data exchange.</param>
		public void WriteSettings(XmlWriter writer, CultureInfo cultureToUse)
		{
			writer.WriteStartElement((string)StringDecoder.DatabaseElement());
			// The pid definition is written first, inside its own element, and is read back after
			// all other settings.
			LoggableItem.SaveItem(pidDefinition, writer, cultureToUse);
			writer.WriteEndElement();

			writer.WriteStartElement((string)StringDecoder.NameElement());
			writer.WriteString(pidName);
			writer.WriteEndElement();

			writer.WriteStartElement((string)StringDecoder.DecimalsElement());
			// Numbers are written in the given culture; ReadSettings must parse them with the same
			// culture.
			writer.WriteString(DecimalPlaces.ToString(cultureToUse));
			writer.WriteEndElement();

			writer.WriteStartElement((string)StringDecoder.FontElement());
			writer.WriteString(FormSerializer.FontToString(Font, cultureToUse));
			writer.WriteEndElement();

			writer.WriteStartElement((string)StringDecoder.TitleFontElement());
			writer.WriteString(FormSerializer.FontToString(TitleFont, cultureToUse));
			writer.WriteEndElement();

			writer.WriteStartElement((string)StringDecoder.BorderWidthElement());
			writer.WriteString(BorderWidth.ToString(cultureToUse));
			writer.WriteEndElement();
		}

		/// <summary>
		/// Read the xml node to recreate a control.
		/// </summary>
		/// <param name="thisNode">An XML Node.</param>
		/// <param name="cultureToUse">The culture info to restore with.</param>
		public void ReadSettings(XmlNode thisNode, CultureInfo cultureToUse)
		{
			// Unknown elements are ignored, and the database element is skipped in this loop and
			// read after it.
			foreach (XmlNode theNode in thisNode)
			{
				string nodeName = theNode.Name;
				if (nodeName == (string)StringDecoder.NameElement())
				{
					pidName = theNode.InnerText;
				}
				else if (nodeName == (string)StringDecoder.DecimalsElement())
				{
					// A malformed number throws here and stops the rest of the restore.
					DecimalPlaces = Int32.Parse(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.FontElement())
				{
					Font = FormSerializer.FontFromString(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.TitleFontElement())
				{
					TitleFont = FormSerializer.FontFromString(theNode.InnerText, cultureToUse);
				}
				else if (nodeName == (string)StringDecoder.BorderWidthElement())
				{
					BorderWidth = Int32.Parse(theNode.InnerText, cultureToUse);
				}
			}

			// Do the Database Definition next - That way when you do the rest, any events that fire, fire
			if (thisNode[(string)StringDecoder.DecodeText111()] != null)
			{
				// A stored editable pid takes priority over a computed value and over the database
				// element.
				Value = new PIDLoggableItem(PID.FromXml(thisNode[(string)StringDecoder.DecodeText111()], cultureToUse));
			}
			else
			{
				if (thisNode[(string)StringDecoder.ComputedElement()] != null)
				{
					Value = LoggableItem.LoadItem(thisNode[(string)StringDecoder.ComputedElement()], cultureToUse);
				}
				else
				{
					Value = LoggableItem.LoadItem(thisNode[(string)StringDecoder.DatabaseElement()], cultureToUse);
				}
			}

			// Falls back to the default pid when nothing could be restored, so the control never
			// holds a null definition.
			if (Value == null)
			{
				// Make sure there is a valid PID
				Value = new PIDLoggableItem(PID.SAE.EngineRPM);
			}
		}

		/// <summary>
		/// Gets the Windows Forms control that represents the control at design time.
		/// </summary>
		public Control OwnerControl
		{
			get
			{
				return this;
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
					proxy = new ValueProxy(this);
				}

				return proxy;
			}
		}

		/// <summary>
		/// Applies the received style to the label.
		/// </summary>
		/// <param name="style">The style to apply.</param>
		public void Receive(WelmeBex.OBD2.Applications.ColorTheme style)
		{
			ApplyTheme(style.DigitalDisplayTheme);
		}

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed.</param>
		protected override void Dispose(bool disposing)
		{
			// Frees the designer components only on an explicit dispose, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			// Unsubscribes from both host events so the disposed control stops receiving values,
			// also when a parent disposes it; nothing was subscribed before Consume.
			if (disposing && _parent != null)
			{
				_parent.ScanTool.UnitSystemChanged -= Definitions_SourceChanged;
				_parent.PidMonitor.NewPIDResponseArrived -= OBDLink_NewValue;
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the control.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new SizeF(23f, 42f);
			AutoScaleMode = AutoScaleMode.Font;
			Size = new Size(150, 100);
			ResumeLayout(false);
		}
	}
}
