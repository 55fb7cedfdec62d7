/*
 * Settings panel that mirrors the day/night theme choice and the automatic switching schedule into
 * a shared Preferences object and reports mode changes to subscribers. Initialize pulls the scan
 * tool, preferences and status display from the context, then loads the radio buttons, checkbox
 * and time pickers; handlers that touch _preferences rely on it having run. Control events write
 * straight back to preferences, and the day button's change handler also raises ColorModeChanged.
 * The theme editor opens modeless behind a one-at-a-time flag, while the preferences editor and
 * dashboard selector open modally. Handler exceptions go to the status display when one is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
	using WelmeBex.OBD2.Applications.Properties;
	public class GeneralSetup : UserControl
	{
		/// <summary>
		/// True while the theme editor popup exists; cleared only when that popup is disposed, so
		/// repeated clicks cannot open a second editor.
		/// </summary>
		bool _dialogOpen;
		ScanTool _scanTool;
		IErrorDisplay _display;
		IContext _context;
		Preferences _preferences;
		EventHandler<ColorModeChangedEventArgs> _colorModeChanged;
		IContainer components;
		TableLayoutPanel _mainTableLayoutPanel;
		GroupBox _colorModeGroupBox;
		TableLayoutPanel _colorModeTableLayoutPanel;
		RadioButton _nightRadioButton;
		RadioButton _dayRadioButton;
		GroupBox _preferencesGroupBox;
		TableLayoutPanel _colorSettingsTableLayoutPanel;
		Button _editSkinButton;
		Button _customDashboardSelectButton;
		TableLayoutPanel _autoSwitchTableLayoutPanel;
		DateTimePicker _startTimePicker;
		CheckBox _enableDayNightSwitchingCheckBox;
		Label _dayStartLabel;
		DateTimePicker _nightTimePicker;
		Label _nightStartLabel;
		Button _preferencesButton;

		public GeneralSetup()
		{
			InitializeComponent();
		}
		public void Initialize(IContext context)
		{
			_context = context;
			_scanTool = context.ScanTool;
			// Goes through the property so the unit system and radio buttons are synced, and must
			// precede the next lines, which dereference _preferences.
			Preferences = context.Preferences;
			_display = context.StatusDisplay;

			// Loading these controls can fire their change handlers, which write the same values
			// back into preferences.
			AutoColorSwitchingEnabled = _preferences.General.ColorModeSwitching.AutoSwitch;
			_startTimePicker.Value = _preferences.General.ColorModeSwitching.DayStart;
			_nightTimePicker.Value = _preferences.General.ColorModeSwitching.NightStart;
		}
		public void SetColorMode(ColorTheme theme)
		{
			BackColor = theme.BackColor;
			foreach (Control control in Controls)
				Themer.SetControlColorTheme(control, theme);
		}
		void SetColorModeInformation()
		{
			_scanTool.UnitSystem = _preferences.General.UnitSystem;

			// When the mode is Night, unchecking the day button fires its CheckedChanged handler,
			// which stores Night again and raises ColorModeChanged.
			_dayRadioButton.Checked = _preferences.General.ColorMode == ThemeMode.Day;
			_nightRadioButton.Checked = _preferences.General.ColorMode == ThemeMode.Night;
		}
		void DisplayError(Exception e)
		{
			if (_display != null)
				_display.DisplayError(e);
		}
		void ClearError()
		{
			if (_display != null)
				_display.ClearError();
		}
		/// <summary>
		/// Any mode other than Day or Night is ignored. Choosing Night unchecks the day button, so
		/// persistence and the event come from the day button's handler.
		/// </summary>
		public void SwitchColorMode(ThemeMode mode)
		{
			switch (mode)
			{
				case ThemeMode.Day:
					_dayRadioButton.Checked = true;
					break;
				case ThemeMode.Night:
					_nightRadioButton.Checked = true;
					break;
			}
		}
		/// <summary>
		/// Set-only: while auto switching is on, both radio buttons are disabled so the mode cannot
		/// be picked by hand.
		/// </summary>
		bool AutoColorSwitchingEnabled
		{
			set
			{
				_nightRadioButton.Enabled = !value;
				_dayRadioButton.Enabled = !value;
				_enableDayNightSwitchingCheckBox.Checked = value;
				_preferences.General.ColorModeSwitching.AutoSwitch = value;
			}
		}
		Preferences Preferences
		{
			get { return _preferences; }
			set
			{
				_preferences = value;
				if (_preferences != null)
					SetColorModeInformation();
			}
		}
		/// <summary>
		/// Wired to the day button's CheckedChanged, which fires on both check and uncheck. A false
		/// Checked therefore means Night was selected.
		/// </summary>
		void _dayRadioButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (_preferences != null)
				{
					_preferences.General.ColorMode = _dayRadioButton.Checked ? ThemeMode.Day : ThemeMode.Night;
					OnColorModeChanged(new ColorModeChangedEventArgs(_preferences.General.ColorMode));
				}
			}
			catch (Exception err)
			{
				DisplayError(err);
			}
		}
		void EditSkinButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (_dialogOpen == false)
				{
					PopupDialogForm popup = new PopupDialogForm(false);
					ColorThemeEditor ctbe = new ColorThemeEditor();
					popup.SetUserControl(ctbe);
					ctbe.SkinUpdated += ctbe_EditSkinButtonClicked;
					popup.Disposed += ctb_Disposed;
					popup.StartPosition = FormStartPosition.Manual;
					// Centres the popup over this control, for example a 600-wide panel and a
					// 400-wide popup give x = 100 in client coordinates before conversion to
					// screen coordinates.
					popup.Location = PointToScreen(new System.Drawing.Point((Width - popup.Width) / 2, (Height - popup.Height) / 2));
					popup.Show(this);
					_dialogOpen = true;
				}
			}
			catch (Exception err)
			{
				DisplayError(err);
			}
		}
		void ctb_Disposed(object sender, EventArgs e)
		{
			_dialogOpen = false;
		}
		/// <summary>
		/// A skin edit keeps the mode but re-raises the event with the current mode so listeners
		/// reapply the theme.
		/// </summary>
		void ctbe_EditSkinButtonClicked(object sender, EventArgs e)
		{
			try
			{
				if (_preferences != null)
					OnColorModeChanged(new ColorModeChangedEventArgs(_preferences.General.ColorMode));
			}
			catch (Exception err)
			{
				DisplayError(err);
			}
		}
		/// <summary>
		/// Wired to the day/night switching checkbox despite its name.
		/// </summary>
		void _autoDeleteDebugFilesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				AutoColorSwitchingEnabled = _enableDayNightSwitchingCheckBox.Checked;
			}
			catch (Exception err)
			{
				DisplayError(err);
			}
		}
		void _startTimePicker_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				_preferences.General.ColorModeSwitching.DayStart = _startTimePicker.Value;
			}
			catch (Exception err)
			{
				DisplayError(err);
			}
		}
		void _nightTimePicker_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				_preferences.General.ColorModeSwitching.NightStart = _nightTimePicker.Value;
			}
			catch (Exception err)
			{
				DisplayError(err);
			}
		}
		void _preferencesButton_Click(object sender, EventArgs e)
		{
			try
			{
				ClearError();

				using (PopupDialogForm popup = new PopupDialogForm(DialogButtons.OKCancel))
				{
					PreferenceEditor pe = new PreferenceEditor(_context);
					popup.SetUserControl(pe);
					// Preferences are applied only on OK; Cancel discards the editor's changes.
					if (popup.ShowDialog(this) == DialogResult.OK)
						pe.ApplyPreferences();
				}
			}
			catch (Exception err)
			{
				DisplayError(err);
			}
		}
		void _customDashboardSelectButton_Click(object sender, EventArgs e)
		{
			try
			{
				ClearError();

				using (PopupDialogForm popup = new PopupDialogForm())
				{
					CustomDashboardSelector selector = new CustomDashboardSelector(_context);

					popup.SetUserControl(selector);
					if (popup.ShowDialog(this) == DialogResult.OK)
					{
						var dfi = selector.GetSelectedDashFileInfo();
						// With no selection the stored dashboard path stays unchanged.
						if (dfi != null)
							_preferences.General.DashboardSettings.CustomDashboardFilePath = dfi.FullName;
					}
				}
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}
		}
		public event EventHandler<ColorModeChangedEventArgs> ColorModeChanged
		{
			add { _colorModeChanged += value; }
			remove { _colorModeChanged -= value; }
		}
		/// <summary>
		/// Copying the delegate first means an unsubscribe between the null check and the call
		/// cannot leave a null handler.
		/// </summary>
		protected void OnColorModeChanged(ColorModeChangedEventArgs e)
		{
			EventHandler<ColorModeChangedEventArgs> handler = _colorModeChanged;
			if (handler != null)
				handler(this, e);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// The day button is checked before its CheckedChanged handler is attached, so construction
		/// raises no mode change.
		/// </summary>
		void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GeneralSetup));
			_mainTableLayoutPanel = new TableLayoutPanel();
			_colorModeGroupBox = new GroupBox();
			_colorModeTableLayoutPanel = new TableLayoutPanel();
			_colorSettingsTableLayoutPanel = new TableLayoutPanel();
			_editSkinButton = new Button();
			_customDashboardSelectButton = new Button();
			_autoSwitchTableLayoutPanel = new TableLayoutPanel();
			_startTimePicker = new DateTimePicker();
			_enableDayNightSwitchingCheckBox = new CheckBox();
			_dayStartLabel = new Label();
			_nightTimePicker = new DateTimePicker();
			_nightStartLabel = new Label();
			_nightRadioButton = new RadioButton();
			_dayRadioButton = new RadioButton();
			_preferencesGroupBox = new GroupBox();
			_preferencesButton = new Button();
			_mainTableLayoutPanel.SuspendLayout();
			_colorModeGroupBox.SuspendLayout();
			_colorModeTableLayoutPanel.SuspendLayout();
			_colorSettingsTableLayoutPanel.SuspendLayout();
			_autoSwitchTableLayoutPanel.SuspendLayout();
			_preferencesGroupBox.SuspendLayout();
			SuspendLayout();

			resources.ApplyResources(_mainTableLayoutPanel, "_mainTableLayoutPanel");
			_mainTableLayoutPanel.Controls.Add(_colorModeGroupBox, 1, 0);
			_mainTableLayoutPanel.Controls.Add(_preferencesGroupBox, 0, 0);
			_mainTableLayoutPanel.Name = "_mainTableLayoutPanel";

			_colorModeGroupBox.Controls.Add(_colorModeTableLayoutPanel);
			resources.ApplyResources(_colorModeGroupBox, "_colorModeGroupBox");
			_colorModeGroupBox.MaximumSize = new System.Drawing.Size(306, 563);
			_colorModeGroupBox.Name = "_colorModeGroupBox";
			_colorModeGroupBox.TabStop = false;

			resources.ApplyResources(_colorModeTableLayoutPanel, "_colorModeTableLayoutPanel");
			_colorModeTableLayoutPanel.Controls.Add(_colorSettingsTableLayoutPanel, 0, 1);
			_colorModeTableLayoutPanel.Controls.Add(_nightRadioButton, 1, 0);
			_colorModeTableLayoutPanel.Controls.Add(_dayRadioButton, 0, 0);
			_colorModeTableLayoutPanel.Name = "_colorModeTableLayoutPanel";

			resources.ApplyResources(_colorSettingsTableLayoutPanel, "_colorSettingsTableLayoutPanel");
			_colorModeTableLayoutPanel.SetColumnSpan(_colorSettingsTableLayoutPanel, 2);
			_colorSettingsTableLayoutPanel.Controls.Add(_editSkinButton, 0, 1);
			_colorSettingsTableLayoutPanel.Controls.Add(_customDashboardSelectButton, 1, 1);
			_colorSettingsTableLayoutPanel.Controls.Add(_autoSwitchTableLayoutPanel, 0, 0);
			_colorSettingsTableLayoutPanel.Name = "_colorSettingsTableLayoutPanel";

			resources.ApplyResources(_editSkinButton, "_editSkinButton");
			_editSkinButton.Image = Resources.SkinEditor24x24;
			_editSkinButton.Name = "_editSkinButton";
			_editSkinButton.UseVisualStyleBackColor = true;
			_editSkinButton.Click += EditSkinButton_Click;

			resources.ApplyResources(_customDashboardSelectButton, "_customDashboardSelectButton");
			_customDashboardSelectButton.Image = Resources.DashboardSelector32x32;
			_customDashboardSelectButton.Name = "_customDashboardSelectButton";
			_customDashboardSelectButton.UseVisualStyleBackColor = true;
			_customDashboardSelectButton.Click += _customDashboardSelectButton_Click;

			resources.ApplyResources(_autoSwitchTableLayoutPanel, "_autoSwitchTableLayoutPanel");
			_colorSettingsTableLayoutPanel.SetColumnSpan(_autoSwitchTableLayoutPanel, 2);
			_autoSwitchTableLayoutPanel.Controls.Add(_startTimePicker, 0, 2);
			_autoSwitchTableLayoutPanel.Controls.Add(_enableDayNightSwitchingCheckBox, 0, 0);
			_autoSwitchTableLayoutPanel.Controls.Add(_dayStartLabel, 0, 1);
			_autoSwitchTableLayoutPanel.Controls.Add(_nightTimePicker, 1, 2);
			_autoSwitchTableLayoutPanel.Controls.Add(_nightStartLabel, 1, 1);
			_autoSwitchTableLayoutPanel.Name = "_autoSwitchTableLayoutPanel";

			resources.ApplyResources(_startTimePicker, "_startTimePicker");
			_startTimePicker.Format = DateTimePickerFormat.Time;
			_startTimePicker.Name = "_startTimePicker";
			_startTimePicker.ShowUpDown = true;
			_startTimePicker.ValueChanged += _startTimePicker_ValueChanged;

			resources.ApplyResources(_enableDayNightSwitchingCheckBox, "_enableDayNightSwitchingCheckBox");
			_autoSwitchTableLayoutPanel.SetColumnSpan(_enableDayNightSwitchingCheckBox, 2);
			_enableDayNightSwitchingCheckBox.Name = "_enableDayNightSwitchingCheckBox";
			_enableDayNightSwitchingCheckBox.UseVisualStyleBackColor = true;
			_enableDayNightSwitchingCheckBox.CheckedChanged += _autoDeleteDebugFilesCheckBox_CheckedChanged;

			resources.ApplyResources(_dayStartLabel, "_dayStartLabel");
			_dayStartLabel.Name = "_dayStartLabel";

			resources.ApplyResources(_nightTimePicker, "_nightTimePicker");
			_nightTimePicker.Format = DateTimePickerFormat.Time;
			_nightTimePicker.Name = "_nightTimePicker";
			_nightTimePicker.ShowUpDown = true;
			_nightTimePicker.ValueChanged += _nightTimePicker_ValueChanged;

			resources.ApplyResources(_nightStartLabel, "_nightStartLabel");
			_nightStartLabel.Name = "_nightStartLabel";

			resources.ApplyResources(_nightRadioButton, "_nightRadioButton");
			_nightRadioButton.Image = Resources.Night24x24;
			_nightRadioButton.Name = "_nightRadioButton";
			_nightRadioButton.UseVisualStyleBackColor = true;

			resources.ApplyResources(_dayRadioButton, "_dayRadioButton");
			_dayRadioButton.Checked = true;
			_dayRadioButton.Image = Resources.Day24x24;
			_dayRadioButton.Name = "_dayRadioButton";
			_dayRadioButton.TabStop = true;
			_dayRadioButton.UseVisualStyleBackColor = true;
			_dayRadioButton.CheckedChanged += _dayRadioButton_Click;

			_preferencesGroupBox.Controls.Add(_preferencesButton);
			resources.ApplyResources(_preferencesGroupBox, "_preferencesGroupBox");
			_preferencesGroupBox.MaximumSize = new System.Drawing.Size(306, 282);
			_preferencesGroupBox.Name = "_preferencesGroupBox";
			_preferencesGroupBox.TabStop = false;

			_preferencesButton.Image = Resources.PreferenceEditor24x24;
			resources.ApplyResources(_preferencesButton, "_preferencesButton");
			_preferencesButton.Name = "_preferencesButton";
			_preferencesButton.UseVisualStyleBackColor = true;
			_preferencesButton.Click += _preferencesButton_Click;

			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_mainTableLayoutPanel);
			Name = "GeneralSetup";
			_mainTableLayoutPanel.ResumeLayout(false);
			_colorModeGroupBox.ResumeLayout(false);
			_colorModeTableLayoutPanel.ResumeLayout(false);
			_colorModeTableLayoutPanel.PerformLayout();
			_colorSettingsTableLayoutPanel.ResumeLayout(false);
			_autoSwitchTableLayoutPanel.ResumeLayout(false);
			_autoSwitchTableLayoutPanel.PerformLayout();
			_preferencesGroupBox.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
