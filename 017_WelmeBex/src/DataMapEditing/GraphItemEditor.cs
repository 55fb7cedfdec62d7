/*
 * Edits how one logged item is drawn on a graph, and trims graph configurations. GraphItemAdapter
 * wraps a GraphItem, reading its item, number and color and passing Enabled through. When
 * SyncClient.IsValid.Current.Http is false, GraphItemExtensions cuts a configuration to its first
 * four items and moves a third or later item that shares a graph number onto a fresh number.
 * GraphItemEditor is filled by LoadItem, keeps each text box parseable by reverting bad input to
 * the last good value held in its fields, and writes the boxes back to the GraphItem only when
 * SaveItem is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.Options;
using Client;
using WelmeBex.Interfaces.Plotting;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using WelmeBex.Utilities;
using WelmeBex.OBD2.Applications.Logs;
#pragma warning disable 1591

namespace DataMapEditing
{
    internal class GraphItemAdapter
    {
        /// <summary>
        /// Exposes a GraphItem's item, graph number, color and enabled flag. Enabled is written
        /// straight through to the wrapped GraphItem.
        /// </summary>
        public GraphItemAdapter(GraphItem graphItem)
        {
            GraphItem = graphItem;
        }
        /// <summary>
        /// Set only by the constructor, so an adapter stays bound to one GraphItem for its
        /// lifetime.
        /// </summary>
        internal GraphItem GraphItem
        {
            get;
            private set;
        }
        public LoggableItem Item
        {
            get
            {
                return GraphItem.@Item;
            }
        }
        public int GraphNumber
        {
            get
            {
                // The stored number is a uint; it is cast to int for callers.
                return (int)GraphItem.GraphNumber;
            }
        }
        public System.Drawing.Color LineColor
        {
            get
            {
                return GraphItem.PlotColor;
            }
        }
        public bool Enabled
        {
            get
            {
                return GraphItem.Enabled;
            }
            set
            {
                GraphItem.Enabled = value;
            }
        }
    }
}
#pragma warning restore 1591


namespace DataMapEditing
{
    /// <summary>
    /// How many items the graphs take without the advanced graphing licence.
    /// </summary>
    internal static class GraphLimits
    {
        internal const int MaxGraphItems = 4;
    }

    internal static class GraphItemExtensions
    {
        /// <summary>
        /// Returns the same instance it was given, changed in place; when the Http check passes, no
        /// items are removed and no numbers change.
        /// </summary>
        internal static GraphConfiguration PrepareGraphNumbers(this GraphConfiguration items)
        {
            if (SyncClient.IsValid.Current.Http)
            {
                return items;
            }
            if (items.Count() > GraphLimits.MaxGraphItems)
            {
                // The surplus is copied with ToArray first, so removing items does not disturb the
                // enumeration that picked them.
                foreach (var extra in items.Skip(4).ToArray())
                {
                    items.RemoveItem(extra);
                }
            }
            RenumberDuplicates(items);
            return items;
        }
        /// <summary>
        /// Allows at most two items per graph number; a third or later item with that number moves
        /// to a new number above every existing one. Example: numbers 1,1,1,2 give highest 2, so
        /// the third 1 becomes 3 and the result is 1,1,3,2. Returns whether any item changed; an
        /// empty configuration gives highest 0 and returns false.
        /// </summary>
        internal static bool RenumberDuplicates(this GraphConfiguration items)
        {
            if (SyncClient.IsValid.Current.Http)
            {
                return false;
            }
            bool changed = false;
            Dictionary<uint, int> counts = new Dictionary<uint, int>();
            // DefaultIfEmpty keeps Max from throwing on an empty configuration.
            uint highest = items.Select(item => item.GraphNumber).DefaultIfEmpty().Max();
            foreach (var item in items)
            {
                if (counts.TryGetValue(item.GraphNumber, out int count))
                {
                    if (count >= 2)
                    {
                        changed = true;
                        // Every new number is one above the highest seen so far, so it cannot
                        // clash with an original number or with an earlier new one.
                        item.GraphNumber = highest + 1;
                        highest++;
                        if (counts.ContainsKey(item.GraphNumber))
                        {
                            counts[item.GraphNumber] += 1;
                        }
                        else
                        {
                            counts.Add(item.GraphNumber, 1);
                        }
                    }
                    else
                    {
                        counts[item.GraphNumber] = counts[item.GraphNumber] + 1;
                    }
                }
                else
                {
                    counts.Add(item.GraphNumber, 1);
                }
            }
            return changed;
        }
    }
}

namespace DataMapEditing
{
    public partial class GraphItemEditor : UserControl, WelmeBex.IHasDisplayOptions, IApplyResources
    {
        /// <summary>
        /// Set by LoadItem; ShowError needs it, so handlers that report errors depend on LoadItem
        /// having run.
        /// </summary>
        private IHostContext host;

        private GraphItem graphItem;

        /// <summary>
        /// These fields hold the last value that parsed in each text box; a handler writes the
        /// stored value back into its box when the new text fails to parse.
        /// </summary>
        private int graphNumber;
        private float scaleFactor;
        private float offset;
        private double yAxisMin;
        private double yAxisMax;
        /// <summary>
        /// Default .ctor
        /// </summary>
        public GraphItemEditor()
        {
            InitializeComponent();

            ApplyResourceStrings();
        }
        internal void LoadItem(IHostContext host, GraphItem item)
        {
            this.host = host;
            graphItem = item;

            // Stays true only for a PID item whose PID is numeric; it decides whether the suggest
            // button can be shown.
            bool hasDefaultRange = false;
            if (graphItem.Item is PIDLoggableItem pidItem)
            {
                hasDefaultRange = pidItem.PID.IsNumeric;
            }

            // Assigning these texts raises the TextChanged handlers, which parse the values into
            // the fields.
            graphNumberTextBox.Text = graphItem.GraphNumber.ToString();
            colorPicker.Color = graphItem.PlotColor;
            scaleFactorTextBox.Text = graphItem.YScaleFactor.ToString();
            offsetTextBox.Text = graphItem.YOffset.ToString();
            autoRadioButton.Checked = graphItem.YAxisScaling.AxisScalingType == AxisScalingType.Auto;
            manualRadioButton.Checked = !autoRadioButton.Checked;
            // Enable states are set here from both radio buttons, because the CheckedChanged
            // handler may run when auto changes, before manual has been updated.
            yAxisMinTextBox.Enabled = manualRadioButton.Checked;
            yAxisMaxTextBox.Enabled = manualRadioButton.Checked;
            suggestMinMaxButton.Enabled = manualRadioButton.Checked;
            suggestMinMaxButton.Visible = hasDefaultRange;
            yAxisMinTextBox.Text = graphItem.YAxisScaling.Min.ToString();
            yAxisMaxTextBox.Text = graphItem.YAxisScaling.Max.ToString();


            // The fields are set from the item after the text boxes, so they hold the item's
            // values whatever the handlers stored during loading.
            graphNumber = (int)graphItem.GraphNumber;
            scaleFactor = graphItem.YScaleFactor;
            offset = graphItem.YOffset;
            yAxisMin = graphItem.YAxisScaling.Min;
            yAxisMax = graphItem.YAxisScaling.Max;
            yAxisScalingLabel.Visible = DisplaySettings.AllowManualYAxisScaling;
            manualRadioButton.Visible = DisplaySettings.AllowManualYAxisScaling;
            autoRadioButton.Visible = DisplaySettings.AllowManualYAxisScaling;
            yAxisMinLabel.Visible = DisplaySettings.AllowManualYAxisScaling;
            yAxisMinTextBox.Visible = DisplaySettings.AllowManualYAxisScaling;
            yAxisMaxLabel.Visible = DisplaySettings.AllowManualYAxisScaling;
            yAxisMaxTextBox.Visible = DisplaySettings.AllowManualYAxisScaling;
            // This combines the visibility set from hasDefaultRange above with
            // DisplaySettings.AllowManualYAxisScaling.
            suggestMinMaxButton.Visible = hasDefaultRange && DisplaySettings.AllowManualYAxisScaling;

            // This replaces the manual-mode state set above; after loading, only
            // AutoRadioButton_CheckedChanged ties the button back to the mode.
            suggestMinMaxButton.Enabled = DisplaySettings.AllowManualYAxisScaling;
        }
        /// <summary>
        /// Set the strings for all controls in this User Control
        /// </summary>
        public void ApplyResourceStrings()
        {
            colorLabel.Text = Strings.ColorText;
            scaleFactorLabel.Text = Strings.ScaleFactorText;
            offsetLabel.Text = Strings.OffsetText;
            graphNumberLabel.Text = Strings.GraphNumberText;
            yAxisScalingLabel.Text = Strings.YAxisScalingText;
            yAxisMinLabel.Text = Strings.YAxisMinText;
            yAxisMaxLabel.Text = Strings.YAxisMaxText;
            autoRadioButton.Text = Strings.AutoText;
            manualRadioButton.Text = Strings.ManualText;
            suggestMinMaxButton.Text = Strings.SuggestMinMaxText;
        }
        /// <summary>
        /// Parses the boxes directly, not the fields; Parse throws on text that does not parse. Min
        /// and max are written even when auto scaling is chosen.
        /// </summary>
        public void SaveItem()
        {
            graphItem.GraphNumber = uint.Parse(graphNumberTextBox.Text);
            graphItem.PlotColor = colorPicker.Color;
            graphItem.YScaleFactor = float.Parse(scaleFactorTextBox.Text);
            graphItem.YOffset = float.Parse(offsetTextBox.Text);
            graphItem.YAxisScaling.AxisScalingType = autoRadioButton.Checked ? AxisScalingType.Auto : AxisScalingType.Manual;
            graphItem.YAxisScaling.Min = double.Parse(yAxisMinTextBox.Text);
            graphItem.YAxisScaling.Max = double.Parse(yAxisMaxTextBox.Text);
        }
        private void ShowError(Exception exception)
        {
            host.ErrorNotifier.DisplayError(exception);
        }
        /// <summary>
        /// Fewer decimals for larger values: 123.456 gives 123, 3.14159 gives 3.14, and 0.123456
        /// gives 0.1235. A value of exactly 10 falls to the two-decimal case. Math.Round rounds
        /// midpoints to even by default.
        /// </summary>
        private double RoundForDisplay(double value)
        {
            if (Math.Abs(value) > 10.0)
            {
                return Math.Round(value);
            }
            if (Math.Abs(value) > 1.0)
            {
                return Math.Round(value, 2);
            }
            return Math.Round(value, 4);
        }
        private void GraphNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Accepts only 0 to 99. For example, typing 150 or clearing the box puts the last
                // accepted number back. Writing that text raises this handler again, and the
                // stored value then parses, which ends the round.
                if (int.TryParse(graphNumberTextBox.Text, out int value) && value >= 0 && value < 100)
                {
                    graphNumber = value;
                }
                else
                {
                    graphNumberTextBox.Text = graphNumber.ToString();
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        private void ScaleFactorTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty or partial entry such as "-" fails to parse, so the previous value
                // returns at once.
                if (float.TryParse(scaleFactorTextBox.Text, out float value))
                {
                    scaleFactor = value;
                }
                else
                {
                    scaleFactorTextBox.Text = scaleFactor.ToString();
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        private void OffsetTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (float.TryParse(offsetTextBox.Text, out float value))
                {
                    offset = value;
                }
                else
                {
                    offsetTextBox.Text = offset.ToString();
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        /// <summary>
        /// Only the auto button is wired. Checking manual unchecks auto in the same panel, so this
        /// one handler covers both changes.
        /// </summary>
        private void AutoRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                yAxisMinTextBox.Enabled = manualRadioButton.Checked;
                yAxisMaxTextBox.Enabled = manualRadioButton.Checked;
                suggestMinMaxButton.Enabled = manualRadioButton.Checked;
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        private void YAxisMinTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (double.TryParse(yAxisMinTextBox.Text, out double value))
                {
                    yAxisMin = value;
                }
                else
                {
                    yAxisMinTextBox.Text = yAxisMin.ToString();
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        private void YAxisMaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (double.TryParse(yAxisMaxTextBox.Text, out double value))
                {
                    yAxisMax = value;
                }
                else
                {
                    yAxisMaxTextBox.Text = yAxisMax.ToString();
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }

        private void SuggestMinMaxButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Items that are not PID items are left untouched; LoadItem hides the button for
                // them.
                if (graphItem.Item is PIDLoggableItem pidItem)
                {
                    // The range is the PID's own, converted to the current unit system. The values
                    // are rounded before they are shown.
                    WelmeBex.OBD2.PID pid = pidItem.PID;
                    WelmeBex.OBD2.UnitSystem unitSystem = host.ScanTool.UnitSystem;
                    // Setting the text raises the min and max TextChanged handlers, which store
                    // the parsed values in the fields.
                    yAxisMinTextBox.Text = RoundForDisplay(pid.Units.Convert(pid.MinimumValue, unitSystem)).ToString();
                    yAxisMaxTextBox.Text = RoundForDisplay(pid.Units.Convert(pid.MaximumValue, unitSystem)).ToString();
                    // Refresh repaints both boxes at once rather than waiting for the next paint.
                    yAxisMinTextBox.Refresh();
                    yAxisMaxTextBox.Refresh();
                }
            }
            catch (Exception exception)
            {
                ShowError(exception);
            }
        }
        /// <summary>
        /// Define the icon for the displayed window that contains this display option
        /// </summary>
        public System.Drawing.Icon Icon
        {
            // No icon is supplied for the window.
            get { return null; }
        }

        /// <summary>
        /// Get the title text for the window
        /// </summary>
        public string TitleText
        {
            get
            {
                // Shows the caption alone until an item is loaded; after that, the caption and the
                // item's text are joined by the decoded format string.
                return graphItem is null ? Strings.GraphItemEditorCaption : string.Format((string)global::App.Text.StringDecoder.DecodeTitleFormat(), Strings.GraphItemEditorCaption, graphItem.Item.ToString());
            }
        }
    }
}
