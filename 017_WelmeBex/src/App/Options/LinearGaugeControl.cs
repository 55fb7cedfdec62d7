/*
 * A linear gauge dashboard item that shows the live value of one loggable item. Consume must run
 * before data flows: it stores the host and error notifier, sets the shown name, and subscribes to
 * the host's unit-system and PID-response events, which Dispose later removes. Each response for
 * the watched PID sets the gauge's value, scaled by multiplier, and its name. Exceptions in the
 * handlers go to the error notifier. Settings and the watched item are saved as named XML elements
 * and read back by name, with the engine RPM PID as the fallback item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using WelmeBex.Controls;
using WelmeBex.Resources.General;
using Changes;
using WelmeBex.Utilities;
using WelmeBex.OBD2;
using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;
using System.IO;
using App.Text;

namespace App.Options
{
    /// <summary>
    /// A linear gauge showing the live value of the selected item
    /// </summary>
    internal class LinearGaugeControl : LinearGauge, IDashboardItem, IImageReceiver, IDataConsumer, IDisposable
    {
        /// <summary>
        /// Private and never reassigned in this class, so resolved values reach CurrentValue
        /// unscaled.
        /// </summary>
        private double multiplier = 1;
        /// <summary>
        /// The user's prefix for the shown name. When it is empty, the gauge shows the item or PID
        /// name alone.
        /// </summary>
        private string displayName;
        /// <summary>
        /// Null until Consume runs. SetDisplayName and the Value setter check it, so both can be
        /// used while settings load before the gauge is hosted.
        /// </summary>
        private IHostContext host;
        /// <summary>
        /// Set in Consume. DisplayErrorMessage dereferences it, so the event handlers rely on
        /// Consume having run first.
        /// </summary>
        private IErrorNotifier errorNotifier;
        private LayoutPropertyBase descriptor;

        /// <summary>
        /// Starts with a default item; ReadSettings falls back to the same item when none can be
        /// read.
        /// </summary>
        private LoggableItem intakeSensor = new PIDLoggableItem(PID.SAE.EngineRPM);

        private System.ComponentModel.IContainer components = null;

        public LinearGaugeControl()
        {
            InitializeComponent();

            string st = Path.Combine(Path.Combine(MainForm.UserDocumentsDirectory, (string)StringDecoder.ewx()), (string)StringDecoder.ewy());
        }

        private void DisplayErrorMessage(Exception exception)
        {
            this.errorNotifier.DisplayError(exception);
        }

        #region Supporting Displays

        /// <summary>
        /// With no prefix, the name is shown as is. A prefix with an empty name shows only the
        /// prefix. Otherwise both are formatted with the pattern from StringDecoder.dup().
        /// </summary>
        private void SetDisplayName(string name)
        {
            if (string.IsNullOrEmpty(this.displayName))
                base.DisplayName = name;
            else if (string.IsNullOrEmpty(name))
                base.DisplayName = this.displayName;
            else base.DisplayName = string.Format((string)StringDecoder.dup(), this.displayName, name);
        }

        private void SetDisplayName()
        {
            // Does nothing without a host. Names set during ReadSettings are therefore only
            // combined once Consume calls this.
            if (this.host != null)
            {
                this.SetDisplayName(this.intakeSensor.Name);
            }
        }

        #endregion Supporting Displays

        public IDashboardItem Clone()
        {
            // Held as Control so Size can be set, then cast back for CopyState and the return.
            Control clone = new LinearGaugeControl();

            FormSerializer.CopyState(this, clone as IDashboardItem);

            clone.Size = this.Size;

            return clone as IDashboardItem;
        }

        /// <summary>
        /// the item whose value is shown
        /// </summary>
        public LoggableItem Value
        {
            get { return this.intakeSensor; }
            set
            {
                // The item is stored at once. Only with a host is the name rebuilt and the PID
                // monitor told to refresh its monitored PIDs.
                this.intakeSensor = value;

                if (this.host != null)
                {
                    this.SetDisplayName();

                    this.host.PidMonitor.RefreshMonitoredPids();
                }
            }
        }

        /// <summary>
        /// a name to which the unit should be appended or none if empty
        /// </summary>
        public string DisplayName
        {
            get { return this.displayName; }
            set { this.displayName = value; this.SetDisplayName(); }
        }

        private void OnDataChanged(object sender, WelmeBex.Utilities.PIDResponseEventArgs args)
        {
            try
            {
                // Only PID-based items are matched. For any other LoggableItem the cast yields
                // null and responses are ignored. The PID comparison keeps responses for other
                // PIDs from moving this gauge.
                PIDLoggableItem item = this.intakeSensor as PIDLoggableItem;

                if ((object)item != null)
                {
                    WelmeBex.OBD2.GenericPIDResponse change = args.PIDResponse;

                    if (item.PID.Equals(change.PID))
                    {
                        // A resolved value of 2500 with multiplier 1 sets CurrentValue to 2500.
                        // The name then follows the response's PIDName, not the item's Name that
                        // SetDisplayName() uses.
                        base.CurrentValue = multiplier * change.GetResolvedValue();

                        this.SetDisplayName(change.PIDName);
                    }
                }
            }
            catch (Exception exception)
            {
                // Catching here keeps an exception from GetResolvedValue, the base setter or the
                // name update from leaving the event handler.
                this.DisplayErrorMessage(exception);
            }
        }

        private void OnSourceChanged(object sender, WelmeBex.OBD2.UnitSystemChangedEventArgs args)
        {
            try
            {
                // On a unit-system change, only the shown name is rebuilt from the item's Name.
                this.SetDisplayName();
            }
            catch (Exception exception)
            {
                this.DisplayErrorMessage(exception);
            }
        }

        public string Title { get { return ResourcesCustomDashboard.ItemName_LinearGuage; } }

        public string Description { get { return string.Format((string)StringDecoder.dup(), this.Title, this.intakeSensor.ToString()); } }

        public void Consume(IHostContext context)
        {
            // The notifier is stored before the handlers are attached, so DisplayErrorMessage has
            // a target by the time either event fires. Each call subscribes again, while Dispose
            // removes one subscription of each.
            this.errorNotifier = context.ErrorNotifier;

            this.host = context;

            this.SetDisplayName();

            this.host.ScanTool.UnitSystemChanged += new EventHandler<WelmeBex.OBD2.UnitSystemChangedEventArgs>(this.OnSourceChanged);

            this.host.PidMonitor.NewPIDResponseArrived += new System.EventHandler<WelmeBex.Utilities.PIDResponseEventArgs>(this.OnDataChanged);
        }

        public void Dispose()
        {            
            // A new delegate to the same method and target compares equal, so -= removes the
            // handler added in Consume. The host must already be set by Consume when this runs.
            this.host.ScanTool.UnitSystemChanged -= new EventHandler<WelmeBex.OBD2.UnitSystemChangedEventArgs>(this.OnSourceChanged);

            this.host.PidMonitor.NewPIDResponseArrived -= new System.EventHandler<WelmeBex.Utilities.PIDResponseEventArgs>(this.OnDataChanged);

            ((System.ComponentModel.Component)this).Dispose();
        }

        public void WriteSettings(XmlWriter writer, CultureInfo ci)
        {
            // The item is written first, inside its own element; ReadSettings looks it up by name,
            // so the order does not matter when loading.
            writer.WriteStartElement((string)StringDecoder.ewp());
            LoggableItem.SaveItem(this.intakeSensor, writer, ci);
            writer.WriteEndElement();
            writer.WriteStartElement((string)StringDecoder.ebm());
            // Numbers are written with the given culture and read back with the same one in
            // ReadSettings.
            writer.WriteString(base.MinValue.ToString(ci));
            writer.WriteEndElement();
            writer.WriteStartElement((string)StringDecoder.ebn());
            writer.WriteString(base.MaxValue.ToString(ci));
            writer.WriteEndElement();
            writer.WriteStartElement((string)StringDecoder.ews());
            writer.WriteString(base.NumberOfMajorTicks.ToString(ci));
            writer.WriteEndElement();
            writer.WriteStartElement((string)StringDecoder.ewt());
            writer.WriteString(base.NumberOfMinorTicks.ToString(ci));
            writer.WriteEndElement();
            writer.WriteStartElement((string)StringDecoder.ewl());
            writer.WriteString(FormSerializer.FontToString(this.Font, ci));
            writer.WriteEndElement();
            writer.WriteStartElement((string)StringDecoder.ewu());
            writer.WriteString(FormSerializer.FontToString(base.NumberFont, ci));
            writer.WriteEndElement();
            writer.WriteStartElement((string)StringDecoder.ewr());
            writer.WriteString(base.NumberOfDecimalsDisplay.ToString(ci));
            writer.WriteEndElement();
            writer.WriteStartElement((string)StringDecoder.ewv());
            // Orientation is written as its enum name, with no culture, and read back with
            // Enum.Parse.
            writer.WriteString(base.Orientation.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement((string)StringDecoder.ewo());
            writer.WriteString(this.DisplayName);
            writer.WriteEndElement();
            writer.WriteStartElement((string)StringDecoder.eww());
            writer.WriteString(base.BorderWidth.ToString(ci));
            writer.WriteEndElement();
        }

        public void ReadSettings(XmlNode xDoc, CultureInfo ci)
        {
            foreach (XmlNode xmlNode1 in xDoc)
            {
                string name = xmlNode1.Name;

                // A single pass matches children by name. Unrecognised children are skipped, and
                // missing ones keep their current values. The int.Parse and double.Parse calls
                // throw on malformed text, which ends the load at that element.
                if (name == (string)StringDecoder.ebm())
                    base.MinValue = double.Parse(xmlNode1.InnerText, ci);
                else if (name == (string)StringDecoder.ebn())
                    base.MaxValue = double.Parse(xmlNode1.InnerText, ci);
                else if (name == (string)StringDecoder.ews())
                    base.NumberOfMajorTicks = int.Parse(xmlNode1.InnerText, ci);
                else if (name == (string)StringDecoder.ewt())
                    base.NumberOfMinorTicks = int.Parse(xmlNode1.InnerText, ci);
                else if (name == (string)StringDecoder.ewl())
                    this.Font = FormSerializer.FontFromString(xmlNode1.InnerText, ci);
                else if (name == (string)StringDecoder.ewu())
                    base.NumberFont = FormSerializer.FontFromString(xmlNode1.InnerText, ci);
                else if (name == (string)StringDecoder.ewr())
                    base.NumberOfDecimalsDisplay = int.Parse(xmlNode1.InnerText, ci);
                else if (name == (string)StringDecoder.ewv())
                    base.Orientation = (WelmeBex.Controls.Orientation)Enum.Parse(typeof(WelmeBex.Controls.Orientation), xmlNode1.InnerText);
                else if (name == (string)StringDecoder.ewo())
                    this.DisplayName = xmlNode1.InnerText;
                else if (name == (string)StringDecoder.eww())
                    base.BorderWidth = int.Parse(xmlNode1.InnerText, ci);
            }

            // The newer item element takes priority; otherwise the item element written by
            // WriteSettings is used.
            if (xDoc[(string)StringDecoder.DecodeText111()] != null)
                this.Value = new PIDLoggableItem(PID.FromXml(xDoc[(string)StringDecoder.DecodeText111()], ci));
            else
                this.Value = LoggableItem.LoadItem(xDoc[(string)StringDecoder.ewp()], ci);

            // The cast to object makes this a reference check, bypassing any == overload on
            // LoggableItem. When the chosen element yields null, the same default as the field's
            // initial value is used.
            if ((object)this.Value == null)
                this.Value = new PIDLoggableItem(PID.SAE.EngineRPM);
        }

        public Control OwnerControl { get { return this; } }

        public LayoutPropertyBase View
        {
            get
            {
                if (this.descriptor == null)
                {
                    // ScaleProperties is created on first access and then reused.
                    this.descriptor = new ScaleProperties(this);
                }
                return this.descriptor;
            }
        }

        public void Receive(WelmeBex.OBD2.Applications.ColorTheme c)
        {
            // Applies the theme's gauge colors. This is the only one of these items whose Receive
            // does anything.
            WelmeBex.OBD2.Applications.Themer.SetLinearGaugeTheme(this, c.GaugeTheme);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
