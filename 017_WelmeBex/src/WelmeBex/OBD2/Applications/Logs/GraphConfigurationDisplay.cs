/*
 * Lets the user choose which logged items are plotted and how the graphs look, across two tabs. On
 * the first tab, the items of the GraphConfiguration held in timeWindow are kept in step with the
 * rows of an UltraDataSource. Each row's Tag holds its GraphItem, so the add, remove, edit and
 * cell-update handlers change the model and the grid together. On the second tab, SetGraphSettings
 * copies a GraphSettings object into the controls and GetSettings copies the controls back into
 * it. SetControlData must run before any of this, because it hands over the context, the time
 * window and the settings that the handlers and the reset button rely on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using WelmeBex.PIDPlugin;
using WelmeBex.Interfaces.Plotting;
using WelmeBex.Utilities;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications.Logs
{
	using WelmeBex.OBD2.Applications.Properties;
	public partial class GraphConfigurationDisplay : UserControl, IHasDisplayOptions, IProvideButtons
	{
        #region Inner Classes

        /// <summary>
        /// Hands out plot colours in a fixed rotation, so each newly added item gets a different
        /// colour from the one added before it, until the six colours repeat.
        /// </summary>
        private class PlotColorSource
        {
            /// <summary>
            /// Index of the colour to return next; SetCounter keeps it below colors.Length.
            /// </summary>
            private int counter;

            /// <summary>
            /// The rotation order. Adding or removing entries changes both the cycle length and the
            /// colour each new item gets.
            /// </summary>
            private static readonly Color[] colors =
                new Color[]
                {
                    Color.Red,
                    Color.Navy,
                    Color.Green,
                    Color.Orange,
                    Color.Purple,
                    Color.Turquoise
                };

            public void ResetCounter()
            {
                counter = 0;
            }

            public void SetCounter(int counter)
            {
                // Wraps with modulo so the index never runs past the array. For example, with six
                // colours, SetCounter(6) stores 0 and SetCounter(8) stores 2.
                this.counter = counter % colors.Length;
            }

            /// <summary>
            /// Returns the current colour and then advances. For example, when counter is 5 it
            /// returns Turquoise and sets counter to 0, so the next call returns Red.
            /// </summary>
            public Color GetNextColor()
            {
                Color color = colors[counter];
                SetCounter(counter + 1);
                return color;
            }
        }

        /// <summary>
        /// Column keys shared by the grid layout, the data source and the switch in
        /// dataSource_CellDataUpdated. They must equal the keys given to the columns in
        /// InitializeComponent, or the column lookups by key will not find them.
        /// </summary>
        private static class AppContextDbConstants
        {
            // Graph Configuration Info
            internal const string GraphItem = "Item";
            internal const string GraphNumber = "GraphNumber";
            internal const string GraphColor = "PlotColor";
            internal const string GraphEnabled = "Enabled";
        }

        #endregion


		#region Member Fields

		/// <summary>
		/// Set only by SetControlData. GraphConfigurationDirectory and the edit dialog read it, so
		/// they need SetControlData to have run first.
		/// </summary>
		private IContext Context;

        private const int MAJOR_GRID_MIN_START_VALUE = 2;

        public GraphSettings graphSettings;

        private GraphConfiguration timeWindow;
        /// <summary>
        /// Last combo text that parsed to a number from 1 to 36000. comboBox_Leave puts it back
        /// whenever the text becomes invalid.
        /// </summary>
        private string lastGoodTimeWindow;

        private PlotColorSource plotColorSource = new PlotColorSource();

        /// <summary>
        /// Set while comboBox_Leave writes Text itself. That write raises TextChanged again, and
        /// this flag stops the nested call from re-validating.
        /// </summary>
        private bool modifyingWindow = false;

        /// <summary>
        /// Choices offered in the time window combo. Its first and last entries equal the 1 and
        /// 36000 limits that comboBox_Leave enforces on typed text.
        /// </summary>
        private static readonly float[] windows = new float[]
                                                                    {
                                                                        1,
                                                                        5,
                                                                        10,
                                                                        15,
                                                                        30,
                                                                        60,
                                                                        120,
                                                                        180,
                                                                        300,
                                                                        600,
                                                                        1800,
                                                                        3600,
                                                                        7200,
                                                                        10800,
                                                                        21600,
                                                                        36000,
                                                                    };

        /// <summary>
        /// Exposed to the host through GetButtons rather than placed on this control. It is shown
        /// only while the settings tab is selected.
        /// </summary>
        private System.Windows.Forms.Button resetButton = new System.Windows.Forms.Button();

        #endregion


		public GraphConfigurationDisplay()
		{
			InitializeComponent();

            // Setting SelectedIndex changes the combo text. This raises the TextChanged handler
            // wired in InitializeComponent, which records this first entry as the last good value.
            this.timeWindowComboBox.BeginUpdate();
            foreach (float window in windows)
            {
                this.timeWindowComboBox.Items.Add(window.ToString());
            }
            this.timeWindowComboBox.SelectedIndex = 0;
            this.timeWindowComboBox.EndUpdate();

            this.resetButton.Text = Resources.ResetText;
            this.resetButton.Visible = false;
            // The right margin is set to the button's own width, which leaves a button-wide gap to
            // its right.
            this.resetButton.Margin = new Padding(resetButton.Margin.Left,
                resetButton.Margin.Top,
                this.resetButton.Width,
                resetButton.Margin.Bottom);
		    this.resetButton.Click += (sender, e) =>
		                                  {
                                              try
                                              {
                                                  // Restores the defaults only after the user answers
                                                  // Yes. It then reloads the controls from the reset
                                                  // object so the settings tab shows the defaults at
                                                  // once.
                                                  if (DialogResult.Yes == MessageBox.Show(this,
                                                      Resources.ResetValuesPrompt, Resources.ResetText,
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                                  {
                                                      graphSettings.SetDefaults();
                                                      SetGraphSettings(graphSettings);
                                                  }
                                              }
                                              catch (Exception ex)
                                              {
                                                  Error(ex);
                                              }
                                          };

            // Overwrites the designer's column header captions with resource strings, looking the
            // columns up by the AppContextDbConstants keys.
            selectedItemsGrid.DisplayLayout.Bands[0].Columns[AppContextDbConstants.GraphItem].Header.Caption =
                Resources.ItemText;
            selectedItemsGrid.DisplayLayout.Bands[0].Columns[AppContextDbConstants.GraphNumber].Header.Caption =
                Resources.GraphNumberText;
            selectedItemsGrid.DisplayLayout.Bands[0].Columns[AppContextDbConstants.GraphColor].Header.Caption =
                Resources.PlotColorText;
            selectedItemsGrid.DisplayLayout.Bands[0].Columns[AppContextDbConstants.GraphEnabled].Header.Caption =
                Resources.EnabledText;
		}

        /// <summary>
        /// Builds MyDocumentsPath, then ApplicationName, then "GraphConfigurations". It passes the
        /// result to FileUtility.CreateDirectory on every read, so both file dialogs open in that
        /// folder.
        /// </summary>
        private string GraphConfigurationDirectory
        {
            get
            {
                string myDocs = Context.MyDocumentsPath;
                string graphConfigurationDirectory =
                    System.IO.Path.Combine(myDocs, App.Options.MainForm.AppTitle);
                graphConfigurationDirectory =
                    System.IO.Path.Combine(graphConfigurationDirectory, "GraphConfigurations");

                FileUtility.CreateDirectory(graphConfigurationDirectory);

                return graphConfigurationDirectory;
            }
        }

		/// <summary>
		/// Entry point called by the host. The PID list is read only while the scan tool is
		/// connected; otherwise the filter button keeps its designer state. ItemsUpdated is
		/// subscribed only after the selector has been initialized with the context.
		/// </summary>
		internal void SetControlData(IContext context, GraphConfiguration window, GraphSettings settings)
		{
			Context = context;

            if (Context.ScanTool.Connected)
            {
                SetAvailableItems(Context.ScanTool.GetSupportedPIDs());
            }

            SetTimeWindow(window);
            graphSettings = settings;
            SetGraphSettings(graphSettings);
            loggableItemSelector.Initialize(context);

            loggableItemSelector.LoggableItemDoubleClicked += new EventHandler<LoggableItemEventArgs>(loggableItemSelector_ItemsUpdated);
		}

        /// <summary>
        /// Shows the configuration to edit: its items as grid rows, its time window in the combo,
        /// and the colour rotation moved past the colours already used.
        /// </summary>
        private void SetTimeWindow(GraphConfiguration window)
        {
            timeWindow = window;
            dataSource.SuspendBindingNotifications();
            try
            {
                dataSource.Rows.Clear();
                int count = 0;
                foreach (GraphItem graphItem in window)
                {
                    AddRowToGrid(graphItem);
                    count++;
                }
                plotColorSource.SetCounter(count);
            }
            finally
            {
                dataSource.ResumeBindingNotifications();
            }
            timeWindowComboBox.Text = window.TimeWindow.ToString();
        }

        private void SetAvailableItems(PID[] items)
        {
            // The PID filter has nothing to act on when the list is empty, so it stays disabled in
            // that case.
            this.filterDropDownButton.Enabled = (items.Length > 0);
        }

        /// <summary>
        /// Parses the combo text without a check. This works because the TextChanged handler
        /// reverts any text that is not a number from 1 to 36000.
        /// </summary>
        internal GraphConfiguration GetTimeWindow()
        {
            GraphConfiguration tw = timeWindow;
            tw.TimeWindow = float.Parse(this.timeWindowComboBox.Text);
            return tw;
        }

        /// <summary>
        /// Copies every GraphSettings value into its control. GetSettings reads the same controls
        /// back, so any new setting needs a line in both methods.
        /// </summary>
        private void SetGraphSettings(GraphSettings settings)
        {
            displayXAxisLabelsCheckBox.Checked = settings.DisplayXAxisLabel;
            displayXAxisNumbersCheckBox.Checked = settings.DisplayXAxisNumbers;
            displayLegendCheckBox.Checked = settings.DisplayLegend;
            
            autoScaleXAxisCheckBox.Checked = settings.AutoScaleXAxis;
            independentYAxesCheckBox.Checked = settings.IndependentYAxes;
            graphColorPicker.Color = settings.GraphColor;
            bgColorPicker.Color = settings.BackgroundColor;
            legendForeColorPicker.Color = settings.LegendForeColor;
            legendBackColorPicker.Color = settings.LegendBackColor;
            axesColorPicker.Color = settings.AxisColor;
            majorXGridLinesCheckBox.Checked = settings.XAxisGridSettings.MajorGridEnabled;
            minorXGridLinesCheckBox.Checked = settings.XAxisGridSettings.MinorGridEnabled;
            majorYGridLinesCheckBox.Checked = settings.YAxisGridSettings.MajorGridEnabled;
            minorYGridLinesCheckBox.Checked = settings.YAxisGridSettings.MinorGridEnabled;
            displayInformationalLineCheckBox.Checked = settings.DisplayCursorLine;
            // NumericUpDown rejects a value outside its Minimum and Maximum (0.5 to 10 from the
            // designer). LineWidth must therefore lie in that range, or this assignment throws.
            lineThicknessDial.Value = System.Convert.ToDecimal(settings.LineWidth);

            alignYAxesCheckBox.Checked = settings.AlignYAxes;
            alignXAxesCheckbox.Checked = settings.AlignXAxes;
            displayYAxisLabelsCheckBox.Checked = settings.DisplayYAxisLabels;
            displayDataValuesCheckBox.Checked = settings.DisplayDataValues;

            this.Refresh();
        }

	    /// <summary>
	    /// Writes the control states into the same graphSettings object that SetControlData
	    /// received, then returns that object.
	    /// </summary>
	    public GraphSettings GetSettings()
	    {
            GraphSettings settings = this.graphSettings;

            // Grid Lines
            settings.DisplayXAxisLabel = displayXAxisLabelsCheckBox.Checked;
            settings.DisplayXAxisNumbers = displayXAxisNumbersCheckBox.Checked;
            settings.DisplayLegend = displayLegendCheckBox.Checked;
            settings.AutoScaleXAxis = autoScaleXAxisCheckBox.Checked;
            settings.IndependentYAxes = independentYAxesCheckBox.Checked;
            settings.GraphColor = graphColorPicker.Color;
            settings.BackgroundColor = bgColorPicker.Color;
            settings.LegendForeColor = legendForeColorPicker.Color;
            settings.LegendBackColor = legendBackColorPicker.Color;
            settings.AxisColor = axesColorPicker.Color;
            settings.XAxisGridSettings.MajorGridEnabled = majorXGridLinesCheckBox.Checked;
            settings.XAxisGridSettings.MinorGridEnabled = minorXGridLinesCheckBox.Checked;
            settings.YAxisGridSettings.MajorGridEnabled = majorYGridLinesCheckBox.Checked;
            settings.YAxisGridSettings.MinorGridEnabled = minorYGridLinesCheckBox.Checked;
            settings.DisplayCursorLine = displayInformationalLineCheckBox.Checked;
            // The dial steps by 0.5 with one decimal place, so a value such as 2.5 converts
            // exactly to the float 2.5.
            settings.LineWidth = System.Convert.ToSingle(lineThicknessDial.Value);

            settings.AlignYAxes = alignYAxesCheckBox.Checked;
            settings.AlignXAxes = alignXAxesCheckbox.Checked;
            settings.DisplayYAxisLabels = displayYAxisLabelsCheckBox.Checked;
            settings.DisplayDataValues = displayDataValuesCheckBox.Checked;
            
            return settings;
	    }

        /// <summary>
        /// The values must follow the column order Item, GraphNumber, PlotColor, Enabled set in
        /// InitializeComponent. The Tag links the row to its GraphItem so that later handlers can
        /// reach the model object from a grid row.
        /// </summary>
        private void AddRowToGrid(GraphItem GraphItem)
        {
            UltraDataRow row = dataSource.Rows.Add(new object[] 
                                                    {
                                                        GraphItem.Item, 
                                                        GraphItem.GraphNumber,
                                                        GraphItem.PlotColor,
                                                        GraphItem.Enabled
                                                    });
            row.Tag = GraphItem;
        }

        /// <summary>
        /// Shows only the exception message in a modal box; the error is not rethrown.
        /// </summary>
        private void Error(Exception ex)
        {
            MessageBox.Show(this, ex.Message, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #region Event Handlers

        /// <summary>
        /// Wired to TextChanged, not Leave, so it runs on every keystroke and on every selection.
        /// Text that fails to parse, including empty text, or that falls outside 1 to 36000 is
        /// replaced at once with the last good value. For example, typing "0" reverts the text,
        /// while "45" is accepted.
        /// </summary>
        private void comboBox_Leave(object sender, EventArgs e)
        {
            try
            {
                if (modifyingWindow == false)
                {
                    float f;
                    if (!float.TryParse(timeWindowComboBox.Text, out f) || (f < 1.0f) || (f > 36000.0f))
                    {
                        modifyingWindow = true;
                        timeWindowComboBox.Text = lastGoodTimeWindow;
                        modifyingWindow = false;
                    }
                    else
                    {
                        lastGoodTimeWindow = timeWindowComboBox.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        private void configurationOpenButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.DefaultExt = GraphConfiguration.FileExtension;
                    ofd.Filter = String.Format(Resources.GraphConfigurationOpenFileDialogFilter, GraphConfiguration.FileExtension);
                    ofd.InitialDirectory = GraphConfigurationDirectory;

                    if (ofd.ShowDialog(this) == DialogResult.OK)
                    {
                        // Builds a configuration from the chosen XML file and passes it to
                        // SetTimeWindow. A read or parse failure lands in the catch block and is
                        // shown as an error.
                        SetTimeWindow(GraphConfiguration.Load(ofd.FileName));
                    }
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        private void configuraitonSaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.InitialDirectory = GraphConfigurationDirectory;
                    sfd.DefaultExt = GraphConfiguration.FileExtension;
                    sfd.Filter = String.Format(Resources.GraphConfigurationSaveFileDialogFilter, GraphConfiguration.FileExtension);

                    if (sfd.ShowDialog(this) == DialogResult.OK)
                    {
                        // Writes the current timeWindow object to the chosen file.
                        timeWindow.Save(sfd.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Notifications are suspended so that adding several rows produces one grid
                // refresh. The finally block makes sure they are resumed even if an add throws.
                dataSource.SuspendBindingNotifications();
                try
                {
                    foreach (LoggableItem item in loggableItemSelector.GetSelectedItems())
                    {
                        // Items already in the configuration are skipped. As a result, a colour is
                        // drawn from the rotation only when an item is actually added.
                        if (timeWindow.Contains(item) == false)
                        {
                            GraphItem graph = new GraphItem(item, plotColorSource.GetNextColor());
                            timeWindow.AddItem(graph);
                            AddRowToGrid(graph);
                        }
                    }
                }
                finally
                {
                    dataSource.ResumeBindingNotifications();
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, the method returns without suspending notifications.
                if (selectedItemsGrid.Selected.Rows.Count > 0)
                {
                    dataSource.SuspendBindingNotifications();
                    try
                    {
                        foreach (UltraGridRow row in selectedItemsGrid.Selected.Rows)
                        {
                            // The grid is bound to dataSource, so each grid row's ListObject is
                            // its UltraDataRow. That row's Tag gives the GraphItem that must also
                            // be removed from the configuration.
                            UltraDataRow rowToDelete = (UltraDataRow)row.ListObject;
                            GraphItem graph = (GraphItem)rowToDelete.Tag;
                            timeWindow.RemoveItem(graph);
                            dataSource.Rows.Remove(rowToDelete);
                        }
                    }
                    finally
                    {
                        dataSource.ResumeBindingNotifications();
                    }
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing works on exactly one row, matching the rule that enables the edit
                // button.
                if (selectedItemsGrid.Selected.Rows.Count == 1)
                {
                    UltraDataRow row = (UltraDataRow)selectedItemsGrid.Selected.Rows[0].ListObject;
                    GraphItem graph = (GraphItem)row.Tag;
                    using (PopupDialogForm form = new PopupDialogForm())
                    {
                        DataMapEditing.GraphItemEditor editor = new DataMapEditing.GraphItemEditor();
                        editor.LoadItem((App.Options.IHostContext)Context, graph);
                        form.SetUserControl(editor);
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            // The editor writes its changes into the GraphItem. The three cells
                            // are then set from that item so the grid shows the new number, colour
                            // and enabled state.
                            editor.SaveItem();
                            row.SetCellValue(AppContextDbConstants.GraphNumber, graph.GraphNumber);
                            row.SetCellValue(AppContextDbConstants.GraphColor, graph.PlotColor);
                            row.SetCellValue(AppContextDbConstants.GraphEnabled, graph.Enabled);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        /// <summary>
        /// Copies an edited grid cell back into the row's GraphItem. The casts rely on the column
        /// types uint, Color and bool set in InitializeComponent. The Item column is disabled in
        /// the grid, so it has no case here.
        /// </summary>
        private void dataSource_CellDataUpdated(object sender, CellDataUpdatedEventArgs e)
        {
            try
            {
                GraphItem graph = (GraphItem)e.Row.Tag;
                switch (e.Column.Key)
                {
                    case AppContextDbConstants.GraphNumber:
                        graph.GraphNumber = (uint)e.NewValue;
                        break;

                    case AppContextDbConstants.GraphColor:
                        graph.PlotColor = (Color)e.NewValue;
                        break;

                    case AppContextDbConstants.GraphEnabled:
                        graph.Enabled = (bool)e.NewValue;
                        break;
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        private void selectedItemsGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            try
            {
                // Remove needs at least one selected row; edit needs exactly one.
                removeButton.Enabled = (selectedItemsGrid.Selected.Rows.Count > 0);
                editButton.Enabled = (selectedItemsGrid.Selected.Rows.Count == 1);
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        private void selectedItemsGrid_Error(object sender, ErrorEventArgs e)
        {
            // Shows the exception carried by a grid data error, for example a value that cannot be
            // converted to its column type.
            Error(e.DataErrorInfo.Exception);            
        }

        /// <summary>
        /// Adds the single item reported by the selector, using the same duplicate check and colour
        /// rotation as addButton_Click.
        /// </summary>
        private void loggableItemSelector_ItemsUpdated(object sender, LoggableItemEventArgs e)
        {
            try
            {
                LoggableItem item = e.Item;
                if (timeWindow.Contains(item) == false)
                {
                    GraphItem graph = new GraphItem(item, plotColorSource.GetNextColor());
                    timeWindow.AddItem(graph);
                    AddRowToGrid(graph);
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        private void filterOutNotSupportedPIDs_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Passes the menu item's check state straight to the selector; the designer starts
                // both as true.
                loggableItemSelector.ShowSupportedPIDsOnly = filterOutNotSupportedPIDs.Checked;
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        private void parentControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 1 is the settings tab, the second page added to parentControl. The reset
                // button only makes sense while that tab is shown.
                resetButton.Visible = (this.parentControl.SelectedIndex == 1);
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

        #endregion

        #region Implementation of IHasDisplayOptions

        public Icon Icon
        {
            get { return WelmeBex.OBD2.Applications.Properties.Resources.GraphConfiguration; }
        }

        public string TitleText
        {
            get { return WelmeBex.OBD2.Applications.Properties.Resources.GraphConfigurationCaption; }
        }

        #endregion

        #region Implementation of IProvideButtons

        /// <summary>
        /// The host places this button outside the control; the array always holds just the reset
        /// button.
        /// </summary>
        public Button[] GetButtons()
        {
            return new Button[] { this.resetButton };
        }

        #endregion

        private void resetButton_Click(object sender, EventArgs e)
        {
                      try
            {
                // Same confirm-then-reset steps as the click handler attached in the constructor:
                // the defaults are restored, then the controls are reloaded from graphSettings.
                if (DialogResult.Yes == MessageBox.Show(this,
                    Resources.ResetValuesPrompt, Resources.ResetText,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    graphSettings.SetDefaults();
                    SetGraphSettings(graphSettings);
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
        }

    }
}
