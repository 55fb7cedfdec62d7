/*
 * Binds a settings panel to a shared context's fuel calculator. Initialize must run once before
 * use: it stores the context, loads the current calculation method, efficiency unit and fuel type
 * into the controls, then subscribes to calculator and vehicle events. After that, user changes to
 * the controls write straight to the calculator, and calculator fuel-type changes update the combo
 * box. The IMAP settings panel is created once and moved into or out of its group box whenever the
 * method changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Common;
using WelmeBex.Interfaces;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;

namespace WelmeBex.OBD2.Applications
{

	public class FuelCalculatorSetup : UserControl, ISupportColorThemes
	{
		private IContext _context;

		/// <summary>
		/// A single instance is reused, so any settings it holds survive when it is detached and
		/// later reattached.
		/// </summary>
		private IMAPFuelSetup _IMAPFuelSetup = new IMAPFuelSetup();

		private IContainer components;

		private TableLayoutPanel _InnerTableLayoutPanel;

		private GroupBox _SetupGroupBox;

		private RadioButton _AutoCalculateMethodRadioButton;

		private RadioButton _ManualCalculateMethodRadioButton;

		private GroupBox _IMAPSettingsGroupBox;

		private RadioButton _MAPFuelCalculationRadioButton;

		private GroupBox _EfficiencyUnitsGroupBox;

		private RadioButton _KmlRadioButton;

		private RadioButton _LPer100kmRadioButton;

		private GroupBox _ResetTotalFuelEconomyGroupBox;

		private Button _ResetTotalFuelEconomyButton;

		private FlowLayoutPanel _AutoMethodFlowLayoutPanel;

		private FlowLayoutPanel _EfficiencyUnitsFlowLayoutPanel;

		private Label _EngineTypeLabel;

		private ComboBox _EngineTypeComboBox;

		private TableLayoutPanel _FuelTypeTableLayoutPanel;

		private RadioButton _TankBasedFuelCalculationRadioButton;

		public FuelCalculatorSetup()
		{
			InitializeComponent();

			_KmlRadioButton.Text = FuelCalculator.GetMetricFuelEfficiencyUnitsName(MetricFuelEfficiencyUnits.KmPerLiter);
			_LPer100kmRadioButton.Text = FuelCalculator.GetMetricFuelEfficiencyUnitsName(MetricFuelEfficiencyUnits.LitersPer100Km);

			// Item order is the fuel-type mapping used elsewhere: index 0 is gasoline and index 1
			// is diesel.
			_EngineTypeComboBox.Items.Clear();
			_EngineTypeComboBox.Items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(FuelType.Gasoline));
			_EngineTypeComboBox.Items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(FuelType.Diesel));
			// No SelectedIndexChanged handler is attached yet, so this default does not write to
			// the calculator.
			_EngineTypeComboBox.SelectedIndex = 0;
		}

		public void SetColorMode(ColorTheme theme)
		{
			BackColor = theme.BackColor;

			foreach (Control control in Controls)
			{
				Themer.SetControlColorTheme(control, theme);
			}

			// The IMAP panel is themed on its own because it sits in the control tree only while
			// IMAP is selected.
			Themer.SetControlColorTheme(_IMAPFuelSetup, theme);
		}

		public void Initialize(IContext context)
		{
			// The radio handlers are wired in InitializeComponent and use _context, so it must be
			// set before any Checked assignment below.
			_context = context;

			_IMAPFuelSetup.Initialize(_context);

			// Checking a radio button raises its CheckedChanged handler, which writes the same
			// method back to the calculator.
			switch (_context.FuelCalculator.FuelRateCalculationMethod)
			{
				case FuelRateCalculationMethod.MassAirFlow:
					_AutoCalculateMethodRadioButton.Checked = true;
					break;
				case FuelRateCalculationMethod.IntakeManifoldPressure:
					_ManualCalculateMethodRadioButton.Checked = true;
					break;
				case FuelRateCalculationMethod.DirectFuelRate:
					_MAPFuelCalculationRadioButton.Checked = true;
					break;
				case FuelRateCalculationMethod.None:
					_TankBasedFuelCalculationRadioButton.Checked = true;
					break;
			}

			// Only _KmlRadioButton has a CheckedChanged handler, but checking either button in the
			// panel toggles Kml as well, so one handler covers both.
			switch (FuelCalculator.MetricFuelEfficiencyUnits)
			{
				case MetricFuelEfficiencyUnits.LitersPer100Km:
					_LPer100kmRadioButton.Checked = true;
					break;
				case MetricFuelEfficiencyUnits.KmPerLiter:
					_KmlRadioButton.Checked = true;
					break;
			}

			// This call is needed because the designer already checks the auto button; for
			// DistanceTraveled no CheckedChanged fires, so the IMAP panel would otherwise be left
			// unset.
			SetFuelMethod(_context.FuelCalculator.FuelRateCalculationMethod);

			// The combo box is synced before its SelectedIndexChanged handler is attached, so
			// loading the current fuel type does not write it back.
			SetFuelTypeUi();

			_context.FuelCalculator.FuelTypeChanged += FuelTypeChanged;

			_EngineTypeComboBox.SelectedIndexChanged += EngineType_SelectedIndexChanged;

			// Outside this edition the fuel-type panel is never disabled, because the vehicle
			// handler is never attached.
			if (Client.SyncClient.IsValid.Current?.IsEnabled == true)
			{
				_context.VehicleManagement.ActiveVehicleChanged += VehicleChanged_Evt;
			}
		}

		private void DisplayError(Exception e)
		{
			_context.StatusDisplay.DisplayError(e);
		}

		private void SetFuelTypeUi()
		{
			ThreadHelper.SyncExecute(this, () =>
				{
					try
					{
						if (_context.FuelCalculator.FuelType == FuelType.Diesel)
						{
							_EngineTypeComboBox.SelectedIndex = 1;
						}
						else
						{
							_EngineTypeComboBox.SelectedIndex = 0;
						}
					}
					catch (Exception e)
					{
						DisplayError(e);
					}
				});
		}

		/// <summary>
		/// The group box is rebuilt from the calculator's current method rather than from the
		/// argument, so callers set the calculator first.
		/// </summary>
		private void SetFuelMethod(FuelRateCalculationMethod method)
		{
			// Clearing first removes the IMAP panel whenever any other method is chosen.
			_IMAPSettingsGroupBox.Controls.Clear();

			if (_context.FuelCalculator.FuelRateCalculationMethod == FuelRateCalculationMethod.IntakeManifoldPressure)
			{
				_IMAPSettingsGroupBox.Controls.Add(_IMAPFuelSetup);

				_IMAPFuelSetup.Dock = DockStyle.Left;
			}
		}

		#region " Events "
		private void _AutoCalculateMethodRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// CheckedChanged also fires when a button is unchecked, so only the newly checked
				// button writes its method.
				if (_AutoCalculateMethodRadioButton.Checked)
				{
					_context.FuelCalculator.FuelRateCalculationMethod = FuelRateCalculationMethod.MassAirFlow;
					SetFuelMethod(FuelRateCalculationMethod.MassAirFlow);
				}
			}
			catch (Exception excep)
			{
				DisplayError(excep);
			}
		}

		private void _ManualCalculateMethodRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (_ManualCalculateMethodRadioButton.Checked)
				{
					_context.FuelCalculator.FuelRateCalculationMethod = FuelRateCalculationMethod.IntakeManifoldPressure;
					SetFuelMethod(FuelRateCalculationMethod.IntakeManifoldPressure);
				}
			}
			catch (Exception excep)
			{
				DisplayError(excep);
			}
		}

		private void _MAPFuelCalculationRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (_MAPFuelCalculationRadioButton.Checked)
				{
					_context.FuelCalculator.FuelRateCalculationMethod = FuelRateCalculationMethod.DirectFuelRate;
					SetFuelMethod(FuelRateCalculationMethod.DirectFuelRate);
				}
			}
			catch (Exception excep)
			{
				DisplayError(excep);
			}
		}

		private void _TankBasedFuelCalculationRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (_TankBasedFuelCalculationRadioButton.Checked)
				{
					_context.FuelCalculator.FuelRateCalculationMethod = FuelRateCalculationMethod.None;
					SetFuelMethod(FuelRateCalculationMethod.None);
				}
			}
			catch (Exception excep)
			{
				DisplayError(excep);
			}
		}

		private void EfficiencyUnitsRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (_KmlRadioButton.Checked)
				{
					FuelCalculator.MetricFuelEfficiencyUnits = MetricFuelEfficiencyUnits.KmPerLiter;
				}
				else
				{
					FuelCalculator.MetricFuelEfficiencyUnits = MetricFuelEfficiencyUnits.LitersPer100Km;
				}

				// Switching to English and back to Metric leaves the unit system unchanged but
				// passes through two changes. This only happens when the unit system is already
				// Metric.
				if (_context.ScanTool.UnitSystem == UnitSystem.Metric)
				{
					_context.ScanTool.UnitSystem = UnitSystem.English;

					_context.ScanTool.UnitSystem = UnitSystem.Metric;
				}
			}
			catch (Exception excep)
			{
				DisplayError(excep);
			}
		}

		private void _ResetButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The total is reset only when the user answers Yes; No leaves it untouched.
				if (MessageBox.Show(this, Properties.Resources.ResetTotalFuelEconomyMessage, Properties.Resources.ResetTotalFuelEconomyCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					_context.FuelCalculator.ResetTotalMPG();
				}
			}
			catch (Exception excep)
			{
				DisplayError(excep);
			}
		}

		/// <summary>
		/// Calculator fuel-type changes reach the combo box here; setting its index then runs
		/// EngineType_SelectedIndexChanged.
		/// </summary>
		private void FuelTypeChanged(object sender, EventArgs e)
		{
			try
			{
				SetFuelTypeUi();
			}
			catch (Exception excep)
			{
				DisplayError(excep);
			}
		}

		private void EngineType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Any index other than 1 maps to gasoline, matching the item order set in the
				// constructor.
				if (_EngineTypeComboBox.SelectedIndex == 1)
				{
					_context.FuelCalculator.FuelType = FuelType.Diesel;
				}
				else
				{
					_context.FuelCalculator.FuelType = FuelType.Gasoline;
				}
			}
			catch (Exception excep)
			{
				DisplayError(excep);
			}
		}

		private void VehicleChanged_Evt(object sender, EventArgs e)
		{
			ThreadHelper.SyncExecute(this, () =>
				{
					try
					{
						// The fuel-type controls are enabled only while no vehicle is active. This
						// runs only on a vehicle change, not from Initialize.
						_FuelTypeTableLayoutPanel.Enabled = (_context.VehicleManagement.ActiveVehicle == null);
					}
					catch (Exception excp)
					{
						DisplayError(excp);
					}
				});
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing && _context != null)
			{
				_context.FuelCalculator.FuelTypeChanged -= FuelTypeChanged;
				_context.VehicleManagement.ActiveVehicleChanged -= VehicleChanged_Evt;
			}
			if (disposing)
			{
				_IMAPFuelSetup.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The designer checks the auto-method and km/l buttons by default; Initialize overrides
		/// both from the calculator.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FuelCalculatorSetup));
			_InnerTableLayoutPanel = new TableLayoutPanel();
			_SetupGroupBox = new GroupBox();
			_AutoMethodFlowLayoutPanel = new FlowLayoutPanel();
			_AutoCalculateMethodRadioButton = new RadioButton();
			_ManualCalculateMethodRadioButton = new RadioButton();
			_MAPFuelCalculationRadioButton = new RadioButton();
			_IMAPSettingsGroupBox = new GroupBox();
			_EfficiencyUnitsGroupBox = new GroupBox();
			_EfficiencyUnitsFlowLayoutPanel = new FlowLayoutPanel();
			_KmlRadioButton = new RadioButton();
			_LPer100kmRadioButton = new RadioButton();
			_ResetTotalFuelEconomyGroupBox = new GroupBox();
			_FuelTypeTableLayoutPanel = new TableLayoutPanel();
			_EngineTypeComboBox = new ComboBox();
			_EngineTypeLabel = new Label();
			_ResetTotalFuelEconomyButton = new Button();
			_TankBasedFuelCalculationRadioButton = new RadioButton();
			_InnerTableLayoutPanel.SuspendLayout();
			_SetupGroupBox.SuspendLayout();
			_AutoMethodFlowLayoutPanel.SuspendLayout();
			_EfficiencyUnitsGroupBox.SuspendLayout();
			_EfficiencyUnitsFlowLayoutPanel.SuspendLayout();
			_ResetTotalFuelEconomyGroupBox.SuspendLayout();
			_FuelTypeTableLayoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// _InnerTableLayoutPanel
			// 
			resources.ApplyResources(_InnerTableLayoutPanel, "_InnerTableLayoutPanel");
			_InnerTableLayoutPanel.Controls.Add(_SetupGroupBox, 0, 0);
			_InnerTableLayoutPanel.Controls.Add(_IMAPSettingsGroupBox, 1, 0);
			_InnerTableLayoutPanel.Controls.Add(_EfficiencyUnitsGroupBox, 0, 1);
			_InnerTableLayoutPanel.Controls.Add(_ResetTotalFuelEconomyGroupBox, 1, 1);
			_InnerTableLayoutPanel.Name = "_InnerTableLayoutPanel";
			// 
			// _SetupGroupBox
			// 
			_SetupGroupBox.Controls.Add(_AutoMethodFlowLayoutPanel);
			resources.ApplyResources(_SetupGroupBox, "_SetupGroupBox");
			_SetupGroupBox.MaximumSize = new Size(200, 200);
			_SetupGroupBox.MinimumSize = new Size(190, 110);
			_SetupGroupBox.Name = "_SetupGroupBox";
			_SetupGroupBox.TabStop = false;
			// 
			// _AutoMethodFlowLayoutPanel
			// 
			_AutoMethodFlowLayoutPanel.Controls.Add(_AutoCalculateMethodRadioButton);
			_AutoMethodFlowLayoutPanel.Controls.Add(_ManualCalculateMethodRadioButton);
			_AutoMethodFlowLayoutPanel.Controls.Add(_MAPFuelCalculationRadioButton);
			_AutoMethodFlowLayoutPanel.Controls.Add(_TankBasedFuelCalculationRadioButton);
			resources.ApplyResources(_AutoMethodFlowLayoutPanel, "_AutoMethodFlowLayoutPanel");
			_AutoMethodFlowLayoutPanel.Name = "_AutoMethodFlowLayoutPanel";
			// 
			// _AutoCalculateMethodRadioButton
			// 
			resources.ApplyResources(_AutoCalculateMethodRadioButton, "_AutoCalculateMethodRadioButton");
			_AutoCalculateMethodRadioButton.Checked = true;
			_AutoCalculateMethodRadioButton.Name = "_AutoCalculateMethodRadioButton";
			_AutoCalculateMethodRadioButton.UseVisualStyleBackColor = true;
			_AutoCalculateMethodRadioButton.CheckedChanged += _AutoCalculateMethodRadioButton_CheckedChanged;
			// 
			// _ManualCalculateMethodRadioButton
			// 
			resources.ApplyResources(_ManualCalculateMethodRadioButton, "_ManualCalculateMethodRadioButton");
			_ManualCalculateMethodRadioButton.Name = "_ManualCalculateMethodRadioButton";
			_ManualCalculateMethodRadioButton.UseVisualStyleBackColor = true;
			_ManualCalculateMethodRadioButton.CheckedChanged += _ManualCalculateMethodRadioButton_CheckedChanged;
			// 
			// _MAPFuelCalculationRadioButton
			// 
			resources.ApplyResources(_MAPFuelCalculationRadioButton, "_MAPFuelCalculationRadioButton");
			_MAPFuelCalculationRadioButton.Name = "_MAPFuelCalculationRadioButton";
			_MAPFuelCalculationRadioButton.UseVisualStyleBackColor = true;
			_MAPFuelCalculationRadioButton.CheckedChanged += _MAPFuelCalculationRadioButton_CheckedChanged;
			// 
			// _IMAPSettingsGroupBox
			// 
			resources.ApplyResources(_IMAPSettingsGroupBox, "_IMAPSettingsGroupBox");
			_IMAPSettingsGroupBox.Name = "_IMAPSettingsGroupBox";
			_IMAPSettingsGroupBox.TabStop = false;
			// 
			// _EfficiencyUnitsGroupBox
			// 
			_EfficiencyUnitsGroupBox.Controls.Add(_EfficiencyUnitsFlowLayoutPanel);
			resources.ApplyResources(_EfficiencyUnitsGroupBox, "_EfficiencyUnitsGroupBox");
			_EfficiencyUnitsGroupBox.MinimumSize = new Size(190, 110);
			_EfficiencyUnitsGroupBox.Name = "_EfficiencyUnitsGroupBox";
			_EfficiencyUnitsGroupBox.TabStop = false;
			// 
			// _EfficiencyUnitsFlowLayoutPanel
			// 
			_EfficiencyUnitsFlowLayoutPanel.Controls.Add(_KmlRadioButton);
			_EfficiencyUnitsFlowLayoutPanel.Controls.Add(_LPer100kmRadioButton);
			resources.ApplyResources(_EfficiencyUnitsFlowLayoutPanel, "_EfficiencyUnitsFlowLayoutPanel");
			_EfficiencyUnitsFlowLayoutPanel.Name = "_EfficiencyUnitsFlowLayoutPanel";
			// 
			// _KmlRadioButton
			// 
			resources.ApplyResources(_KmlRadioButton, "_KmlRadioButton");
			_KmlRadioButton.Checked = true;
			_KmlRadioButton.Name = "_KmlRadioButton";
			_KmlRadioButton.TabStop = true;
			_KmlRadioButton.UseVisualStyleBackColor = true;
			_KmlRadioButton.CheckedChanged += EfficiencyUnitsRadioButton_CheckedChanged;
			// 
			// _LPer100kmRadioButton
			// 
			resources.ApplyResources(_LPer100kmRadioButton, "_LPer100kmRadioButton");
			_LPer100kmRadioButton.Name = "_LPer100kmRadioButton";
			_LPer100kmRadioButton.UseVisualStyleBackColor = true;
			// 
			// _ResetTotalFuelEconomyGroupBox
			// 
			_ResetTotalFuelEconomyGroupBox.Controls.Add(_FuelTypeTableLayoutPanel);
			_ResetTotalFuelEconomyGroupBox.Controls.Add(_ResetTotalFuelEconomyButton);
			resources.ApplyResources(_ResetTotalFuelEconomyGroupBox, "_ResetTotalFuelEconomyGroupBox");
			_ResetTotalFuelEconomyGroupBox.Name = "_ResetTotalFuelEconomyGroupBox";
			_ResetTotalFuelEconomyGroupBox.TabStop = false;
			// 
			// _FuelTypeTableLayoutPanel
			// 
			resources.ApplyResources(_FuelTypeTableLayoutPanel, "_FuelTypeTableLayoutPanel");
			_FuelTypeTableLayoutPanel.Controls.Add(_EngineTypeComboBox, 1, 0);
			_FuelTypeTableLayoutPanel.Controls.Add(_EngineTypeLabel, 0, 0);
			_FuelTypeTableLayoutPanel.Name = "_FuelTypeTableLayoutPanel";
			// 
			// _EngineTypeComboBox
			// 
			resources.ApplyResources(_EngineTypeComboBox, "_EngineTypeComboBox");
			_EngineTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			_EngineTypeComboBox.FormattingEnabled = true;
			_EngineTypeComboBox.Name = "_EngineTypeComboBox";
			// 
			// _EngineTypeLabel
			// 
			resources.ApplyResources(_EngineTypeLabel, "_EngineTypeLabel");
			_EngineTypeLabel.Name = "_EngineTypeLabel";
			// 
			// _ResetTotalFuelEconomyButton
			// 
			resources.ApplyResources(_ResetTotalFuelEconomyButton, "_ResetTotalFuelEconomyButton");
			_ResetTotalFuelEconomyButton.Image = Properties.Resources.Reset24x24;
			_ResetTotalFuelEconomyButton.MinimumSize = new Size(0, 34);
			_ResetTotalFuelEconomyButton.Name = "_ResetTotalFuelEconomyButton";
			_ResetTotalFuelEconomyButton.UseVisualStyleBackColor = true;
			_ResetTotalFuelEconomyButton.Click += _ResetButton_Click;
			// 
			// _TankBasedFuelCalculationRadioButton
			// 
			resources.ApplyResources(_TankBasedFuelCalculationRadioButton, "_TankBasedFuelCalculationRadioButton");
			_TankBasedFuelCalculationRadioButton.Name = "_TankBasedFuelCalculationRadioButton";
			_TankBasedFuelCalculationRadioButton.UseVisualStyleBackColor = true;
			_TankBasedFuelCalculationRadioButton.CheckedChanged += _TankBasedFuelCalculationRadioButton_CheckedChanged;
			// 
			// FuelCalculatorSetup
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_InnerTableLayoutPanel);
			Name = "FuelCalculatorSetup";
			_InnerTableLayoutPanel.ResumeLayout(false);
			_SetupGroupBox.ResumeLayout(false);
			_AutoMethodFlowLayoutPanel.ResumeLayout(false);
			_AutoMethodFlowLayoutPanel.PerformLayout();
			_EfficiencyUnitsGroupBox.ResumeLayout(false);
			_EfficiencyUnitsFlowLayoutPanel.ResumeLayout(false);
			_EfficiencyUnitsFlowLayoutPanel.PerformLayout();
			_ResetTotalFuelEconomyGroupBox.ResumeLayout(false);
			_ResetTotalFuelEconomyGroupBox.PerformLayout();
			_FuelTypeTableLayoutPanel.ResumeLayout(false);
			_FuelTypeTableLayoutPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
