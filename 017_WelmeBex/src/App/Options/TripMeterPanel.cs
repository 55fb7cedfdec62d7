/*
 * Shows three figures for the host's active trip meter: fuel efficiency, fuel used and distance,
 * each converted to the current unit system. Bind must run first; it stores the host, applies
 * units, shows the trip number, loads the figures and subscribes to unit, increment and
 * data-loaded events. The raw metric figures are kept in fields so a unit change can reconvert
 * them without re-reading the trip. The increment handler, next-trip click and reset lock on one
 * shared object, and all caught errors go to the host's error notifier.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using App.Text;
using WelmeBex.OBD2;
using WelmeBex.Utilities.Fuel;

namespace App.Options
{

	public class TripMeterPanel : UserControl, IImageReceiver
	{
		// members
		// 
		private readonly object	reseting = new object();
		/// <summary>
		/// Null until Bind; tripLog then yields null and the figures show as zero.
		/// </summary>
		private IHostContext						host;
		private IErrorNotifier						errorNotifier;
		private UnitSystem							settings;
		/// <summary>
		/// Raw, unconverted values kept by the three setters and replayed by ApplySettings after a
		/// unit change.
		/// </summary>
		private double								fuelUsedValue;
		private double								tripDistance;
		private double								tripFuelUsedValue;
		private IContainer							components;
		private Button								resetTrip;
		private TableLayoutPanel					tableLayoutPanel1;
		private MetricLabel							fuelUsed;
		private MetricLabel							tripFuelUsed;
		private MetricLabel							distance;
		private Button								ultraLabel1;

		// constructors
		//

		public TripMeterPanel()
		{
			// Metric is used until Bind applies the host's unit system, so the zero values set
			// below convert as metric.
			settings					= UnitSystem.Metric;

			InitializeComponent();

			distance.Caption			= WelmeBex.Resources.General.Strings.DistanceText;
			resetTrip.Text               = WelmeBex.Resources.General.Strings.ResetText;

            // Goes through the setters so each label gets its value and decimal places before any
            // host is bound.
            this.fuelUsedMetric = 0;
            this.distanceMetric = 0;
            this.tripFuelUsedMetric = 0;
        }

		// properties
		//
		public override Font Font
		{
			get { return fuelUsed.Font; }
			set { fuelUsed.Font = tripFuelUsed.Font = distance.Font = value; }
		}

		public Font TripTitleFont
		{
			get { return fuelUsed.TitleFont; }
			set { fuelUsed.TitleFont = tripFuelUsed.TitleFont = distance.TitleFont = value; }
		}

		/// <summary>
		/// Write-only; non-finite input is stored and shown as 0, a filter the other two setters do
		/// not apply.
		/// </summary>
		private double fuelUsedMetric
		{
			set
			{
				double	y	= (double.IsInfinity(value) || double.IsNaN(value)) ? 0 : value;

				this.fuelUsedValue = y;

				y		= FuelCalculator.ConvertFuelEfficiencyUnits(y, settings);
				// Decimals follow the converted value, so a unit switch can move a figure across
				// the 100 threshold and change its precision.
				this.fuelUsed.DecimalPlaces	= GetGaugeStyle(y);
				this.fuelUsed.NumericValue	= y;
			}
		}

		private double	tripFuelUsedMetric
		{
			set
			{
				tripFuelUsedValue	= value;

				double	y	= FuelCalculator.ConvertFuelVolumeUnits(value, settings);

				tripFuelUsed.DecimalPlaces	= GetGaugeStyle(y);
				tripFuelUsed.NumericValue	= y;
			}
		}

		private double	distanceMetric
		{
			set
			{
				tripDistance	= value;

				double	y	= FuelCalculator.ConvertDistanceUnits(value, settings);

				distance.DecimalPlaces	= GetGaugeStyle(y);
				distance.NumericValue	= y;
			}
		}

		private TripMeterContainer	tripLog
		{
			// Null when no host is bound, which every caller handles with ?. or ??.
			get { return host?.FuelCalculator.TripMeters; }
		}

        /// <summary>
        /// Sets backcolor and forecolor.
        /// </summary>
        public void Receive(WelmeBex.OBD2.Applications.ColorTheme theme)
        {
            // set base theme:
            WelmeBex.OBD2.Applications.Themer.SetControlColorTheme(this, theme);

            // set panel color:
            tableLayoutPanel1.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Returns the number of decimal places to show for the value.
        /// </summary>
        public static int	GetGaugeStyle(double x)
		{
			// Threshold is on magnitude: 100 gives 2 places, 100.5 gives 1, -150 gives 1.
			switch (Math.Abs(x) > 100)
			{
				case true:
				return 1;
				default:
				return 2;
			}
		}

		/// <summary>
		/// Settings must be set before the setters replay the stored values, since each setter
		/// converts using settings.
		/// </summary>
		private void	ApplySettings(UnitSystem newSettings)
		{
			settings	= newSettings;

			string	fuelUnit	= FuelCalculator.GetFuelVolumeUnitsName(settings);
			string	tripUnit	= FuelCalculator.GetFuelEfficiencyUnitsName(settings);

			tripFuelUsed.Caption	= string.Format((string)StringDecoder.DecodeFuelCaptionFormat(), WelmeBex.Resources.General.Strings.FuelText, fuelUnit);
			fuelUsed.Caption		= string.Format((string)StringDecoder.DecodeTripCaptionFormat(), WelmeBex.Resources.General.Strings.TripText, tripUnit);
            fuelUsedMetric = fuelUsedValue;
            tripFuelUsedMetric = tripFuelUsedValue;
            distanceMetric = tripDistance;
        }

		/// <summary>
		/// Host must be non-null; each call adds another set of event subscriptions.
		/// </summary>
		public void         Bind(IHostContext Host)
		{
			host			= Host;
			errorNotifier	= Host.ErrorNotifier;

			ApplySettings(Host.ScanTool.UnitSystem);
			ShowTripNumber();
			Calculate();

			Host.ScanTool.UnitSystemChanged += new EventHandler<UnitSystemChangedEventArgs>(OnSettingsChanged);
			Host.FuelCalculator.NewDistanceIncrementArrived += new EventHandler<FuelCalculatorEventArgs>(CalculateFuelUseByInterval);
			Host.FuelCalculator.NewFuelIncrementArrived += new EventHandler<FuelCalculatorEventArgs>(CalculateFuelUseByInterval);
			Host.FuelCalculator.DataLoaded += new EventHandler(OnConnectionChanged);
		}

		private void	ShowTripNumber()
		{
			// Index is shown one-based; with no trip log the label reads trip 1.
			int		c	= tripLog?.ActiveTripMeterIndex ?? 0;

			ultraLabel1.Text		= string.Format((string)StringDecoder.DecodeTripCaptionFormat(), WelmeBex.Resources.General.Strings.TripText, c + 1);
		}

		private void	Calculate()
		{
			// With no active trip all three figures fall back to 0.
			TripMeter	Info	= tripLog?.ActiveTripMeter;
			distanceMetric			   = Info?.TotalDistance ?? 0;
			tripFuelUsedMetric		   = Info?.TotalFuel ?? 0;
			fuelUsedMetric			   = Info?.TripFuelEfficiency ?? 0;
		}

		private void	HandleException(Exception e)
		{
			errorNotifier.DisplayError(e);
		}

		private void	OnSettingsChanged(object Sender, UnitSystemChangedEventArgs e)
		{
			// Unit changes are marshalled to the UI thread before captions and labels are touched.
			Marshalling.TaskRunner.RunOnUiThread(new Action(() =>
			{
				try
				{
					ApplySettings(e.UnitSystem);
				}
				catch (Exception ex)
				{
					HandleException(ex);
				}
			}));
		}

		private void	CalculateFuelUseByInterval(object Sender, FuelCalculatorEventArgs e)
		{
			try
			{
				// Locking keeps this update from interleaving with a trip switch or reset.
				lock (reseting)
				{
					var Trip = tripLog?.ActiveTripMeter;
					if (Trip != null)
					{
						tripFuelUsedMetric		= Trip.TotalFuel;
						distanceMetric			= Trip.TotalDistance;
						fuelUsedMetric			= Trip.TripFuelEfficiency;
					}
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		private void	OnConnectionChanged(object Sender, EventArgs e)
		{
			// After data loads, the trip number and figures are reloaded on the UI thread.
			Marshalling.TaskRunner.RunOnUiThread(new Action(RefreshTrip));
		}

		private void ultraLabel1_Click(object sender, EventArgs e)
		{
			try
			{
				lock (reseting)
				{
					// Trip switch, label and recalculation run together under the lock so an
					// increment cannot show the old trip's totals.
					tripLog?.NextTrip();
					ShowTripNumber();
					Calculate();
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		private void resetTripMeter_Click(object sender, EventArgs e)
		{
			try
			{
				var Trip = tripLog?.ActiveTripMeter;
				if (Trip != null)
				{
					// Only asks when an active trip exists; answering No leaves it unchanged.
					DialogResult result = MessageBox.Show(this, WelmeBex.Resources.General.Strings.ResetTripMeterMessage,
															    WelmeBex.Resources.General.Strings.ResetTripMeterCaption,
                                                                MessageBoxButtons.YesNo,
																MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						lock (reseting)
						{
							// Recalculated at once so the labels reflect the reset meter.
							Trip.Reset();
							Calculate();
						}
					}
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		private void	RefreshTrip()
		{
			try
			{
				ShowTripNumber();
				Calculate();
			}
			catch (Exception e)
			{
				HandleException(e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Three equal percentage columns hold the gauges, each spanning both rows; the fixed
		/// 83-pixel column stacks the next-trip button over reset.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.ultraLabel1 = new Button();
			this.resetTrip = new Button();
			this.distance = new MetricLabel();
			this.tripFuelUsed = new MetricLabel();
			this.fuelUsed = new MetricLabel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33344F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33345F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33311F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
			this.tableLayoutPanel1.Controls.Add(this.ultraLabel1, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.distance, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.tripFuelUsed, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.fuelUsed, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.resetTrip, 3, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Margin = new Padding(2, 0, 2, 2);
			this.tableLayoutPanel1.Name = (string)StringDecoder.DecodeText067();
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new Size(370, 101);
			this.tableLayoutPanel1.TabIndex = 7;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Dock = DockStyle.Fill;
			this.ultraLabel1.Font = new Font((string)StringDecoder.DecodeText026(), 11.25F);
			this.ultraLabel1.ImeMode = ImeMode.NoControl;
			this.ultraLabel1.Location = new Point(287, 2);
			this.ultraLabel1.Margin = new Padding(2);
			this.ultraLabel1.Name = (string)StringDecoder.DecodeNewTripButtonName();
			this.ultraLabel1.Size = new Size(81, 46);
			this.ultraLabel1.TabIndex = 12;
			this.ultraLabel1.Text = (string)StringDecoder.DecodeNewTripButtonText();
			this.ultraLabel1.UseVisualStyleBackColor = true;
			this.ultraLabel1.Click += new EventHandler(this.ultraLabel1_Click);
			// 
			// resetTrip
			// 
			this.resetTrip.Dock = DockStyle.Fill;
			this.resetTrip.Font = new Font((string)StringDecoder.DecodeText026(), 11.25F);
			this.resetTrip.ImeMode = ImeMode.NoControl;
			this.resetTrip.Location = new Point(287, 52);
			this.resetTrip.Margin = new Padding(2);
			this.resetTrip.Name = (string)StringDecoder.DecodeResetButtonName();
			this.resetTrip.Size = new Size(81, 47);
			this.resetTrip.TabIndex = 5;
			this.resetTrip.Text = (string)StringDecoder.DecodeResetButtonText();
			this.resetTrip.UseVisualStyleBackColor = true;
			this.resetTrip.Click += new EventHandler(this.resetTripMeter_Click);
			// 
			// distance
			// 
			this.distance.AllowDesignTime = true;
			this.distance.BackColor = Color.Transparent;
			this.distance.BackColor1 = Color.MidnightBlue;
			this.distance.BackColor2 = Color.DodgerBlue;
			this.distance.BorderColor = Color.Black;
			this.distance.BorderColor1 = Color.Gray;
			this.distance.BorderColor2 = Color.Black;
			this.distance.BorderWidth = 4;
			this.distance.BackgroundColor = Color.Transparent;
			this.distance.GradientStart = Color.MidnightBlue;
			this.distance.GradientEnd = Color.DodgerBlue;
			this.distance.Caption = (string)StringDecoder.DecodeDistanceTitle();
			this.distance.TitleBackColorStart = Color.WhiteSmoke;
			this.distance.TitleBackColorEnd = Color.Gray;
			this.distance.TitleTextColor = Color.Empty;
			this.distance.DisplayText = (string)StringDecoder.DecodeDefaultDisplayText();
			this.distance.Dock = DockStyle.Fill;
			this.distance.Font = new Font((string)StringDecoder.DecodeText026(), 27.75F, FontStyle.Bold);
			this.distance.ForeColor = SystemColors.ControlText;
			this.distance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.distance.Location = new Point(99, 2);
			this.distance.Margin = new Padding(4, 2, 4, 4);
			this.distance.Name = (string)StringDecoder.DecodeDistanceName();
			this.distance.DecimalPlaces = 1;
			this.tableLayoutPanel1.SetRowSpan(this.distance, 2);
			this.distance.Size = new Size(87, 95);
			this.distance.TabIndex = 11;
			this.distance.TitleBackColor1 = Color.WhiteSmoke;
			this.distance.TitleBackColor2 = Color.Gray;
			this.distance.TitleColor = Color.Empty;
			this.distance.TitleFont = new Font((string)StringDecoder.DecodeText026(), 12F);
			this.distance.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.distance.TitleText = (string)StringDecoder.DecodeDistanceTitle();
			this.distance.ForegroundColor = SystemColors.ControlText;
			// 
			// tripFuelUsed
			// 
			this.tripFuelUsed.AllowDesignTime = true;
			this.tripFuelUsed.BackColor = Color.Transparent;
			this.tripFuelUsed.BackColor1 = Color.MidnightBlue;
			this.tripFuelUsed.BackColor2 = Color.DodgerBlue;
			this.tripFuelUsed.BorderColor = Color.Black;
			this.tripFuelUsed.BorderColor1 = Color.Gray;
			this.tripFuelUsed.BorderColor2 = Color.Black;
			this.tripFuelUsed.BorderWidth = 4;
			this.tripFuelUsed.BackgroundColor = Color.Transparent;
			this.tripFuelUsed.GradientStart = Color.MidnightBlue;
			this.tripFuelUsed.GradientEnd = Color.DodgerBlue;
			this.tripFuelUsed.Caption = (string)StringDecoder.DecodeTripFuelUsedTitle();
			this.tripFuelUsed.TitleBackColorStart = Color.WhiteSmoke;
			this.tripFuelUsed.TitleBackColorEnd = Color.Gray;
			this.tripFuelUsed.TitleTextColor = Color.Empty;
			this.tripFuelUsed.DisplayText = (string)StringDecoder.DecodeDefaultDisplayText();
			this.tripFuelUsed.Dock = DockStyle.Fill;
			this.tripFuelUsed.Font = new Font((string)StringDecoder.DecodeText026(), 27.75F, FontStyle.Bold);
			this.tripFuelUsed.ForeColor = SystemColors.ControlText;
			this.tripFuelUsed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.tripFuelUsed.Location = new Point(194, 2);
			this.tripFuelUsed.Margin = new Padding(4, 2, 4, 4);
			this.tripFuelUsed.Name = (string)StringDecoder.DecodeTripFuelUsedName();
			this.tripFuelUsed.DecimalPlaces = 1;
			this.tableLayoutPanel1.SetRowSpan(this.tripFuelUsed, 2);
			this.tripFuelUsed.Size = new Size(87, 95);
			this.tripFuelUsed.TabIndex = 10;
			this.tripFuelUsed.TitleBackColor1 = Color.WhiteSmoke;
			this.tripFuelUsed.TitleBackColor2 = Color.Gray;
			this.tripFuelUsed.TitleColor = Color.Empty;
			this.tripFuelUsed.TitleFont = new Font((string)StringDecoder.DecodeText026(), 12F);
			this.tripFuelUsed.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.tripFuelUsed.TitleText = (string)StringDecoder.DecodeTripFuelUsedTitle();
			this.tripFuelUsed.ForegroundColor = SystemColors.ControlText;
			// 
			// fuelUsed
			// 
			this.fuelUsed.AllowDesignTime = true;
			this.fuelUsed.BackColor = Color.Transparent;
			this.fuelUsed.BackColor1 = Color.MidnightBlue;
			this.fuelUsed.BackColor2 = Color.DodgerBlue;
			this.fuelUsed.BorderColor = Color.Black;
			this.fuelUsed.BorderColor1 = Color.Gray;
			this.fuelUsed.BorderColor2 = Color.Black;
			this.fuelUsed.BorderWidth = 4;
			this.fuelUsed.BackgroundColor = Color.Transparent;
			this.fuelUsed.GradientStart = Color.MidnightBlue;
			this.fuelUsed.GradientEnd = Color.DodgerBlue;
			this.fuelUsed.Caption = (string)StringDecoder.DecodeFuelUsedTitle();
			this.fuelUsed.TitleBackColorStart = Color.WhiteSmoke;
			this.fuelUsed.TitleBackColorEnd = Color.Gray;
			this.fuelUsed.TitleTextColor = Color.Empty;
			this.fuelUsed.DisplayText = (string)StringDecoder.DecodeDefaultDisplayText();
			this.fuelUsed.Dock = DockStyle.Fill;
			this.fuelUsed.Font = new Font((string)StringDecoder.DecodeText026(), 27.75F, FontStyle.Bold);
			this.fuelUsed.ForeColor = SystemColors.ControlText;
			this.fuelUsed.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.fuelUsed.Location = new Point(4, 2);
			this.fuelUsed.Margin = new Padding(4, 2, 4, 4);
			this.fuelUsed.Name = (string)StringDecoder.DecodeFuelUsedName();
			this.fuelUsed.DecimalPlaces = 1;
			this.tableLayoutPanel1.SetRowSpan(this.fuelUsed, 2);
			this.fuelUsed.Size = new Size(87, 95);
			this.fuelUsed.TabIndex = 9;
			this.fuelUsed.TitleBackColor1 = Color.WhiteSmoke;
			this.fuelUsed.TitleBackColor2 = Color.Gray;
			this.fuelUsed.TitleColor = Color.Empty;
			this.fuelUsed.TitleFont = new Font((string)StringDecoder.DecodeText026(), 12F);
			this.fuelUsed.TitleGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.fuelUsed.TitleText = (string)StringDecoder.DecodeFuelUsedTitle();
			this.fuelUsed.ForegroundColor = SystemColors.ControlText;
			// 
			// TripMeterPanel
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = (string)StringDecoder.DecodeTripMeterName();
			this.Size = new Size(370, 101);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
