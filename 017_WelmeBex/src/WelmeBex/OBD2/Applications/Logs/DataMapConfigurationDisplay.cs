/*
 * Backs a settings panel that edits one DataMapConfiguration in place: Initialize stores the
 * context and loads the configuration, then each text box's TextChanged handler parses its text
 * and writes the value straight into that configuration or flags the box. Item buttons open a
 * single-select picker in a modal dialog and write the chosen item back. Flagged boxes are tracked
 * by errorProvider, and ButtonEnabled is true only while none are flagged; SetButtonState is
 * raised only when that flag actually flips. GetConfiguration copies the name, precisions,
 * statistic and colours into the same instance and returns it, so Initialize must run before any
 * handler or GetConfiguration.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.OBD2.Applications.Properties;
using WelmeBex.Interfaces;
using WelmeBex.Interfaces.Plotting;
using WelmeBex.Resources;

namespace WelmeBex.OBD2.Applications.Logs
{
    /// <summary>
    /// Provides user control for configuration of a data map
    /// </summary>
    public partial class DataMapConfigurationDisplay : UserControl, IHasDisplayOptions, IEnablesButton
    {
        /// <summary>
        /// Set by Initialize; used to build item selectors and to report exceptions through its
        /// StatusDisplay.
        /// </summary>
        private IContext context;
        /// <summary>
        /// The instance being edited; handlers mutate it directly, so a value typed into a valid
        /// box is already stored before GetConfiguration is called.
        /// </summary>
        private DataMapConfiguration configuration;
        /// <summary>
        /// Holds the enum values in the same order their descriptions were added to
        /// statisticComboBox, so a combo index maps directly to an entry here.
        /// </summary>
        private StatisticalValue[] statisticalValues;
        /// <summary>
        /// The set of currently flagged controls; its HasErrors drives ButtonEnabled.
        /// </summary>
        private ErrorProviderWrapper errorProvider = new ErrorProviderWrapper();
        /// <summary>
        /// Backing delegate for the SetButtonState event, kept by the explicit add and remove
        /// accessors.
        /// </summary>
        private EventHandler<SetButtonStateEventArgs> setButtonStateHandler;

        public DataMapConfigurationDisplay()
        {
            InitializeComponent();
            statisticComboBox.BeginUpdate();
            try
            {
                statisticComboBox.Items.Clear();
                // Enum.GetValues returns the values in a fixed order, and the loop adds one item
                // per value, which keeps combo indices aligned with statisticalValues.
                statisticalValues = (StatisticalValue[])Enum.GetValues(typeof(StatisticalValue));
                foreach (StatisticalValue statisticalValue in statisticalValues)
                {
                    int index = statisticComboBox.Items.Add(statisticalValue.GetDescription());
                    // Mean becomes the initial selection, so SelectedIndex is valid even before
                    // any configuration is loaded.
                    if (statisticalValue == StatisticalValue.Mean)
                    {
                        statisticComboBox.SelectedIndex = index;
                    }
                }
            }
            finally
            {
                statisticComboBox.EndUpdate();
            }
        }

        /// <summary>
        /// Setter writes through to the configuration and refreshes the read-only text box with the
        /// item's Name; it requires configuration and a non-null item.
        /// </summary>
        private WelmeBex.Utilities.LoggableItem RowItem
        {
            get
            {
                return configuration.RowItem;
            }
            set
            {
                configuration.RowItem = value;
                rowItemTextBox.Text = (configuration.RowItem.Name);
            }
        }

        private WelmeBex.Utilities.LoggableItem ColumnItem
        {
            get
            {
                return configuration.ColumnItem;
            }
            set
            {
                configuration.ColumnItem = value;
                columnItemTextBox.Text = (configuration.ColumnItem.Name);
            }
        }

        private WelmeBex.Utilities.LoggableItem CellItem
        {
            get
            {
                return configuration.CellItem;
            }
            set
            {
                configuration.CellItem = value;
                cellItemTextBox.Text = (configuration.CellItem.Name);
            }
        }

        #region IDisplayOptions Members

        /// <summary>
        /// Initialize the display with the given configuration,
        /// </summary>
        public void Initialize(
            IContext context,
            DataMapConfiguration dataMapConfiguration)
        {
            // The context is stored before the configuration is loaded; the item buttons and every
            // error report read it.
            this.context = context;
            LoadConfiguration(dataMapConfiguration);
        }

        /// <summary>
        /// Only the name, precisions, statistic and colours are copied here; ranges, point counts
        /// and threshold values were already written by the TextChanged handlers, and rejected text
        /// leaves the previously stored value in place.
        /// </summary>
        public DataMapConfiguration GetConfiguration()
        {
            configuration.Name = (nameTextBox.Text);
            // Each precision combo box must have a selection whose text is an integer; otherwise
            // SelectedItem.ToString or int.Parse throws.
            configuration.RowPrecision = int.Parse(rowPrecisionComboBox.SelectedItem.ToString());
            configuration.ColumnPrecision = int.Parse(columnPrecisionComboBox.SelectedItem.ToString());
            configuration.CellPrecision = int.Parse(cellPrecisionComboBox.SelectedItem.ToString());
            // Relies on the index alignment set up in the constructor; with no selection, index -1
            // would be out of range.
            configuration.StatisticalValue = statisticalValues[statisticComboBox.SelectedIndex];
            // Colour slots 0 to 3 pair with the threshold values written by the colorValue
            // handlers at the same indices.
            configuration.ColorMap.SetValue(0, color0Picker.Color);
            configuration.ColorMap.SetValue(1, color1Picker.Color);
            configuration.ColorMap.SetValue(2, color2Picker.Color);
            configuration.ColorMap.SetValue(3, color3Picker.Color);
            return configuration;
        }

        #endregion

        private void DisplayError(Exception e)
        {
            this.context.StatusDisplay.DisplayError(e);
        }

        /// <summary>
        /// Shows the configuration in every box: the name, the three items, each scale's range
        /// and points, the precisions, the statistic, and the colour map's thresholds and colours.
        /// Text written to the range, point and threshold boxes goes back through their
        /// TextChanged handlers, which store the same values.
        /// </summary>
        private void LoadConfiguration(DataMapConfiguration dataMapConfiguration)
        {
            configuration = dataMapConfiguration;
            nameTextBox.Text = configuration.Name;
            RowItem = configuration.RowItem;
            ColumnItem = configuration.ColumnItem;
            CellItem = configuration.CellItem;
            rowMinTextBox.Text = configuration.RowScale.Min.ToString();
            rowMaxTextBox.Text = configuration.RowScale.Max.ToString();
            rowPointsTextBox.Text = configuration.RowScale.NumberOfPoints.ToString();
            columnMinTextBox.Text = configuration.ColumnScale.Min.ToString();
            columnMaxTextBox.Text = configuration.ColumnScale.Max.ToString();
            columnPointsTextBox.Text = configuration.ColumnScale.NumberOfPoints.ToString();
            rowPrecisionComboBox.SelectedItem = configuration.RowPrecision.ToString();
            columnPrecisionComboBox.SelectedItem = configuration.ColumnPrecision.ToString();
            cellPrecisionComboBox.SelectedItem = configuration.CellPrecision.ToString();
            statisticComboBox.SelectedIndex = Array.IndexOf(statisticalValues, configuration.StatisticalValue);
            colorValue0TextBox.Text = configuration.ColorMap.BreakPoints[0].ToString();
            colorValue1TextBox.Text = configuration.ColorMap.BreakPoints[1].ToString();
            colorValue2TextBox.Text = configuration.ColorMap.BreakPoints[2].ToString();
            colorValue3TextBox.Text = configuration.ColorMap.BreakPoints[3].ToString();
            color0Picker.Color = configuration.ColorMap.Colors[0];
            color1Picker.Color = configuration.ColorMap.Colors[1];
            color2Picker.Color = configuration.ColorMap.Colors[2];
            color3Picker.Color = configuration.ColorMap.Colors[3];
        }

        /// <summary>
        /// Puts a PID item's value range into the two range boxes; other items leave them as they
        /// are.
        /// </summary>
        private void UpdateRange(WelmeBex.Utilities.LoggableItem item, TextBox minTextBox, TextBox maxTextBox)
        {
            WelmeBex.Utilities.PIDLoggableItem pidItem = item as WelmeBex.Utilities.PIDLoggableItem;
            if (pidItem != null)
            {
                minTextBox.Text = RoundValue(pidItem.PID.MinimumValue).ToString();
                maxTextBox.Text = RoundValue(pidItem.PID.MaximumValue).ToString();
            }
        }

        /// <summary>
        /// Picks decimal places by magnitude: 123.456 gives 123, 5.6789 gives 5.68, 0.123456 gives
        /// 0.1235. Exactly 10 falls in the two-place band and exactly 1 in the four-place band.
        /// Math.Round uses banker's rounding by default, so 2.5 rounds to 2.
        /// </summary>
        private double RoundValue(double value)
        {
            if (Math.Abs(value) > 10)
            {
                return Math.Round(value, 0);
            }
            else if (Math.Abs(value) > 1)
            {
                return Math.Round(value, 2);
            }
            else
            {
                return Math.Round(value, 4);
            }
        }

        /// <summary>
        /// All four colours are read before any is written; assigning in place would overwrite a
        /// colour before it was copied. Only the pickers change, not the thresholds, and the
        /// configuration picks the new order up in GetConfiguration.
        /// </summary>
        private void ReverseColors()
        {
            Color color0 = this.color0Picker.Color;
            Color color1 = this.color1Picker.Color;
            Color color2 = this.color2Picker.Color;
            Color color3 = this.color3Picker.Color;

            this.color0Picker.Color = color3;
            this.color1Picker.Color = color2;
            this.color2Picker.Color = color1;
            this.color3Picker.Color = color0;
        }

        /// <summary>
        /// Compares ButtonEnabled before and after flagging, so listeners hear only transitions;
        /// flagging an already flagged box raises nothing. Any exception is routed to the status
        /// display, not thrown.
        /// </summary>
        private void SetError(Control control)
        {
            try
            {
                bool wasEnabled = this.ButtonEnabled;
                this.errorProvider.SetError(control);
                if (wasEnabled != this.ButtonEnabled)
                {
                    this.OnSetButtonState(new SetButtonStateEventArgs(this.ButtonEnabled));
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Same transition check as SetError but without a catch, so an exception here reaches the
        /// calling handler's catch, which then flags the same control.
        /// </summary>
        private void ClearError(Control control)
        {
            bool wasEnabled = ButtonEnabled;
            this.errorProvider.ClearError(control);

            if (wasEnabled != ButtonEnabled)
            {
                this.OnSetButtonState(new SetButtonStateEventArgs(ButtonEnabled));
            }
        }

        /// <summary>
        /// Builds a fresh single-select selector per click and hosts it in a modal popup; only an
        /// OK result with at least one item changes anything.
        /// </summary>
        private void rowItemButton_Click(object sender, EventArgs e)
        {
            try
            {
                LoggableItemSelector selector = new LoggableItemSelector();
                selector.Initialize(context);
                selector.MultiSelect = false;

                PopupDialogForm dialog = new PopupDialogForm();
                try
                {
                    dialog.SetUserControl(selector);

                    if (dialog.ShowDialog(this) ==
                        DialogResult.OK)
                    {
                        WelmeBex.Utilities.LoggableItem[] items = selector.GetSelectedItems();
                        // Cancel, a null result or an empty array leaves the current row item
                        // untouched.
                        if ((null != items) &&
                            (items.Length > 0))
                        {
                            // With MultiSelect off only the first element is used.
                            RowItem = (items[0]);
                            // The row range boxes are updated for the newly chosen item; text
                            // assigned to them runs their TextChanged handlers in turn.
                            UpdateRange(RowItem,
                                rowMinTextBox,
                                rowMaxTextBox);
                        }
                    }
                }
                finally
                {
                    // The dialog is disposed whether or not the user confirmed or an exception
                    // occurred.
                    if (null != dialog) dialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void columnItemButton_Click(object sender, EventArgs e)
        {
            try
            {
                LoggableItemSelector selector = new LoggableItemSelector();
                selector.Initialize(context);
                selector.MultiSelect = false;

                PopupDialogForm dialog = new PopupDialogForm();
                try
                {
                    dialog.SetUserControl(selector);

                    if (dialog.ShowDialog(this) ==
                        DialogResult.OK)
                    {
                        WelmeBex.Utilities.LoggableItem[] items = selector.GetSelectedItems();
                        if ((null != items) &&
                            (items.Length > 0))
                        {
                            ColumnItem = (items[0]);
                            UpdateRange(ColumnItem,
                                columnMinTextBox,
                                columnMaxTextBox);
                        }
                    }
                }
                finally
                {
                    if (null != dialog) dialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Same flow as the row and column buttons, but the cell item has no range boxes, so only
        /// the item is replaced.
        /// </summary>
        private void cellItemButton_Click(object sender, EventArgs e)
        {
            try
            {
                LoggableItemSelector selector = new LoggableItemSelector();
                selector.Initialize(context);
                selector.MultiSelect = false;

                PopupDialogForm dialog = new PopupDialogForm();
                try
                {
                    dialog.SetUserControl(selector);

                    if (dialog.ShowDialog(this) ==
                        DialogResult.OK)
                    {
                        WelmeBex.Utilities.LoggableItem[] items = selector.GetSelectedItems();
                        if ((null != items) &&
                            (items.Length > 0))
                        {
                            CellItem = (items[0]);
                        }
                    }
                }
                finally
                {
                    if (null != dialog) dialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// On valid text the value goes straight into ColumnScale.Min and the flag is cleared;
        /// invalid text keeps the old Min and flags the box. No check compares Min against Max.
        /// </summary>
        private void columnMinTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value;
                if (double.TryParse(this.columnMinTextBox.Text, out value))
                {
                    this.configuration.ColumnScale.Min = value;

                    ClearError(this.columnMinTextBox);
                }
                else
                {
                    SetError(this.columnMinTextBox);
                }
            }
            catch (Exception)
            {
                // Any exception while parsing, storing or clearing is treated as invalid input for
                // this box.
                SetError(this.columnMinTextBox);
            }
        }

        private void columnMaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value;
                if (double.TryParse(this.columnMaxTextBox.Text, out value))
                {
                    this.configuration.ColumnScale.Max = value;

                    ClearError(this.columnMaxTextBox);
                }
                else
                {
                    SetError(this.columnMaxTextBox);
                }
            }
            catch (Exception)
            {
                SetError(this.columnMaxTextBox);
            }
        }

        /// <summary>
        /// Point counts must parse as an integer greater than zero: "0", "-3" or "2.5" are all
        /// flagged and keep the previous count.
        /// </summary>
        private void columnPointsTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int value;
                if (int.TryParse(this.columnPointsTextBox.Text, out value) &&
                    value > 0)
                {
                    this.configuration.ColumnScale.NumberOfPoints = value;

                    ClearError(this.columnPointsTextBox);
                }
                else
                {
                    SetError(this.columnPointsTextBox);
                }
            }
            catch (Exception)
            {
                SetError(this.columnPointsTextBox);
            }
        }

        /// <summary>
        /// Row range handlers mirror the column ones, writing into RowScale instead.
        /// </summary>
        private void rowMinTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value;
                if (double.TryParse(this.rowMinTextBox.Text, out value))
                {
                    this.configuration.RowScale.Min = value;

                    ClearError(this.rowMinTextBox);
                }
                else
                {
                    SetError(this.rowMinTextBox);
                }
            }
            catch (Exception)
            {
                SetError(this.rowMinTextBox);
            }
        }

        private void rowMaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value;
                if (double.TryParse(this.rowMaxTextBox.Text, out value))
                {
                    this.configuration.RowScale.Max = value;

                    ClearError(this.rowMaxTextBox);
                }
                else
                {
                    SetError(this.rowMaxTextBox);
                }
            }
            catch (Exception)
            {
                SetError(this.rowMaxTextBox);
            }
        }

        private void rowPointsTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int value;
                if (int.TryParse(this.rowPointsTextBox.Text, out value) &&
                    value > 0)
                {
                    this.configuration.RowScale.NumberOfPoints = value;

                    ClearError(this.rowPointsTextBox);
                }
                else
                {
                    SetError(this.rowPointsTextBox);
                }
            }
            catch (Exception)
            {
                SetError(this.rowPointsTextBox);
            }
        }

        /// <summary>
        /// Each colour value box writes its threshold into the colour map slot with the same index
        /// as its picker.
        /// </summary>
        private void colorValue0TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value;
                if (double.TryParse(this.colorValue0TextBox.Text, out value))
                {
                    this.configuration.ColorMap.SetValue(0, value);

                    ClearError(this.colorValue0TextBox);
                }
                else
                {
                    SetError(this.colorValue0TextBox);
                }
            }
            catch (Exception)
            {
                SetError(this.colorValue0TextBox);
            }
        }

        private void colorValue1TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value;
                if (double.TryParse(this.colorValue1TextBox.Text, out value))
                {
                    this.configuration.ColorMap.SetValue(1, value);

                    ClearError(this.colorValue1TextBox);
                }
                else
                {
                    SetError(this.colorValue1TextBox);
                }
            }
            catch (Exception)
            {
                SetError(this.colorValue1TextBox);
            }
        }

        private void colorValue2TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value;
                if (double.TryParse(this.colorValue2TextBox.Text, out value))
                {
                    this.configuration.ColorMap.SetValue(2, value);

                    ClearError(this.colorValue2TextBox);
                }
                else
                {
                    SetError(this.colorValue2TextBox);
                }
            }
            catch (Exception)
            {
                SetError(this.colorValue2TextBox);
            }
        }

        private void colorValue3TextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double value;
                if (double.TryParse(this.colorValue3TextBox.Text, out value))
                {
                    this.configuration.ColorMap.SetValue(3, value);

                    ClearError(this.colorValue3TextBox);
                }
                else
                {
                    SetError(this.colorValue3TextBox);
                }
            }
            catch (Exception)
            {
                SetError(this.colorValue3TextBox);
            }
        }

        /// <summary>
        /// Exceptions from swapping picker colours go to the status display.
        /// </summary>
        private void reverseColorsButton_Click(object sender, EventArgs e)
        {
            try
            {
                ReverseColors();
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        #region IHasDisplayOptions Members

        /// <summary>
        /// No icon is supplied; the panel returns null.
        /// </summary>
        public System.Drawing.Icon Icon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The caption comes from the application's resource strings.
        /// </summary>
        public string TitleText
        {
            get
            {
                return WelmeBex.OBD2.Applications.Properties.Resources.DataMapConfigurationCaption;
            }
        }

        #endregion

        #region IEnablesButton Members

        /// <summary>
        /// Enabled exactly when errorProvider reports no flagged controls.
        /// </summary>
        public bool ButtonEnabled
        {
            get 
            {
                return !this.errorProvider.HasErrors;
            }
        }

        /// <summary>
        /// Explicit accessors combine and remove handlers on setButtonStateHandler; removing a
        /// handler that was never added leaves the delegate unchanged.
        /// </summary>
        public event EventHandler<SetButtonStateEventArgs> SetButtonState
        {
            add
            {
                setButtonStateHandler = (EventHandler<WelmeBex.SetButtonStateEventArgs>)System.Delegate.Combine(setButtonStateHandler, value);
            }
            remove
            {
                setButtonStateHandler = (EventHandler<WelmeBex.SetButtonStateEventArgs>)System.Delegate.Remove(setButtonStateHandler, value);
            }
        }

        private void OnSetButtonState(WelmeBex.SetButtonStateEventArgs e)
        {
            // Copying to a local first means a handler removed between the null check and the call
            // cannot cause a null invocation.
            EventHandler<WelmeBex.SetButtonStateEventArgs> handler = this.setButtonStateHandler;
            if (null != handler) handler(this, e);
        }
        #endregion

        /// <summary>
        /// Disposes the designer container only when called from Dispose rather than a finalizer,
        /// then lets the base release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
