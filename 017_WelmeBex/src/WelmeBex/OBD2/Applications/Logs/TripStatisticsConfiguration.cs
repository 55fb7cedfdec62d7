/*
 * Edits a TripGraphSettings object through six colour pickers and three radio buttons, and
 * supplies a reset button for its host to place. Initialize stores the settings object and copies
 * its values into the controls. GetSettings copies the controls back into that same object and
 * returns it. The reset button asks first, then restores the defaults and shows them. Initialize
 * must run before GetSettings or a reset click, because both use the stored settings object.
 */
using System;
using System.Windows.Forms;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications.Logs
{
    using Properties;

    public partial class TripStatisticsConfiguration : UserControl, IProvideButtons, IHasDisplayOptions
    {
        private IContext context;
        /// <summary>
        /// GetSettings writes the edited values into this object and returns it.
        /// </summary>
        private TripGraphSettings graphSettings;
        /// <summary>
        /// Not added to this control's layout; GetButtons hands it to the host to show.
        /// </summary>
        Button defaults = new Button();

        public TripStatisticsConfiguration()
        {
            this.InitializeComponent();

            this.defaults.Text = Resources.ResetText;
            // Keeps the left, top and bottom margins but sets the right margin to the button's own
            // width, leaving a gap that wide after it.
            this.defaults.Margin = new System.Windows.Forms.Padding(
                this.defaults.Margin.Left, this.defaults.Margin.Top, this.defaults.Width, this.defaults.Margin.Bottom);
            this.defaults.Click += (sender, e) =>
                {
                    try
                    {
                        // Only a Yes answer resets; No or closing the box leaves both the settings
                        // and the controls unchanged.
                        if (DialogResult.Yes == MessageBox.Show(this, Resources.ResetValuesPrompt, Resources.ResetText, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // Defaults go into the settings first and are then copied into the
                            // controls, so the pickers show the restored values.
                            this.graphSettings.SetDefaults();
                            this.ShowProperties(this.graphSettings);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception during the reset is shown as an error box instead of
                        // leaving the click handler.
                        this.Show(ex);
                    }
                };
        }

        public void Initialize(IContext context, TripGraphSettings graphSettings)
        {
            this.context = context;
            this.graphSettings = graphSettings;
            ShowProperties(this.graphSettings);
        }
        public TripGraphSettings GetSettings()
        {
            this.graphSettings.GraphColor = this.ultraColorPickerGraphColor.Color;
            this.graphSettings.GraphColor2 = this.ultraColorPickerGraphColor2.Color;
            this.graphSettings.BackColor = this.ultraColorPickerLongTermAverage.Color;
            this.graphSettings.ForeColor = this.ultraColorPickerThresholdExceeded.Color;
            this.graphSettings.BackgroundColor = this.ultraColorPickerBackGround.Color;
            this.graphSettings.ButtonSelectedColor = this.ultraColorPickerButtonSelectedBackColor.Color;

            // Trend (line area) is checked first, then Spline (line); if neither is checked the type falls back to
            // Bar, which matches the Bars button checked by default.
            if (this.radioButtonTrend.Checked)
            {
                this.graphSettings.GraphType = WelmeBex.Interfaces.Plotting.GraphType.LineArea;
            }
            else if (this.radioButtonShowSplines.Checked)
            {
                this.graphSettings.GraphType = WelmeBex.Interfaces.Plotting.GraphType.Line;

            }
            else
            {
                this.graphSettings.GraphType = WelmeBex.Interfaces.Plotting.GraphType.Bar;
            }

            return this.graphSettings;
        }

        private void ShowProperties(
            TripGraphSettings e)
        {
            this.ultraColorPickerGraphColor.Color = this.graphSettings.GraphColor;
            this.ultraColorPickerGraphColor2.Color = this.graphSettings.GraphColor2;
            this.ultraColorPickerLongTermAverage.Color = this.graphSettings.BackColor;
            this.ultraColorPickerThresholdExceeded.Color = this.graphSettings.ForeColor;
            this.ultraColorPickerBackGround.Color = this.graphSettings.BackgroundColor;
            this.ultraColorPickerButtonSelectedBackColor.Color = this.graphSettings.ButtonSelectedColor;

            // Any GraphType other than LineArea or Line checks the Bars button, so exactly one
            // chart choice is always shown.
            switch (this.graphSettings.GraphType)
            {
                case WelmeBex.Interfaces.Plotting.GraphType.LineArea:
                    this.radioButtonTrend.Checked = true; break;
                case WelmeBex.Interfaces.Plotting.GraphType.Line:
                    this.radioButtonShowSplines.Checked = true; break;
                case WelmeBex.Interfaces.Plotting.GraphType.Bar:
                default:
                    this.radioButtonRegular.Checked = true;
                    break;
            }

            this.Refresh();
        }
        private void Show(Exception e)
        {
            MessageBox.Show(this, e.Message, Properties.Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region IProvidesButtons Members

        /// <summary>
        /// Returns a one-element array holding the same reset button each time.
        /// </summary>
        public Button[] GetButtons()
        {
            return new Button[] { this.defaults };
        }


        public System.Drawing.Icon Icon
        {
            // No icon is provided; callers always get null.
            get { return null; }
        }

        #endregion

        #region IProvidesTitle Members

        public string TitleText
        {
            get { return Resources.ConfigurationText; }
        }

        #endregion
    }
}
