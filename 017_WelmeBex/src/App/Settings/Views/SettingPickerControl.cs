/*
 * Shows one setting group as a bordered row with its name, description and active setting, plus a
 * combo box listing all of its settings, and tracks whether the user has picked a setting other
 * than the active one. The owner builds it from a host context and a group, listens to
 * SelectionChanged, and reads SelectedSetting or IsChanged. After a write, the owner passes the
 * result to ShowStatus. On success the control rereads the group's active setting and reselects
 * it. On failure it keeps the user's choice and shows the error text. Each combo box change
 * recolors the background, clears the error and raises SelectionChanged.
 */
using Customizations;
using Markers;
using App.Options;
using WelmeBex.Resources.General;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App.Settings.Views
{
    /// <summary>
    ///     Control which displays a setting group with its active setting
    ///     and lets the user select one of its settings.
    /// </summary>
    public class SettingPickerControl : UserControl, IImageReceiver
    {
        /// <summary>
        /// Supplies the error notifier used when handling a selection change throws.
        /// </summary>
        private readonly IHostContext hostContext;
        /// <summary>
        /// NormalColor marks a row whose selection matches the active setting, and ChangedColor
        /// marks a pending different choice.
        /// </summary>
        private static readonly Color NormalColor = Color.WhiteSmoke;
        private static readonly Color ChangedColor = Color.LightSteelBlue;

        /// <summary>
        /// Backing delegate for SelectionChanged; it stays null until a handler is added.
        /// </summary>
        private EventHandler selectionChanged;
        private IContainer components;
        private TableLayoutPanel table;
        private Label displayNameLabel;
        private Label descriptionLabel;
        private TableLayoutPanel settingsTable;
        private ComboBox comboBox;
        private Label selectedSettingLabel;
        private Label errorLabel;
        private TableLayoutPanel activeTable;
        private Label currentSettingLabel;
        private Label activeSettingLabel;

        /// <summary>
        ///     The setting group being displayed.
        /// </summary>
        internal SettingGroup Model { get; }

        /// <summary>
        ///     Get the setting selected by the user in the combo box.
        /// </summary>
        internal ISetting SelectedSetting => (comboBox.SelectedItem as SettingItem)?.Setting;

        /// <summary>
        ///     Returns whether a setting is selected that differs from the active setting
        ///     of the setting group.
        /// </summary>
        internal bool IsChanged
        {
            get
            {
                var selectedSetting = SelectedSetting;
                // Comparing with false makes no selection count as unchanged. A null selection
                // gives null == false, which is false, while a setting whose IsSameAs returns
                // false gives true.
                return selectedSetting?.IsSameAs(Model.GetActiveSetting()) == false;
            }
        }

        public SettingPickerControl(IHostContext parent, SettingGroup writableObject)
        {
            hostContext = parent;
            Model = writableObject;
            InitializeComponent();
            displayNameLabel.Text = writableObject.GetDisplayName();
            descriptionLabel.Text = writableObject.GetDescription();
            activeSettingLabel.Text = Strings.ActiveSettingCaption;
            selectedSettingLabel.Text = Strings.SelectedSettingCaption;
            // Each setting is wrapped so the combo box lists its display name, in the order
            // GetSettings returns. SelectActiveSetting applies the index from GetActiveIndex to
            // this order.
            comboBox.Items.AddRange(writableObject.GetSettings().Select(c => new SettingItem(c)).ToArray());
            // No handler can be attached yet, so the selection change triggered here raises
            // SelectionChanged for nobody. The error label, visible with sample text from the
            // layout, is then hidden.
            UpdateControls();
            ClearErrorLabel();
        }

        /// <summary>
        ///     Event raised when the user has selected a setting.
        /// </summary>
        internal event EventHandler SelectionChanged
        {
            add => selectionChanged = (EventHandler) Delegate.Combine(selectionChanged, value);
            remove => selectionChanged = (EventHandler) Delegate.Remove(selectionChanged, value);
        }

        /// <summary>
        ///     Select the active setting in the combo box.
        /// </summary>
        internal void SelectActiveSetting()
        {
            // Setting SelectedIndex raises SelectedIndexChanged when the index changes, which runs
            // OnComboBoxSelectedIndexChanged. A value of -1 clears the selection, and an index
            // past the last item makes the combo box throw.
            comboBox.SelectedIndex = Model.GetActiveIndex();
        }

        /// <summary>
        ///     Update the UI to display the current setting or the error of the status.
        /// </summary>
        internal void ShowStatus(StatusUpdate writeItemDetails)
        {
            // On success the label and selection are refreshed from the group's active setting,
            // replacing any pending choice. On failure the selection and background stay as the
            // user left them.
            if (writeItemDetails.Succeeded())
            {
                UpdateControls();
                ClearErrorLabel();
            }
            else
            {
                // A null error message falls back to a fixed text from StringDecoder, so the label
                // is not left with null text.
                SetErrorLabelText((string) (writeItemDetails.GetErrorMessage() ?? global::App.Text.StringDecoder.fmh()));
            }
        }

        /// <summary>
        ///     Update the controls with the current setting.
        ///     Sets the value in the combo box to the current setting.
        ///     Sets the active setting label to the current setting.
        /// </summary>
        private void UpdateControls()
        {
            // A group without an active setting shows the not-available text.
            currentSettingLabel.Text = Model.GetActiveSetting()?.GetDisplayName() ?? Strings.NotAvailableText;
            SelectActiveSetting();
            // Set last so the row ends in the normal color, whatever UpdateBackColor chose during
            // the selection change above.
            BackColor = NormalColor;
        }

        /// <summary>
        ///     Sets the text on the error label and makes it visible.
        /// </summary>
        /// <param name="errorText">Error text to display.</param>
        private void SetErrorLabelText(string errorText)
        {
            errorLabel.Text = errorText;
            errorLabel.Visible = true;
        }

        /// <summary>
        ///     Clears the text on the error label and makes it not visible.
        /// </summary>
        private void ClearErrorLabel()
        {
            errorLabel.Text = null;
            errorLabel.Visible = false;
        }

        private void UpdateBackColor(bool suppressColorChange = false)
        {
            if (IsChanged)
            {
                BackColor = ChangedColor;
            }
            else
            {
                BackColor = NormalColor;
            }
        }

        private void OnComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Errors from recoloring or from SelectionChanged handlers are reported through the
            // host instead of escaping from the combo box's event.
            try
            {
                UpdateBackColor();
                ClearErrorLabel();
                selectionChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception error)
            {
                hostContext.ErrorNotifier.DisplayError(error);
            }
        }

        /// <summary>
        ///     Sets all labels to black and the error label to dark red.
        /// </summary>
        public void Receive(WelmeBex.OBD2.Applications.ColorTheme escapes)
        {
            // The walk reaches every nested label, so the error label also turns black here and is
            // restored on the next line.
            SetLabelColors(Controls, Color.Black);
            errorLabel.ForeColor = Color.DarkRed;
        }

        private static void SetLabelColors(Control.ControlCollection controlCollection, Color color)
        {
            // Recursion descends only into controls that are not labels; children of a label are
            // not visited.
            foreach (Control control in controlCollection)
            {
                if (control is Label label)
                {
                    label.ForeColor = color;
                }
                else
                {
                    SetLabelColors(control.Controls, color);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds a three-column bordered table. Its first row holds the name, the active setting
        /// and the selected setting, and the description and error label span all columns below.
        /// The placeholder texts set here are replaced by the constructor and UpdateControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.table = new TableLayoutPanel();
            this.displayNameLabel = new Label();
            this.descriptionLabel = new Label();
            this.settingsTable = new TableLayoutPanel();
            this.comboBox = new ComboBox();
            this.selectedSettingLabel = new Label();
            this.errorLabel = new Label();
            this.activeSettingLabel = new Label();
            this.currentSettingLabel = new Label();
            this.activeTable = new TableLayoutPanel();
            this.table.SuspendLayout();
            this.settingsTable.SuspendLayout();
            this.activeTable.SuspendLayout();
            this.SuspendLayout();
            this.table.AutoSize = true;
            this.table.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.table.ColumnCount = 3;
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 100F));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Absolute, 270F));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Absolute, 270F));
            this.table.Controls.Add(this.activeTable, 1, 0);
            this.table.Controls.Add(this.displayNameLabel, 0, 0);
            this.table.Controls.Add(this.descriptionLabel, 0, 1);
            this.table.Controls.Add(this.settingsTable, 2, 0);
            this.table.Controls.Add(this.errorLabel, 0, 2);
            this.table.Dock = DockStyle.Fill;
            this.table.Location = new Point(0, 0);
            this.table.Name = "_table";
            this.table.RowCount = 3;
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 100F));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.table.Size = new Size(589, 122);
            this.table.TabIndex = 0;
            this.displayNameLabel.AutoSize = true;
            this.displayNameLabel.Dock = DockStyle.Fill;
            this.displayNameLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.displayNameLabel.Location = new Point(4, 1);
            this.displayNameLabel.Name = "_displayName";
            this.displayNameLabel.Size = new Size(39, 51);
            this.displayNameLabel.TabIndex = 0;
            this.displayNameLabel.Text = "label1";
            this.displayNameLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.descriptionLabel.AutoSize = true;
            this.table.SetColumnSpan(this.descriptionLabel, 3);
            this.descriptionLabel.Dock = DockStyle.Fill;
            this.descriptionLabel.Location = new Point(4, 53);
            this.descriptionLabel.MinimumSize = new Size(300, 38);
            this.descriptionLabel.Name = "_description";
            this.descriptionLabel.Padding = new Padding(0, 4, 0, 4);
            this.descriptionLabel.Size = new Size(581, 38);
            this.descriptionLabel.TabIndex = 4;
            this.descriptionLabel.Text = "description";
            this.descriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.settingsTable.ColumnCount = 1;
            this.settingsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 100F));
            this.settingsTable.Controls.Add(this.comboBox, 0, 1);
            this.settingsTable.Controls.Add(this.selectedSettingLabel, 0, 0);
            this.settingsTable.Dock = DockStyle.Fill;
            this.settingsTable.Location = new Point(321, 4);
            this.settingsTable.Name = "_settingsTable";
            this.settingsTable.RowCount = 2;
            this.settingsTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.settingsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 100F));
            this.settingsTable.Size = new Size(264, 45);
            this.settingsTable.TabIndex = 6;
            this.comboBox.Dock = DockStyle.Fill;
            this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Location = new Point(3, 22);
            this.comboBox.Name = "_comboBox";
            this.comboBox.Size = new Size(258, 21);
            this.comboBox.TabIndex = 4;
            this.comboBox.SelectedIndexChanged += new EventHandler(this.OnComboBoxSelectedIndexChanged);
            this.selectedSettingLabel.AutoSize = true;
            this.selectedSettingLabel.Dock = DockStyle.Fill;
            this.selectedSettingLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.selectedSettingLabel.Location = new Point(3, 0);
            this.selectedSettingLabel.Name = "_selectedSetting";
            this.selectedSettingLabel.Padding = new Padding(0, 3, 0, 3);
            this.selectedSettingLabel.Size = new Size(258, 19);
            this.selectedSettingLabel.TabIndex = 5;
            this.selectedSettingLabel.Text = "Selected setting";
            this.selectedSettingLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.errorLabel.AutoSize = true;
            this.table.SetColumnSpan(this.errorLabel, 3);
            this.errorLabel.Dock = DockStyle.Fill;
            this.errorLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.errorLabel.ForeColor = Color.DarkRed;
            this.errorLabel.ImageAlign = ContentAlignment.MiddleLeft;
            this.errorLabel.Location = new Point(4, 92);
            this.errorLabel.Name = "_errorText";
            this.errorLabel.Padding = new Padding(0, 8, 0, 8);
            this.errorLabel.Size = new Size(581, 29);
            this.errorLabel.TabIndex = 7;
            this.errorLabel.Text = "SampleError";
            this.errorLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.activeSettingLabel.AutoSize = true;
            this.activeSettingLabel.Dock = DockStyle.Fill;
            this.activeSettingLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.activeSettingLabel.Location = new Point(3, 0);
            this.activeSettingLabel.Name = "_activeSetting";
            this.activeSettingLabel.Padding = new Padding(0, 3, 0, 3);
            this.activeSettingLabel.Size = new Size(258, 19);
            this.activeSettingLabel.TabIndex = 3;
            this.activeSettingLabel.Text = "Active setting";
            this.activeSettingLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.currentSettingLabel.AutoSize = true;
            this.currentSettingLabel.Dock = DockStyle.Fill;
            this.currentSettingLabel.Location = new Point(3, 19);
            this.currentSettingLabel.Name = "_currentSetting";
            this.currentSettingLabel.Size = new Size(258, 26);
            this.currentSettingLabel.TabIndex = 2;
            this.currentSettingLabel.Text = "Active setting";
            this.currentSettingLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.activeTable.ColumnCount = 1;
            this.activeTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 100F));
            this.activeTable.Controls.Add(this.currentSettingLabel, 0, 1);
            this.activeTable.Controls.Add(this.activeSettingLabel, 0, 0);
            this.activeTable.Dock = DockStyle.Fill;
            this.activeTable.Location = new Point(50, 4);
            this.activeTable.Name = "_activeTable";
            this.activeTable.RowCount = 2;
            this.activeTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.activeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 100F));
            this.activeTable.Size = new Size(264, 45);
            this.activeTable.TabIndex = 5;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.WhiteSmoke;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.table);
            this.Margin = new Padding(3, 3, 3, 6);
            this.MinimumSize = new Size(400, 108);
            this.Name = "WriteableItem";
            this.Size = new Size(589, 122);
            this.table.ResumeLayout(false);
            this.table.PerformLayout();
            this.settingsTable.ResumeLayout(false);
            this.settingsTable.PerformLayout();
            this.activeTable.ResumeLayout(false);
            this.activeTable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Combo box entry holding one setting; since no DisplayMember is set, ToString supplies
        /// the text shown in the list.
        /// </summary>
        private class SettingItem
        {
            private readonly ISetting setting;

            internal SettingItem(ISetting setting)
            {
                this.setting = setting;
            }

            internal ISetting Setting => this.setting;

            /// <summary>
            /// A null setting is listed with the not-available text.
            /// </summary>
            internal string DisplayName => Setting?.GetDisplayName() ?? Strings.NotAvailableText;

            public override string ToString()
            {
                return DisplayName;
            }
        }

    }
}
