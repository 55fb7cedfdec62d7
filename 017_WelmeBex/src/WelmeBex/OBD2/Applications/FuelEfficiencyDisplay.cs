/*
 * Shows fuel rate, instant and total fuel efficiency, and the fuel system's open or closed loop
 * state with a detail line. Initialize must be called once with a context: it applies the scan
 * tool's unit system and then attaches handlers for unit changes, PID responses and fuel
 * calculator events. Incoming values are saved unconverted in the sav_ fields, converted by
 * FuelCalculator for the current unit system and pushed into the DigitalDisplay controls. A unit
 * change re-applies the saved values. Fuel system status responses drive the two labels, and
 * SetColorMode supplies the theme used when colouring the loop label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Common;
using WelmeBex.Controls;
using WelmeBex.Interfaces;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using FuelSystemStatus = App.Caching.FuelSystemStatus;

namespace WelmeBex.OBD2.Applications
{
    using WelmeBex.OBD2.Applications.Properties;
    public class FuelEfficiencyDisplay : UserControl, ISupportColorThemes
    {
        /// <summary>
        /// Set in Initialize. Every event handler reports caught exceptions here, and the handlers
        /// are attached only after it is set.
        /// </summary>
        private IErrorDisplay statusDisplay;
        /// <summary>
        /// Null until SetColorMode runs. While it is null, status changes update the label texts
        /// but leave the loop label's colours as they are.
        /// </summary>
        private ColorTheme colorTheme;
        private IContext context;
        /// <summary>
        /// Stays US until Initialize reads the scan tool's unit system.
        /// </summary>
        private UnitSystem unitSystem = UnitSystem.English;
        /// <summary>
        /// The three sav_ fields hold the last values as received, before conversion, so
        /// SetUnitSystem can convert them again for a new unit system.
        /// </summary>
        private double sav_instMPG;
        private double sav_totalMPG;
        private double sav_fuelRate;
        private FuelSystemStatus fuelSystemStatus;

        public FuelEfficiencyDisplay()
        {
            // The designer gives the labels placeholder texts, so they are blanked here and stay
            // empty until a different fuel system status arrives.
            InitializeComponent();
            openLoopLabel.Text = string.Empty;
            fuelSystemStatusLabel.Text = string.Empty;
            totalMPG.DataValue = 0.0;
        }

        /// <summary>
        /// The getter reports the fuel rate display's font, while the setter applies to all three
        /// numeric displays but not to the two labels.
        /// </summary>
        public override Font Font
        {
            get
            {
                return fuelRateDisplay.Font;
            }
            set
            {
                fuelRateDisplay.Font = value;
                instMPG.Font = value;
                totalMPG.Font = value;
            }
        }
        public Font TitleFont
        {
            get
            {
                return fuelRateDisplay.TitleFont;
            }
            set
            {
                fuelRateDisplay.TitleFont = value;
                instMPG.TitleFont = value;
                totalMPG.TitleFont = value;
            }
        }

        // ***************************** Properties **************************
        FuelSystemStatus FuelSystemStatus
        {
            get { return fuelSystemStatus; }
            set
            {
                // A status equal to the stored one changes nothing, so repeated identical PID
                // responses skip the label update entirely.
                if (this.fuelSystemStatus != value)
                {
                    fuelSystemStatus = value;
                    ThreadHelper.SyncExecute(this, () =>
                    {
                        // Only three statuses count as open. OpenSystemFault shows the closed
                        // text, with the fault wording in the detail label below it.
                        if (FuelSystem_IsOpen)
                        {
                            if(colorTheme != null)
                            {
                                openLoopLabel.BackColor1 = Color.Maroon;
                                openLoopLabel.BackColor2 = Color.Red;
                            }
                            openLoopLabel.Text = Resources.OpenText;
                        }
                        else
                        {
                            if(colorTheme != null)
                            {
                                // Back in closed loop, the theme's own label colours replace the
                                // red gradient set while the loop was open.
                                openLoopLabel.BackColor1 = colorTheme.DigitalDisplayTheme.Label.BackColor;
                                openLoopLabel.BackColor2 = colorTheme.DigitalDisplayTheme.Label.BackColor2;
                            }
                            openLoopLabel.Text = Resources.ClosedText;
                        }
                        // Any status not listed, including the enum's other members, leaves the
                        // detail label empty.
                        switch (fuelSystemStatus)
                        {
                            case FuelSystemStatus.OpenLoopInSufficientConditions:
                                fuelSystemStatusLabel.Text = Resources.OpenInsufficientEgineTempText;
                                break;
                            case FuelSystemStatus.OpenLoopDueToDrivingConditions:
                                fuelSystemStatusLabel.Text = Resources.OpenLoadOrDecelFaultText;
                                break;
                            case FuelSystemStatus.OpenLoopDueToSystemFailure:
                                fuelSystemStatusLabel.Text = Resources.OpenSystemFailureText;
                                break;
                            case FuelSystemStatus.ClosedLoopWithSystemFeedbackFault:
                                fuelSystemStatusLabel.Text = Resources.OpenSystemFaultText;
                                break;
                            case FuelSystemStatus.ClosedLoopNormalSensorFeedback:
                                fuelSystemStatusLabel.Text = Resources.ClosedLoopText;
                                break;
                            default:
                                fuelSystemStatusLabel.Text = string.Empty;
                                break;
                        }
                    });
                }
            }
        }

        double InstantaneousMPG
        {
            set
            {
                // The unconverted value is saved first. With a saved 30, a later unit switch
                // converts 30 again rather than the displayed figure, so switching back and forth
                // never compounds conversions.
                sav_instMPG = value;
                double val = FuelCalculator.ConvertFuelEfficiencyUnits(value, (UnitSystem)unitSystem);
                instMPG.DataValue = val;
            }
        }
        double TotalMPG
        {
            set
            {
                sav_totalMPG = value;
                value = FuelCalculator.ConvertFuelEfficiencyUnits(value, (UnitSystem)unitSystem);
                totalMPG.DataValue = value;
            }
        }
        double FuelRate
        {
            set
            {
                sav_fuelRate = value;
                value = FuelCalculator.ConvertFuelRateUnits(value, unitSystem);
                fuelRateDisplay.DataValue = value;
            }
        }

        // *****************************  Methods  ****************************
        public void Initialize(IContext context)
        {
            // Calling this more than once would attach every handler again, so each event would
            // then update the panel twice.
            this.context = context;
            this.statusDisplay = context.StatusDisplay;
            // Need to be sure and use the correct UnitSystem
            UnitSystem theUnitSystem = context.ScanTool.UnitSystem;
            // The unit system is applied before the handlers are attached, so captions and stored
            // values match the scan tool before any data arrives.
            SetUnitSystem(theUnitSystem);

            context.ScanTool.UnitSystemChanged += new EventHandler<UnitSystemChangedEventArgs>(On_UnitSystemChanged);
            context.PidMonitor.NewPIDResponseArrived += new EventHandler<PIDResponseEventArgs>
                (OnNewPIDResponseReceived);
            context.FuelCalculator.NewFuelRateArrived += new EventHandler<FuelRateEventArgs>(On_FuelCalculator_NewFuelRateArrived);
            context.FuelCalculator.NewFuelEfficiencyArrived += new EventHandler<FuelEfficiencyEventArgs>(On_FuelCalculator_NewFuelEfficiencyArrived);
        }

        void SetUnitSystem(UnitSystem theUnitSystem)
        {
            // Assigned first because the three setters called at the end read this field when
            // converting.
            unitSystem = theUnitSystem;

            string rateUnits = FuelCalculator.GetFuelRateUnitsName(unitSystem);
            string effUnits = FuelCalculator.GetFuelEfficiencyUnitsName(unitSystem);
            fuelRateDisplay.DisplayName = string.Format(Resources.RateInUnitsText, WelmeBex.Resources.General.Strings.FuelText, rateUnits);
            instMPG.DisplayName = string.Format(Resources.EfficiencyInUnitsText, Resources.InstantText, effUnits);
            totalMPG.DisplayName = string.Format(Resources.EfficiencyInUnitsText, Resources.TotalText, effUnits);
            // update labels
            FuelRate = sav_fuelRate;
            TotalMPG = sav_totalMPG;
            InstantaneousMPG = sav_instMPG;
        }

        // *****************************  Methods  ****************************
        public void SetColorMode(ColorTheme theme)
        {
            // Stored before theming so that later status changes can restore the theme's label
            // colours.
            this.colorTheme = theme;
            Themer.RecurseControlColorTheme(this, theme);
            // Forced transparent after the recursive theming, so the table never covers the
            // parent's background whatever the theme applied.
            tableLayoutPanel1.BackColor = Color.Transparent;
        }

        // ******************* Properties and Helper Functions **************
        bool FuelSystem_IsOpen
        {
            get
            {
                // OpenSystemFault is left out of this test, so that status is treated as closed
                // for the label text and colour.
                return ((fuelSystemStatus == FuelSystemStatus.OpenLoopInSufficientConditions) ||
                     (fuelSystemStatus == FuelSystemStatus.OpenLoopDueToDrivingConditions) ||
                     (fuelSystemStatus == FuelSystemStatus.OpenLoopDueToSystemFailure));
            }
        }

        private void DisplayError(Exception exc)
        {
            statusDisplay.DisplayError(exc);
        }

        private void OnNewPIDResponseReceived(object sender, PIDResponseEventArgs e)
        {
            // Run on the GUI thread
            ThreadHelper.SyncExecute(this, () =>
            {
                try
                {
                    // Only responses for the SAE fuel system status PID are used. All other PIDs
                    // pass through without effect.
                    SAEPIDs saePIDs = PID.SAE;
                    SAEPID fuelSystemStatusPID = saePIDs.FuelSystemStatus;
                    // A response of another type makes this cast throw, and the exception is
                    // reported through the status display rather than escaping the GUI thread.
                    GenericPIDResponse response = (GenericPIDResponse)e.PIDResponse;
                    PID pid = response.PID;
                    if (pid == fuelSystemStatusPID)
                    {
                        FuelSystemStatusPIDResponse fsResponse = (FuelSystemStatusPIDResponse)response;
                        FuelSystemStatus = fsResponse.FuelSystemStatus;
                    }
                }
                catch (Exception exc)
                {
                    statusDisplay.DisplayError(exc);
                }
            });
        }

        private void On_UnitSystemChanged(object sender, UnitSystemChangedEventArgs e)
        {
            // Run on the GUI thread
            ThreadHelper.SyncExecute(this, () =>
            {
                try
                {
                    // Runs on the GUI thread because SetUnitSystem rewrites control captions and
                    // values.
                    SetUnitSystem(e.UnitSystem);
                }
                catch (Exception exc)
                {
                    statusDisplay.DisplayError(exc);
                }
            });
        }

        private void On_FuelCalculator_NewFuelRateArrived(object sender, FuelRateEventArgs e)
        {
            try
            {
                double val = e.NewValue;
                // Conversion and display happen in the FuelRate setter. Any exception from either
                // is reported instead of propagating to the fuel calculator.
                FuelRate = val;
            }
            catch (Exception exc)
            {
                DisplayError(exc);
            }
        }
        private void On_FuelCalculator_NewFuelEfficiencyArrived(object sender, FuelEfficiencyEventArgs e)
        {
            try
            {
                // The instant value is applied before the total. If the instant update throws, the
                // total is not updated for this event.
                double val = e.InstantMPG;
                InstantaneousMPG = val;
                val = e.TotalMPG;
                TotalMPG = val;
            }
            catch (Exception exc)
            {
                DisplayError(exc);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned beyond its null initial value, so only the base
            // disposal does work here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.openLoopLabel = new WelmeBex.Controls.RoundedLabel();
            this.fuelSystemStatusLabel = new WelmeBex.Controls.RoundedLabel();
            this.fuelRateDisplay = new WelmeBex.OBD2.Applications.DigitalDisplay();
            this.instMPG = new WelmeBex.OBD2.Applications.DigitalDisplay();
            this.totalMPG = new WelmeBex.OBD2.Applications.DigitalDisplay();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33444F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33111F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel1.Controls.Add(this.fuelRateDisplay, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.instMPG, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.totalMPG, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.openLoopLabel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.fuelSystemStatusLabel, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(370, 101);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // openLoopLabel
            // 
            this.openLoopLabel.AllowDesignTime = true;
            this.openLoopLabel.AutoSize = true;
            this.openLoopLabel.BackColor = System.Drawing.Color.Transparent;
            this.openLoopLabel.BackColor1 = System.Drawing.Color.WhiteSmoke;
            this.openLoopLabel.BackColor2 = System.Drawing.Color.Gainsboro;
            this.openLoopLabel.BorderColor = System.Drawing.Color.Black;
            this.openLoopLabel.BorderColor1 = System.Drawing.Color.Gray;
            this.openLoopLabel.BorderColor2 = System.Drawing.Color.Black;
            this.openLoopLabel.BorderWidth = 0;
            this.openLoopLabel.DisplayText = "Open";
            this.openLoopLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openLoopLabel.Font = new System.Drawing.Font("Arial", 10.2F);
            this.openLoopLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.openLoopLabel.Location = new System.Drawing.Point(287, 2);
            this.openLoopLabel.Margin = new System.Windows.Forms.Padding(2);
            this.openLoopLabel.Name = "openLoopLabel";
            this.openLoopLabel.Size = new System.Drawing.Size(81, 46);
            this.openLoopLabel.TabIndex = 7;
            this.openLoopLabel.TitleBackColor1 = System.Drawing.Color.Black;
            this.openLoopLabel.TitleBackColor2 = System.Drawing.Color.Gray;
            this.openLoopLabel.TitleColor = System.Drawing.Color.Empty;
            this.openLoopLabel.TitleFont = null;
            this.openLoopLabel.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.openLoopLabel.TitleText = null;
            // 
            // fuelSystemStatusLabel
            // 
            this.fuelSystemStatusLabel.AllowDesignTime = true;
            this.fuelSystemStatusLabel.AutoSize = true;
            this.fuelSystemStatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.fuelSystemStatusLabel.BackColor1 = System.Drawing.Color.WhiteSmoke;
            this.fuelSystemStatusLabel.BackColor2 = System.Drawing.Color.Gainsboro;
            this.fuelSystemStatusLabel.BorderColor = System.Drawing.Color.Black;
            this.fuelSystemStatusLabel.BorderColor1 = System.Drawing.Color.Gray;
            this.fuelSystemStatusLabel.BorderColor2 = System.Drawing.Color.Black;
            this.fuelSystemStatusLabel.BorderWidth = 0;
            this.fuelSystemStatusLabel.DisplayText = "Closed Loop";
            this.fuelSystemStatusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fuelSystemStatusLabel.Font = new System.Drawing.Font("Arial", 10.2F);
            this.fuelSystemStatusLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.fuelSystemStatusLabel.Location = new System.Drawing.Point(287, 52);
            this.fuelSystemStatusLabel.Margin = new System.Windows.Forms.Padding(2);
            this.fuelSystemStatusLabel.Name = "fuelSystemStatusLabel";
            this.fuelSystemStatusLabel.Size = new System.Drawing.Size(81, 47);
            this.fuelSystemStatusLabel.TabIndex = 8;
            this.fuelSystemStatusLabel.TitleBackColor1 = System.Drawing.Color.Black;
            this.fuelSystemStatusLabel.TitleBackColor2 = System.Drawing.Color.Gray;
            this.fuelSystemStatusLabel.TitleColor = System.Drawing.Color.Empty;
            this.fuelSystemStatusLabel.TitleFont = null;
            this.fuelSystemStatusLabel.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.fuelSystemStatusLabel.TitleText = null;
            // 
            // fuelRateDisplay
            // 
            this.fuelRateDisplay.AllowDesignTime = true;
            this.fuelRateDisplay.BackColor = System.Drawing.Color.Transparent;
            this.fuelRateDisplay.BackColor1 = System.Drawing.Color.MidnightBlue;
            this.fuelRateDisplay.BackColor2 = System.Drawing.Color.DodgerBlue;
            this.fuelRateDisplay.BorderColor = System.Drawing.Color.Black;
            this.fuelRateDisplay.BorderColor1 = System.Drawing.Color.Gray;
            this.fuelRateDisplay.BorderColor2 = System.Drawing.Color.Black;
            this.fuelRateDisplay.BorderWidth = 4;
            this.fuelRateDisplay.DisplayBackColor = System.Drawing.Color.Transparent;
            this.fuelRateDisplay.DisplayBackColor1 = System.Drawing.Color.MidnightBlue;
            this.fuelRateDisplay.DisplayBackColor2 = System.Drawing.Color.DodgerBlue;
            this.fuelRateDisplay.DisplayName = "Rate";
            this.fuelRateDisplay.DisplayNameBackColor1 = System.Drawing.Color.WhiteSmoke;
            this.fuelRateDisplay.DisplayNameBackColor2 = System.Drawing.Color.Gray;
            this.fuelRateDisplay.DisplayNameForeColor = System.Drawing.Color.Empty;
            this.fuelRateDisplay.DisplayText = "Fuel Rate";
            this.fuelRateDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fuelRateDisplay.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold);
            this.fuelRateDisplay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fuelRateDisplay.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.fuelRateDisplay.Location = new System.Drawing.Point(194, 2);
            this.fuelRateDisplay.Margin = new System.Windows.Forms.Padding(4, 2, 4, 4);
            this.fuelRateDisplay.Name = "fuelRateDisplay";
            this.fuelRateDisplay.NumberOfDecimalsDisplay = 2;
            this.tableLayoutPanel1.SetRowSpan(this.fuelRateDisplay, 2);
            this.fuelRateDisplay.Size = new System.Drawing.Size(87, 95);
            this.fuelRateDisplay.TabIndex = 9;
            this.fuelRateDisplay.TitleBackColor1 = System.Drawing.Color.WhiteSmoke;
            this.fuelRateDisplay.TitleBackColor2 = System.Drawing.Color.Gray;
            this.fuelRateDisplay.TitleColor = System.Drawing.Color.Empty;
            this.fuelRateDisplay.TitleFont = new System.Drawing.Font("Arial", 12F);
            this.fuelRateDisplay.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.fuelRateDisplay.TitleText = "Fuel Rate";
            this.fuelRateDisplay.ValueForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // instMPG
            // 
            this.instMPG.AllowDesignTime = true;
            this.instMPG.BackColor = System.Drawing.Color.Transparent;
            this.instMPG.BackColor1 = System.Drawing.Color.MidnightBlue;
            this.instMPG.BackColor2 = System.Drawing.Color.DodgerBlue;
            this.instMPG.BorderColor = System.Drawing.Color.Black;
            this.instMPG.BorderColor1 = System.Drawing.Color.Gray;
            this.instMPG.BorderColor2 = System.Drawing.Color.Black;
            this.instMPG.BorderWidth = 4;
            this.instMPG.DisplayBackColor = System.Drawing.Color.Transparent;
            this.instMPG.DisplayBackColor1 = System.Drawing.Color.MidnightBlue;
            this.instMPG.DisplayBackColor2 = System.Drawing.Color.DodgerBlue;
            this.instMPG.DisplayName = "MPG";
            this.instMPG.DisplayNameBackColor1 = System.Drawing.Color.WhiteSmoke;
            this.instMPG.DisplayNameBackColor2 = System.Drawing.Color.Gray;
            this.instMPG.DisplayNameForeColor = System.Drawing.Color.Empty;
            this.instMPG.DisplayText = "MPG";
            this.instMPG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instMPG.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold);
            this.instMPG.ForeColor = System.Drawing.SystemColors.ControlText;
            this.instMPG.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.instMPG.Location = new System.Drawing.Point(99, 2);
            this.instMPG.Margin = new System.Windows.Forms.Padding(4, 2, 4, 4);
            this.instMPG.Name = "instMPG";
            this.instMPG.NumberOfDecimalsDisplay = 1;
            this.tableLayoutPanel1.SetRowSpan(this.instMPG, 2);
            this.instMPG.Size = new System.Drawing.Size(87, 95);
            this.instMPG.TabIndex = 3;
            this.instMPG.TitleBackColor1 = System.Drawing.Color.WhiteSmoke;
            this.instMPG.TitleBackColor2 = System.Drawing.Color.Gray;
            this.instMPG.TitleColor = System.Drawing.Color.Empty;
            this.instMPG.TitleFont = new System.Drawing.Font("Arial", 12F);
            this.instMPG.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.instMPG.TitleText = "MPG";
            this.instMPG.ValueForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // totalMPG
            // 
            this.totalMPG.AllowDesignTime = true;
            this.totalMPG.BackColor = System.Drawing.Color.Transparent;
            this.totalMPG.BackColor1 = System.Drawing.Color.MidnightBlue;
            this.totalMPG.BackColor2 = System.Drawing.Color.DodgerBlue;
            this.totalMPG.BorderColor = System.Drawing.Color.Black;
            this.totalMPG.BorderColor1 = System.Drawing.Color.Gray;
            this.totalMPG.BorderColor2 = System.Drawing.Color.Black;
            this.totalMPG.BorderWidth = 4;
            this.totalMPG.DisplayBackColor = System.Drawing.Color.Transparent;
            this.totalMPG.DisplayBackColor1 = System.Drawing.Color.MidnightBlue;
            this.totalMPG.DisplayBackColor2 = System.Drawing.Color.DodgerBlue;
            this.totalMPG.DisplayName = "MPG";
            this.totalMPG.DisplayNameBackColor1 = System.Drawing.Color.WhiteSmoke;
            this.totalMPG.DisplayNameBackColor2 = System.Drawing.Color.Gray;
            this.totalMPG.DisplayNameForeColor = System.Drawing.Color.Empty;
            this.totalMPG.DisplayText = "MPG";
            this.totalMPG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalMPG.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold);
            this.totalMPG.ForeColor = System.Drawing.SystemColors.ControlText;
            this.totalMPG.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.totalMPG.Location = new System.Drawing.Point(4, 2);
            this.totalMPG.Margin = new System.Windows.Forms.Padding(4, 2, 4, 4);
            this.totalMPG.Name = "totalMPG";
            this.totalMPG.NumberOfDecimalsDisplay = 1;
            this.tableLayoutPanel1.SetRowSpan(this.totalMPG, 2);
            this.totalMPG.Size = new System.Drawing.Size(87, 95);
            this.totalMPG.TabIndex = 6;
            this.totalMPG.TitleBackColor1 = System.Drawing.Color.WhiteSmoke;
            this.totalMPG.TitleBackColor2 = System.Drawing.Color.Gray;
            this.totalMPG.TitleColor = System.Drawing.Color.Empty;
            this.totalMPG.TitleFont = new System.Drawing.Font("Arial", 12F);
            this.totalMPG.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.totalMPG.TitleText = "MPG";
            this.totalMPG.ValueForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // FuelEfficiencyDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FuelEfficiencyDisplay";
            this.Size = new System.Drawing.Size(370, 101);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private DigitalDisplay fuelRateDisplay;
        private WelmeBex.Controls.RoundedLabel openLoopLabel;
        private DigitalDisplay instMPG;
        private DigitalDisplay totalMPG;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private WelmeBex.Controls.RoundedLabel fuelSystemStatusLabel;

        #endregion

    }
}
