/*
 * Shows the active trip meter's distance, fuel used and fuel efficiency in three digital displays,
 * converted to the current unit system. Initialize must run before any event or button click,
 * because it supplies the trip meter container and status display and subscribes the handlers. The
 * raw, unconverted values are kept in fields so a unit change can redisplay them without asking
 * the trip meter again. The increment handlers and both buttons share one lock while they read the
 * active meter, and any exception is reported through the status display instead of being
 * rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.OBD2.Applications.Properties;
using WelmeBex.Interfaces;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Controls;
using WelmeBex.Common;

namespace WelmeBex.OBD2.Applications
{
	using Resources = WelmeBex.Resources.General.Strings;
	public class TripDisplay : UserControl, ISupportColorThemes
	{
		#region Fields

		private IContext m_iContext;
		private IErrorDisplay m_iStatusDisplay;
		private TripMeterContainer m_tripMeterContainer;
		/// <summary>
		/// Raw values in the calculator's own units; the property setters convert them only for
		/// display.
		/// </summary>
		private double m_tripFuelEfficiency;
		private double m_totalDistance;
		private double m_totalFuel;
		/// <summary>
		/// Serializes the increment handlers and the button actions, so a switch or reset can't
		/// interleave with an update.
		/// </summary>
		private object m_lockObject = new object();
		private System.Windows.Forms.TableLayoutPanel DisplayLayout;
		private System.Windows.Forms.Button NextTripButton;
		private System.Windows.Forms.Button ResetTripButton;
		private DigitalDisplay TripDistanceDisplay;
		private DigitalDisplay TotalFuelDisplay;
		private DigitalDisplay TripFuelEfficiencyDisplay;
		private System.ComponentModel.IContainer components;
		private UnitSystem m_UnitSystem = UnitSystem.English;

		#endregion


		#region Constructors

		public TripDisplay()
		{
			this.InitializeComponent();
			TripDistanceDisplay.DisplayName = Resources.DistanceText;
			ResetTripButton.Text = Properties.Resources.ResetText;

			// Pushing zeros through the setters fills the raw fields and sets each display's value
			// and decimal count.
			this.TripFuelEfficiency = 0;
			this.TotalDistance = 0;
			this.TotalFuel = 0;
		}

		#endregion


		#region Properties

		public override Font Font
		{
			// Only the three value displays take the font, so the getter reads it from one of
			// them.
			get { return TripFuelEfficiencyDisplay.Font; }
			set
			{
				TripFuelEfficiencyDisplay.Font = value;
				TotalFuelDisplay.Font = value;
				TripDistanceDisplay.Font = value;
			}
		}

		public Font TitleFont
		{
			get { return TripFuelEfficiencyDisplay.TitleFont; }
			set
			{
				TripFuelEfficiencyDisplay.TitleFont = value;
				TotalFuelDisplay.TitleFont = value;
				TripDistanceDisplay.TitleFont = value;
			}
		}

		private double TripFuelEfficiency
		{
			set
			{
				// An infinite or NaN efficiency is stored and shown as 0.
				if (double.IsInfinity(value) || double.IsNaN(value))
				{
					value = 0;
				}

				// Stored before conversion so a later unit change can convert from the raw value
				// again.
				m_tripFuelEfficiency = value;
				value = FuelCalculator.ConvertFuelEfficiencyUnits(value, m_UnitSystem);
				// The decimal count follows the converted value, so the same raw value can show
				// different precision in another unit system.
				TripFuelEfficiencyDisplay.NumberOfDecimalsDisplay = getNumberOfDecimals(value);
				TripFuelEfficiencyDisplay.DataValue = value;
			}
		}

		private double TotalDistance
		{
			set
			{
				m_totalDistance = value;
				value = FuelCalculator.ConvertDistanceUnits(value, m_UnitSystem);
				TripDistanceDisplay.NumberOfDecimalsDisplay = getNumberOfDecimals(value);
				TripDistanceDisplay.DataValue = value;
			}
		}

		private double TotalFuel
		{
			set
			{
				m_totalFuel = value;
				value = FuelCalculator.ConvertFuelVolumeUnits(value, m_UnitSystem);
				TotalFuelDisplay.NumberOfDecimalsDisplay = getNumberOfDecimals(value);
				TotalFuelDisplay.DataValue = value;
			}
		}
		#endregion


		#region Private Methods

		/// <summary>
		/// Relabels the fuel and efficiency displays, then replays the stored raw values through
		/// the setters. The setters read m_UnitSystem, so it must be assigned first or the old
		/// units would be used. The distance label is set only in the constructor.
		/// </summary>
		private void _HandleUnitSystem(UnitSystem unitSys)
		{
			m_UnitSystem = unitSys;
			string volumeText = FuelCalculator.GetFuelVolumeUnitsName(m_UnitSystem);
			string fuelEfficiencyText = FuelCalculator.GetFuelEfficiencyUnitsName(m_UnitSystem);

			TotalFuelDisplay.DisplayName = string.Format(Resources.TotalText, Resources.FuelText, volumeText);
			TripFuelEfficiencyDisplay.DisplayName = string.Format(Resources.TripText, Properties.Resources.TripText, fuelEfficiencyText);
			this.TripFuelEfficiency = m_tripFuelEfficiency;
			this.TotalFuel = m_totalFuel;
			this.TotalDistance = m_totalDistance;
		}

		#endregion


		#region public methods

		public void SetColorMode(ColorTheme theme)
		{
			Themer.RecurseControlColorTheme(this, theme);
			DisplayLayout.BackColor = System.Drawing.Color.Transparent;
		}

		/// <summary>
		/// Precision for a display value: 123.4 gives 1 decimal, while exactly 100.0 gives 2
		/// because the test is strictly greater; -150 gives 1 since the absolute value is used.
		/// </summary>
		public static int getNumberOfDecimals(double value)
		{
			if (Math.Abs(value) > 100.0)
			{
				return 1;
			}
			else
			{
				return 2;
			}
		}

		public void Initialize(IContext context)
		{
			m_iContext = context;
			m_iStatusDisplay = context.StatusDisplay;
			// Assumes the trip meters are a TripMeterContainer; the cast yields null otherwise.
			m_tripMeterContainer = context.FuelCalculator.TripMeters as TripMeterContainer;
			// Applied before subscribing, so labels and units are set before the first increment
			// arrives.
			_HandleUnitSystem(context.ScanTool.UnitSystem);

			context.ScanTool.UnitSystemChanged += new EventHandler<UnitSystemChangedEventArgs>(ScanTool_UnitSystemChanged);
			context.FuelCalculator.NewDistanceIncrementArrived += new EventHandler<FuelCalculatorEventArgs>(FuelCalculator_NewDistanceIncrementArrived);
			context.FuelCalculator.NewFuelIncrementArrived += new EventHandler<FuelCalculatorEventArgs>(FuelCalculator_NewFuelIncrementArrived);
			context.FuelCalculator.DataLoaded += new EventHandler(FuelCalculator_DataLoaded);
		}

		#endregion

		#region Private Methods

		private void _UpdateTripLabelButtonText()
		{
			// The index is zero-based, so adding 1 shows the first trip as 1.
			NextTripButton.Text = string.Format(Resources.TripText, Properties.Resources.TripText, (m_tripMeterContainer.ActiveTripMeterIndex + 1));
		}

		private void _UpdateGUIFromTripMeter()
		{
			TripMeter activeTripMeter = m_tripMeterContainer.ActiveTripMeter;

			this.TotalDistance = activeTripMeter.TotalDistance;
			this.TotalFuel = activeTripMeter.TotalFuel;
			this.TripFuelEfficiency = activeTripMeter.TripFuelEfficiency;
		}

		private void _DisplayException(Exception ex)
		{
			m_iStatusDisplay.DisplayError(ex);
		}

		#endregion


		#region Event handlers

		void ScanTool_UnitSystemChanged(object sender, UnitSystemChangedEventArgs e)
		{
			// Runs through ThreadHelper.SyncExecute with this control; exceptions inside the
			// delegate go to the status display.
			ThreadHelper.SyncExecute(this, delegate
			{
				try
				{
					this._HandleUnitSystem(e.UnitSystem);
					return;
				}
				catch (Exception ex)
				{
					this._DisplayException(ex);
				}
			});
		}

		private void FuelCalculator_NewFuelIncrementArrived(object sender, FuelCalculatorEventArgs e)
		{
			try
			{
				// Efficiency is refreshed along with fuel because it depends on both totals.
				lock (m_lockObject)
				{
					this.TotalFuel = m_tripMeterContainer.ActiveTripMeter.TotalFuel;
					this.TripFuelEfficiency = m_tripMeterContainer.ActiveTripMeter.TripFuelEfficiency;
				}
			}
			catch (Exception ex)
			{
				_DisplayException(ex);
			}
		}

		private void FuelCalculator_NewDistanceIncrementArrived(object sender, FuelCalculatorEventArgs e)
		{
			try
			{
				lock (m_lockObject)
				{
					this.TotalDistance = m_tripMeterContainer.ActiveTripMeter.TotalDistance;
					this.TripFuelEfficiency = m_tripMeterContainer.ActiveTripMeter.TripFuelEfficiency;
				}
			}
			catch (Exception ex)
			{
				_DisplayException(ex);
			}
		}

		/// <summary>
		/// Refreshes the trip label and all three values after the calculator loads its data; this
		/// path takes no lock.
		/// </summary>
		private void FuelCalculator_DataLoaded(object sender, EventArgs e)
		{
			try
			{
				_UpdateTripLabelButtonText();
				_UpdateGUIFromTripMeter();
			}
			catch (Exception ex)
			{
				_DisplayException(ex);
			}
		}

		private void NextTripButton_Click(object sender, EventArgs e)
		{
			try
			{
				lock (m_lockObject)
				{
					// NextTrip must come before the refresh, or the labels and values would still
					// show the previous trip.
					m_tripMeterContainer.NextTrip();
					_UpdateTripLabelButtonText();
					_UpdateGUIFromTripMeter();
				}
			}
			catch (Exception ex)
			{
				_DisplayException(ex);
			}
		}

		/// <summary>
		/// ResetTripButton click event handler, resets trip meter
		/// </summary>
		private void ResetTripButton_Click(object sender, EventArgs e)
		{
			try
			{
                if (MessageBox.Show(this, Properties.Resources.ResetTripMeterMessage, Properties.Resources.ResetTripMeterCaption, MessageBoxButtons.YesNo, 
					MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Runs only when the user answers Yes; the reset and redisplay happen under
					// the lock, so an increment handler can't show stale totals in between.
					lock (m_lockObject)
					{
						m_tripMeterContainer.ActiveTripMeter.Reset();
						_UpdateGUIFromTripMeter();
					}
				}
			}
			catch (Exception ex)
			{
				_DisplayException(ex);
			}
		}
		#endregion


		#region Windows Form Designer generated code

		// <summary>
		// Clean up any resources being used.
		// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.DisplayLayout = new System.Windows.Forms.TableLayoutPanel();
			this.NextTripButton = new System.Windows.Forms.Button();
			this.ResetTripButton = new System.Windows.Forms.Button();
			this.TripDistanceDisplay = new DigitalDisplay();
			this.TotalFuelDisplay = new DigitalDisplay();
			this.TripFuelEfficiencyDisplay = new DigitalDisplay();
			this.DisplayLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// DisplayLayout
			// 
			this.DisplayLayout.ColumnCount = 4;
			this.DisplayLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33344F));
			this.DisplayLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33345F));
			this.DisplayLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33311F));
			this.DisplayLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
			this.DisplayLayout.Controls.Add(this.NextTripButton, 3, 0);
			this.DisplayLayout.Controls.Add(this.TripDistanceDisplay, 1, 0);
			this.DisplayLayout.Controls.Add(this.TotalFuelDisplay, 2, 0);
			this.DisplayLayout.Controls.Add(this.TripFuelEfficiencyDisplay, 0, 0);
			this.DisplayLayout.Controls.Add(this.ResetTripButton, 3, 1);
			this.DisplayLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DisplayLayout.Location = new System.Drawing.Point(0, 0);
			this.DisplayLayout.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
			this.DisplayLayout.Name = "DisplayLayout";
			this.DisplayLayout.RowCount = 2;
			this.DisplayLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.DisplayLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.DisplayLayout.Size = new System.Drawing.Size(370, 101);
			this.DisplayLayout.TabIndex = 7;
			// 
			// NextTripButton
			// 
			this.NextTripButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NextTripButton.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.NextTripButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.NextTripButton.Location = new System.Drawing.Point(287, 2);
			this.NextTripButton.Margin = new System.Windows.Forms.Padding(2);
			this.NextTripButton.Name = "NextTripButton";
			this.NextTripButton.Size = new System.Drawing.Size(81, 46);
			this.NextTripButton.TabIndex = 12;
			this.NextTripButton.Text = "Trip";
			this.NextTripButton.UseVisualStyleBackColor = true;
			this.NextTripButton.Click += new System.EventHandler(this.NextTripButton_Click);
			// 
			// ResetTripButton
			// 
			this.ResetTripButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ResetTripButton.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.ResetTripButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ResetTripButton.Location = new System.Drawing.Point(287, 52);
			this.ResetTripButton.Margin = new System.Windows.Forms.Padding(2);
			this.ResetTripButton.Name = "ResetTripButton";
			this.ResetTripButton.Size = new System.Drawing.Size(81, 47);
			this.ResetTripButton.TabIndex = 5;
			this.ResetTripButton.Text = "Reset Trip";
			this.ResetTripButton.UseVisualStyleBackColor = true;
			this.ResetTripButton.Click += new System.EventHandler(this.ResetTripButton_Click);
			// 
			// TripFuelEfficiencyDisplay
			// 
			this.TripFuelEfficiencyDisplay.AllowDesignTime = true;
			this.TripFuelEfficiencyDisplay.BackColor = System.Drawing.Color.Transparent;
			this.TripFuelEfficiencyDisplay.BackColor1 = System.Drawing.Color.MidnightBlue;
			this.TripFuelEfficiencyDisplay.BackColor2 = System.Drawing.Color.DodgerBlue;
			this.TripFuelEfficiencyDisplay.BorderColor = System.Drawing.Color.Black;
			this.TripFuelEfficiencyDisplay.BorderColor1 = System.Drawing.Color.Gray;
			this.TripFuelEfficiencyDisplay.BorderColor2 = System.Drawing.Color.Black;
			this.TripFuelEfficiencyDisplay.BorderWidth = 4;
			this.TripFuelEfficiencyDisplay.DisplayBackColor = System.Drawing.Color.Transparent;
			this.TripFuelEfficiencyDisplay.DisplayBackColor1 = System.Drawing.Color.MidnightBlue;
			this.TripFuelEfficiencyDisplay.DisplayBackColor2 = System.Drawing.Color.DodgerBlue;
			this.TripFuelEfficiencyDisplay.DisplayName = "Trip Fuel Efficiency";
			this.TripFuelEfficiencyDisplay.DisplayNameBackColor1 = System.Drawing.Color.WhiteSmoke;
			this.TripFuelEfficiencyDisplay.DisplayNameBackColor2 = System.Drawing.Color.Gray;
			this.TripFuelEfficiencyDisplay.DisplayNameForeColor = System.Drawing.Color.Empty;
			this.TripFuelEfficiencyDisplay.DisplayText = "--.--";
			this.TripFuelEfficiencyDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TripFuelEfficiencyDisplay.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Bold);
			this.TripFuelEfficiencyDisplay.ForeColor = System.Drawing.SystemColors.ControlText;
			this.TripFuelEfficiencyDisplay.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.TripFuelEfficiencyDisplay.Location = new System.Drawing.Point(4, 2);
			this.TripFuelEfficiencyDisplay.Margin = new System.Windows.Forms.Padding(4, 2, 4, 4);
			this.TripFuelEfficiencyDisplay.Name = "TripFuelEfficiencyDisplay";
			this.TripFuelEfficiencyDisplay.NumberOfDecimalsDisplay = 1;
			this.DisplayLayout.SetRowSpan(this.TripFuelEfficiencyDisplay, 2);
			this.TripFuelEfficiencyDisplay.Size = new System.Drawing.Size(87, 95);
			this.TripFuelEfficiencyDisplay.TabIndex = 9;
			this.TripFuelEfficiencyDisplay.TitleBackColor1 = System.Drawing.Color.WhiteSmoke;
			this.TripFuelEfficiencyDisplay.TitleBackColor2 = System.Drawing.Color.Gray;
			this.TripFuelEfficiencyDisplay.TitleColor = System.Drawing.Color.Empty;
			this.TripFuelEfficiencyDisplay.TitleFont = new System.Drawing.Font("Tahoma", 12F);
			this.TripFuelEfficiencyDisplay.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.TripFuelEfficiencyDisplay.TitleText = "Trip Fuel Efficiency";
			this.TripFuelEfficiencyDisplay.ValueForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// TotalFuelDisplay
			// 
			this.TotalFuelDisplay.AllowDesignTime = true;
			this.TotalFuelDisplay.BackColor = System.Drawing.Color.Transparent;
			this.TotalFuelDisplay.BackColor1 = System.Drawing.Color.MidnightBlue;
			this.TotalFuelDisplay.BackColor2 = System.Drawing.Color.DodgerBlue;
			this.TotalFuelDisplay.BorderColor = System.Drawing.Color.Black;
			this.TotalFuelDisplay.BorderColor1 = System.Drawing.Color.Gray;
			this.TotalFuelDisplay.BorderColor2 = System.Drawing.Color.Black;
			this.TotalFuelDisplay.BorderWidth = 4;
			this.TotalFuelDisplay.DisplayBackColor = System.Drawing.Color.Transparent;
			this.TotalFuelDisplay.DisplayBackColor1 = System.Drawing.Color.MidnightBlue;
			this.TotalFuelDisplay.DisplayBackColor2 = System.Drawing.Color.DodgerBlue;
			this.TotalFuelDisplay.DisplayName = "Total Fuel";
			this.TotalFuelDisplay.DisplayNameBackColor1 = System.Drawing.Color.WhiteSmoke;
			this.TotalFuelDisplay.DisplayNameBackColor2 = System.Drawing.Color.Gray;
			this.TotalFuelDisplay.DisplayNameForeColor = System.Drawing.Color.Empty;
			this.TotalFuelDisplay.DisplayText = "--.--";
			this.TotalFuelDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TotalFuelDisplay.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Bold);
			this.TotalFuelDisplay.ForeColor = System.Drawing.SystemColors.ControlText;
			this.TotalFuelDisplay.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.TotalFuelDisplay.Location = new System.Drawing.Point(194, 2);
			this.TotalFuelDisplay.Margin = new System.Windows.Forms.Padding(4, 2, 4, 4);
			this.TotalFuelDisplay.Name = "TotalFuelDisplay";
			this.TotalFuelDisplay.NumberOfDecimalsDisplay = 1;
			this.DisplayLayout.SetRowSpan(this.TotalFuelDisplay, 2);
			this.TotalFuelDisplay.Size = new System.Drawing.Size(87, 95);
			this.TotalFuelDisplay.TabIndex = 10;
			this.TotalFuelDisplay.TitleBackColor1 = System.Drawing.Color.WhiteSmoke;
			this.TotalFuelDisplay.TitleBackColor2 = System.Drawing.Color.Gray;
			this.TotalFuelDisplay.TitleColor = System.Drawing.Color.Empty;
			this.TotalFuelDisplay.TitleFont = new System.Drawing.Font("Tahoma", 12F);
			this.TotalFuelDisplay.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.TotalFuelDisplay.TitleText = "Total Fuel";
			this.TotalFuelDisplay.ValueForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// TripDistanceDisplay
			// 
			this.TripDistanceDisplay.AllowDesignTime = true;
			this.TripDistanceDisplay.BackColor = System.Drawing.Color.Transparent;
			this.TripDistanceDisplay.BackColor1 = System.Drawing.Color.MidnightBlue;
			this.TripDistanceDisplay.BackColor2 = System.Drawing.Color.DodgerBlue;
			this.TripDistanceDisplay.BorderColor = System.Drawing.Color.Black;
			this.TripDistanceDisplay.BorderColor1 = System.Drawing.Color.Gray;
			this.TripDistanceDisplay.BorderColor2 = System.Drawing.Color.Black;
			this.TripDistanceDisplay.BorderWidth = 4;
			this.TripDistanceDisplay.DisplayBackColor = System.Drawing.Color.Transparent;
			this.TripDistanceDisplay.DisplayBackColor1 = System.Drawing.Color.MidnightBlue;
			this.TripDistanceDisplay.DisplayBackColor2 = System.Drawing.Color.DodgerBlue;
			this.TripDistanceDisplay.DisplayName = "Trip Distance";
			this.TripDistanceDisplay.DisplayNameBackColor1 = System.Drawing.Color.WhiteSmoke;
			this.TripDistanceDisplay.DisplayNameBackColor2 = System.Drawing.Color.Gray;
			this.TripDistanceDisplay.DisplayNameForeColor = System.Drawing.Color.Empty;
			this.TripDistanceDisplay.DisplayText = "--.--";
			this.TripDistanceDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TripDistanceDisplay.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Bold);
			this.TripDistanceDisplay.ForeColor = System.Drawing.SystemColors.ControlText;
			this.TripDistanceDisplay.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.TripDistanceDisplay.Location = new System.Drawing.Point(99, 2);
			this.TripDistanceDisplay.Margin = new System.Windows.Forms.Padding(4, 2, 4, 4);
			this.TripDistanceDisplay.Name = "TripDistanceDisplay";
			this.TripDistanceDisplay.NumberOfDecimalsDisplay = 1;
			this.DisplayLayout.SetRowSpan(this.TripDistanceDisplay, 2);
			this.TripDistanceDisplay.Size = new System.Drawing.Size(87, 95);
			this.TripDistanceDisplay.TabIndex = 11;
			this.TripDistanceDisplay.TitleBackColor1 = System.Drawing.Color.WhiteSmoke;
			this.TripDistanceDisplay.TitleBackColor2 = System.Drawing.Color.Gray;
			this.TripDistanceDisplay.TitleColor = System.Drawing.Color.Empty;
			this.TripDistanceDisplay.TitleFont = new System.Drawing.Font("Tahoma", 12F);
			this.TripDistanceDisplay.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.TripDistanceDisplay.TitleText = "Trip Distance";
			this.TripDistanceDisplay.ValueForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// TripDisplay
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.DisplayLayout);
			this.Name = "TripDisplay";
			this.Size = new System.Drawing.Size(370, 101);
			this.DisplayLayout.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
