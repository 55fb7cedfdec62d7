/*
 * A user control for entering or editing a user-defined OBD PID. It checks each entry as it
 * changes and builds an AdvancedUserPID from the boxes. The constructor fills the two drop-downs.
 * LoadEntry must then be called with the host, which copies an existing PID into the boxes and
 * disables testing when the scan tool is not connected. Every change handler marks or clears its
 * box in one shared error wrapper, and SetButtonState tells the host whenever that flips
 * ButtonEnabled. Equation, mode and PID number are cross-checked by building the whole PID through
 * CurrentPid, which the test button also reads on a background task.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Resources;
using Strings = WelmeBex.Resources.General.Strings;
using App.Text;
using DeviceListResources;
using WelmeBex.Interfaces;
using WelmeBex.OBD2;
using ValueRange = App.Caching.ValueRange;
using UniqueId = App.Caching.UniqueId;

namespace App.Options
{
    /// <summary>
    /// Control for creating / editing user-defined PIDs
    /// </summary>
    public partial class ConnectionTestPanel : UserControl, IEnablesButton, IHasDisplayOptions, IApplyResources
    {
        /// <summary>
        /// The host instance
        /// </summary>
        private IHostContext host;

        /// <summary>
        /// The PID being edited, or null for a new one.
        /// </summary>
        private AdvancedUserPID m_originalUPDEPid;
        /// <summary>
        /// Every UpdatePriority value, in the order Enum.GetValues returns them. priorityBox's
        /// items are added in this same order, so a priorityBox index maps straight to an entry
        /// here, in both directions.
        /// </summary>
        private List<UpdatePriority> m_priorityLevels;
        /// <summary>
        /// Marks the controls that hold an invalid entry; the host's button is enabled only while
        /// none is marked.
        /// </summary>
        private readonly ErrorProviderWrapper m_btnEnabler = new ErrorProviderWrapper();

        /// <summary>
        /// Holds the loaded PID's name, or stays null for a new PID. With null, every
        /// name/manufacturer pair that already exists counts as a clash, because no TextBox text
        /// equals null.
        /// </summary>
        private string originalPid;
        private string originalGeneric;
        /// <summary>
        /// The choices shown in samplingBox. SelectedPriority maps samplingBox's selected index
        /// back to one of these values.
        /// </summary>
        private readonly List<int> priorityValues = new List<int>() { 0, 1, 2, 3, 4, 5, 6 };

        /// <summary>
        /// Creates a new <see cref="ConnectionTestPanel"/> without any
        /// existing PID data
        /// </summary>
        public ConnectionTestPanel()
        {
            InitializeComponent();

            // Setting the default box texts here can already raise their TextChanged handlers. So
            // the name and description checks can run before LoadEntry has stored the host.
            ApplyResourceStrings();

            m_priorityLevels = new List<UpdatePriority>((UpdatePriority[])Enum.GetValues(typeof(UpdatePriority)));

            // BeginUpdate and EndUpdate hold back redrawing while the descriptions are added one
            // by one.
            priorityBox.BeginUpdate();
            foreach (UpdatePriority priority in m_priorityLevels)
            {
                priorityBox.Items.Add(priority.GetDescription());
            }
            priorityBox.EndUpdate();
            // Index 0 ensures priorityBox has a selection, so CurrentPid can index
            // m_priorityLevels even before any PID is loaded.
            priorityBox.SelectedIndex = 0;

            foreach (int value in priorityValues)
            {
                samplingBox.Items.Add(value);
            }
            // Index 2 selects the value 2, which is also the value SelectedPriority falls back to.
            samplingBox.SelectedIndex = 2;
        }

        /// <summary>
        /// Sets up the control - to be called before adding it to a form
        /// </summary>
        /// <param name="host">The parent host</param>
        /// <param name="existingPid">An existing AdvancedUserPID, or null to create a new one</param>
        internal void LoadEntry(IHostContext host, AdvancedUserPID existingPid)
        {
            // ShowError, InsertPid and RunTestAsync all read host, so this call must come before
            // the user can act on the control.
            this.host = host;

            if (existingPid != null)
            {
                // All later reads go through m_originalUPDEPid rather than existingPid. Its
                // data offset is also reused by CurrentPid.
                m_originalUPDEPid = existingPid;
                // These two values let ValidateNameFields accept a name/manufacturer pair that the
                // user PIDs already hold, as long as it is the pair the PID was loaded with.
                originalPid = m_originalUPDEPid.Name;
                originalGeneric = m_originalUPDEPid.Manufacturer;

                pidBox.ReadOnly = true; // the name of an existing PID can't be changed
                // Each assignment below raises that box's TextChanged handler, so every field is
                // rechecked against the loaded values. originalPid and originalGeneric are set
                // first so that the name check sees them.
                pidBox.Text = m_originalUPDEPid.Name;
                nameBox.Text = m_originalUPDEPid.Description;
                engineBox.Text = m_originalUPDEPid.Category;
                manufacturerBox.Text = m_originalUPDEPid.Manufacturer;

                metricUnitBox.Text = m_originalUPDEPid.Units.MetricName;
                englishUnitBox.Text = m_originalUPDEPid.Units.EnglishName;

                // The range boxes always show and take metric values.
                minValueBox.Text = m_originalUPDEPid.MinimumValue.ToString();
                maxValueBox.Text = m_originalUPDEPid.MaximumValue.ToString();
                // ToString and double.Parse in CurrentPid both use the current culture. The
                // numbers therefore read back as the same values, for example 0.5 shown as "0,5"
                // under a comma-decimal culture.
                scaleFactorBox.Text = m_originalUPDEPid.ScaleFactor.ToString();
                offsetBox.Text = m_originalUPDEPid.ValueOffset.ToString();

                obdModuleBox.Text = m_originalUPDEPid.Module;
                obdModeBox.Text = m_originalUPDEPid.Mode;
                pidNumberBox.Text = m_originalUPDEPid.Identifier;

                // The formula text is parsed again by OBDFormula.Parse in OnEquationChanged, which
                // also builds the whole PID once.
                equationBox.Text = m_originalUPDEPid.Formula.ToString();

                notesBox.Text = m_originalUPDEPid.Notes;

                // The priority is found by value in m_priorityLevels, whose order matches
                // priorityBox's items.
                priorityBox.SelectedIndex = m_priorityLevels.IndexOf(m_originalUPDEPid.UpdatePriority);
                // The user PID keeps no radix and no start or stop commands, so samplingBox keeps
                // its default and the command boxes start empty.
            }

            // Disable functions that can't be used if we're not connected
            if (!host.ScanTool.Connected)
            {
                // The button is enabled again only by RunTestAsync, so while disconnected no test
                // can start. notConnectedLabel is shared between this notice and the test results.
                testButton.Enabled = false;
                notConnectedLabel.Text = Strings.NotConnectedText;
            }

        }

        #region IApplyResources Members

        /// <summary>
        /// Besides the labels, this resets pidBox, nameBox, engineBox and manufacturerBox to their
        /// default texts. Calling it after LoadEntry would replace the loaded values and trigger
        /// their checks.
        /// </summary>
        public void ApplyResourceStrings()
        {
            nameLabel.Text = Strings.NameText;
            pidBox.Text = Strings.PidText;
            descriptionLabel.Text = Strings.DescriptionText;
            nameBox.Text = Strings.PidText;

            categoryLabel.Text = Strings.CategoryText;
            engineBox.Text = Strings.EngineText;

            notesLabel.Text = Strings.NotesText;
            manufacturerLabel.Text = Strings.ManufacturerText;
            manufacturerBox.Text = Strings.GenericText;

            informationGroup.Text = Strings.InformationText;

            offsetLabel.Text = Strings.MetricToEnglishOffsetText;
            metricUnitLabel.Text = Strings.MetricUnitNameText;
            englishUnitLabel.Text = Strings.EnglishUnitNameText;
            minValueLabel.Text = Strings.MinValueText;
            maxValueLabel.Text = Strings.MaxValueText;
            scaleFactorLabel.Text = Strings.MetricToEnglishScaleFactorText;

            this.unitsGroup.Text = Strings.UnitsText;

            obdModuleLabel.Text = Strings.OBDModuleText;
            obdModeLabel.Text = Strings.OBDModeText;
            pidNumberLabel.Text = Strings.PidNumberText;
            equationLabel.Text = Strings.EquationText;
            priorityLabel.Text = Strings.PriorityText;

            obdGroup.Text = Strings.OBDInformationText;
            testButton.Text = Strings.TestText;
            rawCommandWarningLabel.Text = Strings.RawObdCommandWarning;

            insertPidButton.Text = Strings.InsertPIDText;
            startCommandsLabel.Text = Strings.StartCommandsCaption;
            stopCommandsLabel.Text = Strings.StopCommandsCaption;
        }
        #endregion

        #region UI Events

        /// <summary>
        /// The optional message is the check's own text; the marked control shows the common
        /// invalid-value text.
        /// </summary>
        private void ReportControlError(Control sender, string message = null)
        {
            try
            {
                // ButtonEnabled is compared before and after, so the event fires only on a change.
                // For example, marking a second box while one is already marked leaves it false
                // and raises nothing.
                bool oldEnabled = ButtonEnabled;
                m_btnEnabler.SetError(sender);
                if (oldEnabled != ButtonEnabled)
                {
                    RaiseEntryChanged(new SetButtonStateEventArgs(ButtonEnabled));
                }
            }
            catch (Exception e)
            {
                ShowError(e);
            }
        }

        private void ClearControlError(Control sender)
        {
            // The event is raised only when this clear removes the last mark and ButtonEnabled
            // turns true.
            bool oldEnabled = ButtonEnabled;
            m_btnEnabler.ClearError(sender);
            if (oldEnabled != ButtonEnabled)
            {
                RaiseEntryChanged(new SetButtonStateEventArgs(ButtonEnabled));
            }
        }

        private void ShowError(Exception exception)
        {
            // The host's error notifier shows the exception. Every handler below routes unexpected
            // exceptions here instead of letting them escape an event.
            host.ErrorNotifier.DisplayError(exception);
        }

        private void ValidateNumericBox(TextBox tb)
        {
            // TryParse uses the current culture and accepts that culture's NaN and infinity
            // symbols. Those values are rejected by the two extra tests, so only finite numbers
            // clear the mark.
            if (!double.TryParse(tb.Text, out double val) || double.IsNaN(val) || double.IsInfinity(val))
            {
                ReportControlError(tb);
            }
            else
            {
                ClearControlError(tb);
            }
        }

        private void ValidateNameFields()
        {
            // A clash is tolerated only when both texts still equal the pair the PID was loaded
            // with. Otherwise both boxes are marked, and the early return skips the empty-name
            // test and the clearing below.
            if (UserPIDManager.DoesNameManufacturerExist(pidBox.Text, manufacturerBox.Text))
            {
                if (pidBox.Text != originalPid || manufacturerBox.Text != originalGeneric)
                {
                    ReportControlError(pidBox);
                    ReportControlError(manufacturerBox);
                    return;
                }
            }

            // Only an empty name marks pidBox. manufacturerBox is cleared here whatever it holds,
            // so an empty manufacturer passes.
            if (string.IsNullOrEmpty(pidBox.Text))
            {
                ReportControlError(pidBox);
            }
            else
            {
                ClearControlError(pidBox);
            }

            ClearControlError(manufacturerBox);
        }

        private void OnMinValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only parseability is checked. A minimum above the maximum is not compared here,
                // and CurrentPid builds the range as typed.
                ValidateNumericBox(minValueBox);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnMaxValueChanged(object sender, EventArgs e)
        {
            try
            {
                ValidateNumericBox(maxValueBox);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnScaleFactorChanged(object sender, EventArgs e)
        {
            try
            {
                // A scale factor of 0 parses and so clears the mark, like any other finite value.
                ValidateNumericBox(scaleFactorBox);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnOffsetChanged(object sender, EventArgs e)
        {
            try
            {
                ValidateNumericBox(offsetBox);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnEquationChanged(object sender, EventArgs e)
        {
            // Equation, mode and PID number are checked together by building the whole PID.
            // When the edited field passes, the other two are rechecked without the full
            // validation (doEnabled false) so that their stale errors are cleared. The full check
            // runs only once.
            if (ValidateEquation(true))
            {
                ValidateObdMode(false);
                ValidatePidNumber(false);
            }
        }

        private bool ValidateEquation(bool doEnabled)
        {
            try
            {
                // The formula is parsed alone first, so a syntax error reports its own message.
                // With doEnabled the whole PID is then built, and a failure from another box, such
                // as non-numeric text in minValueBox, is also marked on equationBox.
                OBDFormula.Parse(equationBox.Text);
                if (doEnabled)
                    _ = (AdvancedUserPID)CurrentPid;
                ClearControlError(equationBox);
            }
            catch (Exception ex)
            {
                ReportControlError(equationBox, ex.Message);
                return false;
            }
            return true;
        }

        private void OnObdModuleChanged(object sender, EventArgs e)
        {
            try
            {
                // The module is checked only by IsValidOBDHeader and never by building the whole
                // PID. Its handler therefore rechecks no other box.
                if (!AdvancedUserPID.IsValidOBDHeader(obdModuleBox.Text))
                {
                    ReportControlError(obdModuleBox);
                }
                else
                {
                    ClearControlError(obdModuleBox);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnObdModeChanged(object sender, EventArgs e)
        {
            if (ValidateObdMode(true))
            {
                ValidateEquation(false);
                ValidatePidNumber(false);
            }
        }

        private bool ValidateObdMode(bool doEnabled)
        {
            try
            {
                // A mode that parses to 0, such as "00", is marked without a message. Text that
                // ParseHex cannot read throws, and that exception's message is reported instead.
                if (PID.ParseHex(obdModeBox.Text) == 0)
                {
                    ReportControlError(obdModeBox);
                    return false;
                }
                if (doEnabled)
                    _ = (AdvancedUserPID)CurrentPid;
                ClearControlError(obdModeBox);
            }
            catch (Exception ex)
            {
                ReportControlError(obdModeBox, ex.Message);
                return false;
            }
            return true;
        }

        private void OnPidNumberChanged(object sender, EventArgs e)
        {
            if (ValidatePidNumber(true))
            {
                ValidateEquation(false);
                ValidateObdMode(false);
            }
        }

        private bool ValidatePidNumber(bool doEnabled)
        {
            try
            {
                // Blank or whitespace-only input is rejected before the full build, with a fixed
                // message instead of whatever building the PID would raise.
                if (string.IsNullOrWhiteSpace(pidNumberBox.Text))
                {
                    ReportControlError(pidNumberBox, (string)StringDecoder.DecodeText198());
                    return false;
                }
                if (doEnabled)
                    _ = (AdvancedUserPID)CurrentPid;
                ClearControlError(pidNumberBox);
            }
            catch (Exception ex)
            {
                ReportControlError(pidNumberBox, ex.Message);
                return false;
            }
            return true;
        }

        private void OnPidChanged(object sender, EventArgs e)
        {
            try
            {
                // A clash depends on both the name and the manufacturer, so a change to either box
                // reruns the check for the pair.
                ValidateNameFields();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnGenericChanged(object sender, EventArgs e)
        {
            try
            {
                ValidateNameFields();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnNameChanged(object sender, EventArgs e)
        {
            try
            {
                // nameBox holds the PID's Description (see LoadEntry), and it must not be empty.
                if (string.IsNullOrEmpty(nameBox.Text))
                {
                    ReportControlError(nameBox);
                }
                else
                {
                    ClearControlError(nameBox);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void InsertPid(object sender, EventArgs e)
        {
            try
            {
                // The removed tabs leave only the remaining PID sources in the picker. MultiSelect
                // false limits the choice to one item.
                DataMapEditing.PidSelectorControl selector = new DataMapEditing.PidSelectorControl();
                selector.Load(host);
                selector.MultiSelect = false;
                selector.RemoveFuelTab();
                selector.RemoveCalculatedTab();
                selector.RemovePluginsTab();
                selector.RemoveCustomTab();
                selector.RemoveAdapterTab();
                selector.RemoveSystemTab();
                using (var pidPicker = new WelmeBex.PopupDialogForm())
                {
                    pidPicker.SetUserControl(selector);
                    // Setting DialogResult on a modal form closes it. Picking an item therefore
                    // ends ShowDialog with OK, and no separate confirm step is needed.
                    selector.ItemSelected += (s, args) => pidPicker.DialogResult = DialogResult.OK;
                    if (pidPicker.ShowDialog(this) == DialogResult.OK)
                    {
                        WelmeBex.Utilities.LoggableItem[] items = selector.GetSelectedItems();
                        // A null or empty selection leaves the equation unchanged.
                        if (items != null && items.Length != 0)
                        {
                            // The first item is cast to a PID item, so any other entry throws and
                            // is shown through ShowError. The PID's name is appended to the end of
                            // the equation, not at the caret, and the equation then revalidates
                            // through its TextChanged handler.
                            PID pid = ((WelmeBex.Utilities.PIDLoggableItem)items[0]).PID;
                            // Only SAE PIDs and user PIDs add their name. Any other PID kind is
                            // ignored without a message.
                            if (pid is SAEPID)
                                equationBox.Text += pid.Name;
                            else if (pid is AdvancedUserPID)
                                equationBox.Text += pid.Name;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
        #endregion UI Events

        #region Public Properties

        private int SelectedPriority
        {
            get
            {
                // A selected index of 4 gives priorityValues[4], which is 4. With no selection,
                // SelectedIndex is -1 and the fallback 2 is returned.
                int index = samplingBox.SelectedIndex;
                if (index >= 0 && index < priorityValues.Count)
                {
                    return priorityValues[index];
                }
                return 2;
            }
        }

        /// <summary>
        /// Gets the PID built from the current entries - if an entry
        /// can't be parsed, an exception is thrown
        /// </summary>
        public AdvancedUserPID CurrentPid
        {
            // A new AdvancedUserPID is built on every read, with a fresh id from
            // UniqueId.CreateId. Callers should read it once and keep the result. double.Parse
            // throws on empty or non-numeric text in the number boxes, and OBDFormula.Parse
            // throws on a bad equation.
            get
            {
                int dataOffset;
                // An edited PID keeps its loaded data offset. Only a new PID reads from the first
                // data byte.
                if (m_originalUPDEPid != null)
                {
                    dataOffset = m_originalUPDEPid.ReceiveDataOffset;
                }
                else
                {
                    dataOffset = 0;
                }

                // Each read asks UserPIDManager for the next available PID number and takes the
                // priority from priorityBox's index. samplingBox and the start and stop command
                // boxes do not feed into the PID.
                AdvancedUserPID pid = new AdvancedUserPID(pidBox.Text, nameBox.Text, engineBox.Text, manufacturerBox.Text,
                    UserPIDManager.GetNextAvailableUserPIDNumber(), new WelmeBex.OBD2.Units(metricUnitBox.Text, englishUnitBox.Text),
                    new ValueRange(double.Parse(minValueBox.Text), double.Parse(maxValueBox.Text)),
                    double.Parse(scaleFactorBox.Text), double.Parse(offsetBox.Text),
                    obdModuleBox.Text, obdModeBox.Text, pidNumberBox.Text,
                    OBDFormula.Parse(equationBox.Text), dataOffset, notesBox.Text, UniqueId.CreateId(), m_priorityLevels[priorityBox.SelectedIndex]);

                return pid;
            }
        }

        /// <summary>
        /// This is true while the wrapper holds no mark, so a freshly built control starts with the
        /// button enabled.
        /// </summary>
        public bool ButtonEnabled => (!m_btnEnabler.HasErrors);

        /// <summary>
        /// Raised only when ButtonEnabled changes, carrying its new value.
        /// </summary>
        public event EventHandler<SetButtonStateEventArgs> SetButtonState;

        private void RaiseEntryChanged(SetButtonStateEventArgs e)
        {
            // With no subscriber, for example while the constructor runs, the null-conditional
            // call does nothing.
            SetButtonState?.Invoke(this, e);
        }
        #endregion Public Properties

        /// <summary>
        /// Reads the PID as entered once and shows its first value, or why the read failed.
        /// </summary>
        private async void RunTestAsync(object sender, EventArgs e)
        {
            try
            {
                // The PID is built before the button is disabled. If the build throws, the outer
                // catch shows the message and the button keeps its state.
                AdvancedUserPID pid = CurrentPid;
                // Disabled so a second test cannot start before this one ends.
                testButton.Enabled = false;
                try
                {
                    // The read runs on a pool thread to keep the form responsive. After the await,
                    // execution continues on the UI thread, so the label can be set directly.
                    PIDResult result = await Task.Run(() => host.ScanTool.ReadPID(pid));
                    // Only the first value of the result is shown. An empty result shows the fail
                    // text.
                    notConnectedLabel.Text = result.Count > 0 ? result[0].ToString() : Strings.FailText;
                }
                finally
                {
                    // Re-enabled only if the scan tool is still connected, even when the read
                    // threw.
                    testButton.Enabled = host.ScanTool.Connected;
                }
            }
            catch (Exception ex)
            {
                // The handler is async void, so every exception is caught here and nothing reaches
                // the message loop. The message goes to the result label, not to ShowError.
                notConnectedLabel.Text = ex.Message;
            }
        }

        #region IHasDisplayOptions Members

        /// <summary>
        /// The control supplies no icon for its host window.
        /// </summary>
        public Icon Icon => null;

        public string TitleText => Strings.UserDefinedPIDEditorCaption;
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when it exists. base.Dispose disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.informationGroup = new System.Windows.Forms.GroupBox();
            this.informationLayout = new System.Windows.Forms.TableLayoutPanel();
            this.nameLabel = new System.Windows.Forms.Label();
            this.pidBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.nameBox = new System.Windows.Forms.TextBox();
            this.categoryLabel = new System.Windows.Forms.Label();
            this.engineBox = new System.Windows.Forms.TextBox();
            this.notesLabel = new System.Windows.Forms.Label();
            this.notesBox = new System.Windows.Forms.TextBox();
            this.manufacturerLabel = new System.Windows.Forms.Label();
            this.manufacturerBox = new System.Windows.Forms.TextBox();
            this.unitsGroup = new System.Windows.Forms.GroupBox();
            this.unitsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.offsetLabel = new System.Windows.Forms.Label();
            this.metricUnitLabel = new System.Windows.Forms.Label();
            this.englishUnitLabel = new System.Windows.Forms.Label();
            this.minValueLabel = new System.Windows.Forms.Label();
            this.minValueBox = new System.Windows.Forms.TextBox();
            this.scaleFactorBox = new System.Windows.Forms.TextBox();
            this.maxValueBox = new System.Windows.Forms.TextBox();
            this.maxValueLabel = new System.Windows.Forms.Label();
            this.scaleHintLabel = new System.Windows.Forms.Label();
            this.metricUnitBox = new System.Windows.Forms.TextBox();
            this.englishUnitBox = new System.Windows.Forms.TextBox();
            this.offsetBox = new System.Windows.Forms.TextBox();
            this.scaleFactorLabel = new System.Windows.Forms.Label();
            this.obdGroup = new System.Windows.Forms.GroupBox();
            this.obdLayout = new System.Windows.Forms.TableLayoutPanel();
            this.obdModuleLabel = new System.Windows.Forms.Label();
            this.obdModuleBox = new System.Windows.Forms.TextBox();
            this.obdModeLabel = new System.Windows.Forms.Label();
            this.obdModeBox = new System.Windows.Forms.TextBox();
            this.pidNumberLabel = new System.Windows.Forms.Label();
            this.pidNumberBox = new System.Windows.Forms.TextBox();
            this.equationLabel = new System.Windows.Forms.Label();
            this.obdModuleHintLabel = new System.Windows.Forms.Label();
            this.obdModeHintLabel = new System.Windows.Forms.Label();
            this.pidNumberHintLabel = new System.Windows.Forms.Label();
            this.priorityLabel = new System.Windows.Forms.Label();
            this.priorityBox = new System.Windows.Forms.ComboBox();
            this.equationBox = new System.Windows.Forms.TextBox();
            this.equationButtonLayout = new System.Windows.Forms.TableLayoutPanel();
            this.equationHintLabel = new System.Windows.Forms.Label();
            this.insertPidButton = new System.Windows.Forms.Button();
            this.samplingLabel = new System.Windows.Forms.Label();
            this.samplingBox = new System.Windows.Forms.ComboBox();
            this.startCommandsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.testButton = new System.Windows.Forms.Button();
            this.notConnectedLabel = new System.Windows.Forms.Label();
            this.footerLayout = new System.Windows.Forms.TableLayoutPanel();
            this.warningIcon = new System.Windows.Forms.PictureBox();
            this.rawCommandWarningLabel = new System.Windows.Forms.Label();
            this.startCommandsLabel = new System.Windows.Forms.Label();
            this.startCommandsBox = new System.Windows.Forms.TextBox();
            this.stopCommandsLabel = new System.Windows.Forms.Label();
            this.stopCommandsBox = new System.Windows.Forms.TextBox();
            this.mainLayout.SuspendLayout();
            this.informationGroup.SuspendLayout();
            this.informationLayout.SuspendLayout();
            this.unitsGroup.SuspendLayout();
            this.unitsLayout.SuspendLayout();
            this.obdGroup.SuspendLayout();
            this.obdLayout.SuspendLayout();
            this.equationButtonLayout.SuspendLayout();
            this.startCommandsLayout.SuspendLayout();
            this.footerLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayout
            // 
            this.mainLayout.ColumnCount = 2;
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.35135F));
            this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.64865F));
            this.mainLayout.Controls.Add(this.informationGroup, 0, 0);
            this.mainLayout.Controls.Add(this.unitsGroup, 0, 1);
            this.mainLayout.Controls.Add(this.obdGroup, 1, 0);
            this.mainLayout.Controls.Add(this.startCommandsLayout, 1, 2);
            this.mainLayout.Controls.Add(this.footerLayout, 0, 3);
            this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayout.Location = new System.Drawing.Point(0, 0);
            this.mainLayout.Name = "tableLayoutPanel3";
            this.mainLayout.RowCount = 4;
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.mainLayout.Size = new System.Drawing.Size(777, 420);
            this.mainLayout.TabIndex = 0;
            // 
            // informationGroup
            // 
            this.informationGroup.Controls.Add(this.informationLayout);
            this.informationGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationGroup.Location = new System.Drawing.Point(3, 3);
            this.informationGroup.Name = "gbInformation";
            this.informationGroup.Size = new System.Drawing.Size(393, 181);
            this.informationGroup.TabIndex = 2;
            this.informationGroup.TabStop = false;
            this.informationGroup.Text = "Information";
            // 
            // informationLayout
            // 
            this.informationLayout.ColumnCount = 3;
            this.informationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.informationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.informationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.informationLayout.Controls.Add(this.nameLabel, 0, 0);
            this.informationLayout.Controls.Add(this.pidBox, 1, 0);
            this.informationLayout.Controls.Add(this.descriptionLabel, 0, 1);
            this.informationLayout.Controls.Add(this.nameBox, 1, 1);
            this.informationLayout.Controls.Add(this.categoryLabel, 0, 2);
            this.informationLayout.Controls.Add(this.engineBox, 1, 2);
            this.informationLayout.Controls.Add(this.notesLabel, 0, 4);
            this.informationLayout.Controls.Add(this.notesBox, 1, 4);
            this.informationLayout.Controls.Add(this.manufacturerLabel, 0, 3);
            this.informationLayout.Controls.Add(this.manufacturerBox, 1, 3);
            this.informationLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationLayout.Location = new System.Drawing.Point(3, 16);
            this.informationLayout.Name = "i6";
            this.informationLayout.RowCount = 5;
            this.informationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.informationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.informationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.informationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.informationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.informationLayout.Size = new System.Drawing.Size(387, 162);
            this.informationLayout.TabIndex = 4;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nameLabel.Location = new System.Drawing.Point(3, 0);
            this.nameLabel.Name = "lblPIDName";
            this.nameLabel.Size = new System.Drawing.Size(70, 26);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = "Name";
            this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pidBox
            // 
            this.pidBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pidBox.Location = new System.Drawing.Point(79, 3);
            this.pidBox.Name = "tbPIDName";
            this.pidBox.Size = new System.Drawing.Size(185, 20);
            this.pidBox.TabIndex = 0;
            this.pidBox.Text = "PID 1";
            this.pidBox.TextChanged += new System.EventHandler(this.OnPidChanged);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionLabel.Location = new System.Drawing.Point(3, 26);
            this.descriptionLabel.Name = "lblDesc";
            this.descriptionLabel.Size = new System.Drawing.Size(70, 26);
            this.descriptionLabel.TabIndex = 7;
            this.descriptionLabel.Text = "Description";
            this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nameBox
            // 
            this.nameBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameBox.Location = new System.Drawing.Point(79, 29);
            this.nameBox.Name = "tbDesc";
            this.nameBox.Size = new System.Drawing.Size(185, 20);
            this.nameBox.TabIndex = 1;
            this.nameBox.Text = "PID 1";
            this.nameBox.TextChanged += new System.EventHandler(this.OnNameChanged);
            // 
            // categoryLabel
            // 
            this.categoryLabel.AutoSize = true;
            this.categoryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryLabel.Location = new System.Drawing.Point(3, 52);
            this.categoryLabel.Name = "lblCategory";
            this.categoryLabel.Size = new System.Drawing.Size(70, 26);
            this.categoryLabel.TabIndex = 20;
            this.categoryLabel.Text = "Category";
            this.categoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // engineBox
            // 
            this.engineBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.engineBox.Location = new System.Drawing.Point(79, 55);
            this.engineBox.Name = "cbCategory";
            this.engineBox.Size = new System.Drawing.Size(185, 20);
            this.engineBox.TabIndex = 2;
            this.engineBox.Text = "Generic";
            // 
            // notesLabel
            // 
            this.notesLabel.AutoSize = true;
            this.notesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notesLabel.Location = new System.Drawing.Point(3, 104);
            this.notesLabel.Name = "lblNotes";
            this.notesLabel.Size = new System.Drawing.Size(70, 58);
            this.notesLabel.TabIndex = 21;
            this.notesLabel.Text = "Notes";
            this.notesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // notesBox
            // 
            this.informationLayout.SetColumnSpan(this.notesBox, 2);
            this.notesBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notesBox.Location = new System.Drawing.Point(79, 107);
            this.notesBox.Multiline = true;
            this.notesBox.Name = "tbNotes";
            this.notesBox.Size = new System.Drawing.Size(305, 52);
            this.notesBox.TabIndex = 22;
            // 
            // manufacturerLabel
            // 
            this.manufacturerLabel.AutoSize = true;
            this.manufacturerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manufacturerLabel.Location = new System.Drawing.Point(3, 78);
            this.manufacturerLabel.Name = "lblManufacturer";
            this.manufacturerLabel.Size = new System.Drawing.Size(70, 26);
            this.manufacturerLabel.TabIndex = 23;
            this.manufacturerLabel.Text = "Manufacturer";
            this.manufacturerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // manufacturerBox
            // 
            this.manufacturerBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manufacturerBox.Location = new System.Drawing.Point(79, 81);
            this.manufacturerBox.Name = "tbManufacturer";
            this.manufacturerBox.Size = new System.Drawing.Size(185, 20);
            this.manufacturerBox.TabIndex = 24;
            this.manufacturerBox.Text = "Generic";
            this.manufacturerBox.TextChanged += new System.EventHandler(this.OnGenericChanged);
            // 
            // unitsGroup
            // 
            this.unitsGroup.Controls.Add(this.unitsLayout);
            this.unitsGroup.Location = new System.Drawing.Point(3, 190);
            this.unitsGroup.Name = "gbUnits";
            this.mainLayout.SetRowSpan(this.unitsGroup, 2);
            this.unitsGroup.Size = new System.Drawing.Size(392, 182);
            this.unitsGroup.TabIndex = 3;
            this.unitsGroup.TabStop = false;
            this.unitsGroup.Text = "Units";
            // 
            // unitsLayout
            // 
            this.unitsLayout.ColumnCount = 3;
            this.unitsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.unitsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.unitsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.unitsLayout.Controls.Add(this.offsetLabel, 0, 5);
            this.unitsLayout.Controls.Add(this.metricUnitLabel, 0, 0);
            this.unitsLayout.Controls.Add(this.englishUnitLabel, 0, 1);
            this.unitsLayout.Controls.Add(this.minValueLabel, 0, 2);
            this.unitsLayout.Controls.Add(this.minValueBox, 1, 2);
            this.unitsLayout.Controls.Add(this.scaleFactorBox, 1, 4);
            this.unitsLayout.Controls.Add(this.maxValueBox, 1, 3);
            this.unitsLayout.Controls.Add(this.maxValueLabel, 0, 3);
            this.unitsLayout.Controls.Add(this.scaleHintLabel, 2, 4);
            this.unitsLayout.Controls.Add(this.metricUnitBox, 1, 0);
            this.unitsLayout.Controls.Add(this.englishUnitBox, 1, 1);
            this.unitsLayout.Controls.Add(this.offsetBox, 1, 5);
            this.unitsLayout.Controls.Add(this.scaleFactorLabel, 0, 4);
            this.unitsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitsLayout.Location = new System.Drawing.Point(3, 16);
            this.unitsLayout.Name = "tableLayoutPanel2";
            this.unitsLayout.RowCount = 7;
            this.unitsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.unitsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.unitsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.unitsLayout.Size = new System.Drawing.Size(386, 163);
            this.unitsLayout.TabIndex = 0;
            // 
            // offsetLabel
            // 
            this.offsetLabel.AutoSize = true;
            this.offsetLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.offsetLabel.Location = new System.Drawing.Point(3, 130);
            this.offsetLabel.Name = "lblMetricToEnglishOffset";
            this.offsetLabel.Size = new System.Drawing.Size(148, 26);
            this.offsetLabel.TabIndex = 11;
            this.offsetLabel.Text = "Metric To English Offset";
            this.offsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metricUnitLabel
            // 
            this.metricUnitLabel.AutoSize = true;
            this.metricUnitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metricUnitLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.metricUnitLabel.Location = new System.Drawing.Point(3, 0);
            this.metricUnitLabel.Name = "lblMetricUnits";
            this.metricUnitLabel.Size = new System.Drawing.Size(148, 26);
            this.metricUnitLabel.TabIndex = 4;
            this.metricUnitLabel.Text = "Metric Unit Name";
            this.metricUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // englishUnitLabel
            // 
            this.englishUnitLabel.AutoSize = true;
            this.englishUnitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.englishUnitLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.englishUnitLabel.Location = new System.Drawing.Point(3, 26);
            this.englishUnitLabel.Name = "lblEnglishUnits";
            this.englishUnitLabel.Size = new System.Drawing.Size(148, 26);
            this.englishUnitLabel.TabIndex = 1;
            this.englishUnitLabel.Text = "English Unit Name";
            this.englishUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // minValueLabel
            // 
            this.minValueLabel.AutoSize = true;
            this.minValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minValueLabel.Location = new System.Drawing.Point(3, 52);
            this.minValueLabel.Name = "lblMinValue";
            this.minValueLabel.Size = new System.Drawing.Size(148, 26);
            this.minValueLabel.TabIndex = 13;
            this.minValueLabel.Text = "Min Value";
            this.minValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // minValueBox
            // 
            this.minValueBox.Location = new System.Drawing.Point(157, 55);
            this.minValueBox.Name = "tbMetricMin";
            this.minValueBox.Size = new System.Drawing.Size(100, 20);
            this.minValueBox.TabIndex = 9;
            this.minValueBox.Text = "0";
            this.minValueBox.TextChanged += new System.EventHandler(this.OnMinValueChanged);
            // 
            // scaleFactorBox
            // 
            this.scaleFactorBox.Location = new System.Drawing.Point(157, 107);
            this.scaleFactorBox.Name = "tbMetricOffset";
            this.scaleFactorBox.Size = new System.Drawing.Size(100, 20);
            this.scaleFactorBox.TabIndex = 11;
            this.scaleFactorBox.Text = "0";
            this.scaleFactorBox.TextChanged += new System.EventHandler(this.OnScaleFactorChanged);
            // 
            // maxValueBox
            // 
            this.maxValueBox.Location = new System.Drawing.Point(157, 81);
            this.maxValueBox.Name = "tbScaleFactor";
            this.maxValueBox.Size = new System.Drawing.Size(100, 20);
            this.maxValueBox.TabIndex = 10;
            this.maxValueBox.Text = "1";
            this.maxValueBox.TextChanged += new System.EventHandler(this.OnMaxValueChanged);
            // 
            // maxValueLabel
            // 
            this.maxValueLabel.AutoSize = true;
            this.maxValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maxValueLabel.Location = new System.Drawing.Point(3, 78);
            this.maxValueLabel.Name = "lblMaxValue";
            this.maxValueLabel.Size = new System.Drawing.Size(148, 26);
            this.maxValueLabel.TabIndex = 14;
            this.maxValueLabel.Text = "Max Value";
            this.maxValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // scaleHintLabel
            // 
            this.scaleHintLabel.AutoSize = true;
            this.scaleHintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scaleHintLabel.Location = new System.Drawing.Point(263, 104);
            this.scaleHintLabel.Name = "lblMetricToEnglishScaleFactor";
            this.unitsLayout.SetRowSpan(this.scaleHintLabel, 2);
            this.scaleHintLabel.Size = new System.Drawing.Size(120, 52);
            this.scaleHintLabel.TabIndex = 17;
            this.scaleHintLabel.Text = "Metric To English Scale Factor";
            this.scaleHintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metricUnitBox
            // 
            this.metricUnitBox.Location = new System.Drawing.Point(157, 3);
            this.metricUnitBox.Name = "tbMetricMax";
            this.metricUnitBox.Size = new System.Drawing.Size(100, 20);
            this.metricUnitBox.TabIndex = 7;
            // 
            // englishUnitBox
            // 
            this.englishUnitBox.Location = new System.Drawing.Point(157, 29);
            this.englishUnitBox.Name = "tbEnglishUnits";
            this.englishUnitBox.Size = new System.Drawing.Size(100, 20);
            this.englishUnitBox.TabIndex = 8;
            // 
            // offsetBox
            // 
            this.offsetBox.Location = new System.Drawing.Point(157, 133);
            this.offsetBox.Name = "tbMetricUnits";
            this.offsetBox.Size = new System.Drawing.Size(100, 20);
            this.offsetBox.TabIndex = 12;
            this.offsetBox.Text = "0";
            this.offsetBox.TextChanged += new System.EventHandler(this.OnOffsetChanged);
            // 
            // scaleFactorLabel
            // 
            this.scaleFactorLabel.AutoSize = true;
            this.scaleFactorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scaleFactorLabel.Location = new System.Drawing.Point(3, 104);
            this.scaleFactorLabel.Name = "lblPidNumber";
            this.scaleFactorLabel.Size = new System.Drawing.Size(148, 26);
            this.scaleFactorLabel.TabIndex = 9;
            this.scaleFactorLabel.Text = "Units";
            this.scaleFactorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // obdGroup
            // 
            this.obdGroup.Controls.Add(this.obdLayout);
            this.obdGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obdGroup.Location = new System.Drawing.Point(402, 3);
            this.obdGroup.Name = "gbOBDInformation";
            this.mainLayout.SetRowSpan(this.obdGroup, 2);
            this.obdGroup.Size = new System.Drawing.Size(372, 334);
            this.obdGroup.TabIndex = 22;
            this.obdGroup.TabStop = false;
            this.obdGroup.Text = "OBD Information";
            // 
            // obdLayout
            // 
            this.obdLayout.ColumnCount = 2;
            this.obdLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.obdLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.obdLayout.Controls.Add(this.stopCommandsBox, 1, 11);
            this.obdLayout.Controls.Add(this.stopCommandsLabel, 0, 11);
            this.obdLayout.Controls.Add(this.startCommandsBox, 1, 10);
            this.obdLayout.Controls.Add(this.startCommandsLabel, 0, 10);
            this.obdLayout.Controls.Add(this.obdModuleLabel, 0, 0);
            this.obdLayout.Controls.Add(this.obdModuleBox, 1, 0);
            this.obdLayout.Controls.Add(this.obdModeLabel, 0, 2);
            this.obdLayout.Controls.Add(this.obdModeBox, 1, 2);
            this.obdLayout.Controls.Add(this.pidNumberLabel, 0, 4);
            this.obdLayout.Controls.Add(this.pidNumberBox, 1, 4);
            this.obdLayout.Controls.Add(this.equationLabel, 0, 6);
            this.obdLayout.Controls.Add(this.obdModuleHintLabel, 1, 1);
            this.obdLayout.Controls.Add(this.obdModeHintLabel, 1, 3);
            this.obdLayout.Controls.Add(this.pidNumberHintLabel, 1, 5);
            this.obdLayout.Controls.Add(this.priorityLabel, 0, 8);
            this.obdLayout.Controls.Add(this.priorityBox, 1, 8);
            this.obdLayout.Controls.Add(this.equationBox, 1, 6);
            this.obdLayout.Controls.Add(this.equationButtonLayout, 1, 7);
            this.obdLayout.Controls.Add(this.samplingLabel, 0, 9);
            this.obdLayout.Controls.Add(this.samplingBox, 1, 9);
            this.obdLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obdLayout.Location = new System.Drawing.Point(3, 16);
            this.obdLayout.Name = "tableLayoutPanel1";
            this.obdLayout.RowCount = 13;
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.obdLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.obdLayout.Size = new System.Drawing.Size(366, 315);
            this.obdLayout.TabIndex = 0;
            // 
            // obdModuleLabel
            // 
            this.obdModuleLabel.AutoSize = true;
            this.obdModuleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obdModuleLabel.Location = new System.Drawing.Point(3, 0);
            this.obdModuleLabel.Name = "lblChecksum";
            this.obdModuleLabel.Size = new System.Drawing.Size(84, 26);
            this.obdModuleLabel.TabIndex = 18;
            this.obdModuleLabel.Text = "OBD Module";
            this.obdModuleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // obdModuleBox
            // 
            this.obdModuleBox.Location = new System.Drawing.Point(93, 3);
            this.obdModuleBox.Name = "tbChecksum";
            this.obdModuleBox.Size = new System.Drawing.Size(175, 20);
            this.obdModuleBox.TabIndex = 3;
            this.obdModuleBox.Text = "7DF";
            this.obdModuleBox.TextChanged += new System.EventHandler(this.OnObdModuleChanged);
            // 
            // obdModeLabel
            // 
            this.obdModeLabel.AutoSize = true;
            this.obdModeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obdModeLabel.Location = new System.Drawing.Point(3, 46);
            this.obdModeLabel.Name = "lblMode";
            this.obdModeLabel.Size = new System.Drawing.Size(84, 26);
            this.obdModeLabel.TabIndex = 20;
            this.obdModeLabel.Text = "OBD Mode";
            this.obdModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // obdModeBox
            // 
            this.obdModeBox.Location = new System.Drawing.Point(93, 49);
            this.obdModeBox.Name = "tbMode";
            this.obdModeBox.Size = new System.Drawing.Size(175, 20);
            this.obdModeBox.TabIndex = 4;
            this.obdModeBox.Text = "22";
            this.obdModeBox.TextChanged += new System.EventHandler(this.OnObdModeChanged);
            // 
            // pidNumberLabel
            // 
            this.pidNumberLabel.AutoSize = true;
            this.pidNumberLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pidNumberLabel.Location = new System.Drawing.Point(3, 92);
            this.pidNumberLabel.Name = "lblPidNumber";
            this.pidNumberLabel.Size = new System.Drawing.Size(84, 26);
            this.pidNumberLabel.TabIndex = 22;
            this.pidNumberLabel.Text = "PID Number";
            this.pidNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pidNumberBox
            // 
            this.pidNumberBox.Location = new System.Drawing.Point(93, 95);
            this.pidNumberBox.Name = "tbPidNumber";
            this.pidNumberBox.Size = new System.Drawing.Size(175, 20);
            this.pidNumberBox.TabIndex = 5;
            this.pidNumberBox.Text = "01 01";
            this.pidNumberBox.TextChanged += new System.EventHandler(this.OnPidNumberChanged);
            // 
            // equationLabel
            // 
            this.equationLabel.AutoSize = true;
            this.equationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.equationLabel.Location = new System.Drawing.Point(3, 138);
            this.equationLabel.Name = "lblSourceCode";
            this.equationLabel.Size = new System.Drawing.Size(84, 20);
            this.equationLabel.TabIndex = 24;
            this.equationLabel.Text = "Source Code";
            this.equationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // obdModuleHintLabel
            // 
            this.obdModuleHintLabel.AutoSize = true;
            this.obdModuleHintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obdModuleHintLabel.Location = new System.Drawing.Point(93, 26);
            this.obdModuleHintLabel.Name = (string)StringDecoder.DecodeText165();
            this.obdModuleHintLabel.Size = new System.Drawing.Size(270, 20);
            this.obdModuleHintLabel.TabIndex = 27;
            this.obdModuleHintLabel.Text = (string)StringDecoder.DecodeText166();
            // 
            // obdModeHintLabel
            // 
            this.obdModeHintLabel.AutoSize = true;
            this.obdModeHintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obdModeHintLabel.Location = new System.Drawing.Point(93, 72);
            this.obdModeHintLabel.Name = (string)StringDecoder.DecodeText167();
            this.obdModeHintLabel.Size = new System.Drawing.Size(270, 20);
            this.obdModeHintLabel.TabIndex = 28;
            this.obdModeHintLabel.Text = (string)StringDecoder.DecodeText168();
            // 
            // pidNumberHintLabel
            // 
            this.pidNumberHintLabel.AutoSize = true;
            this.pidNumberHintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pidNumberHintLabel.Location = new System.Drawing.Point(93, 118);
            this.pidNumberHintLabel.Name = (string)StringDecoder.DecodeText169();
            this.pidNumberHintLabel.Size = new System.Drawing.Size(270, 20);
            this.pidNumberHintLabel.TabIndex = 29;
            this.pidNumberHintLabel.Text = (string)StringDecoder.DecodeText170();
            // 
            // priorityLabel
            // 
            this.priorityLabel.AutoSize = true;
            this.priorityLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priorityLabel.Location = new System.Drawing.Point(3, 200);
            this.priorityLabel.Name = "lblPriority";
            this.priorityLabel.Size = new System.Drawing.Size(84, 27);
            this.priorityLabel.TabIndex = 34;
            this.priorityLabel.Text = "Priority";
            this.priorityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // priorityBox
            // 
            this.priorityBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priorityBox.FormattingEnabled = true;
            this.priorityBox.Location = new System.Drawing.Point(93, 203);
            this.priorityBox.Name = "cbPriority";
            this.priorityBox.Size = new System.Drawing.Size(175, 21);
            this.priorityBox.TabIndex = 35;
            // 
            // equationBox
            // 
            this.equationBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.equationBox.Location = new System.Drawing.Point(90, 138);
            this.equationBox.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.equationBox.Name = "tbSourceCode";
            this.equationBox.Size = new System.Drawing.Size(256, 20);
            this.equationBox.TabIndex = 6;
            this.equationBox.Text = "a = 2";
            this.equationBox.TextChanged += new System.EventHandler(this.OnEquationChanged);
            // 
            // equationButtonLayout
            // 
            this.equationButtonLayout.ColumnCount = 2;
            this.equationButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.equationButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.equationButtonLayout.Controls.Add(this.equationHintLabel, 0, 0);
            this.equationButtonLayout.Controls.Add(this.insertPidButton, 1, 0);
            this.equationButtonLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.equationButtonLayout.Location = new System.Drawing.Point(93, 161);
            this.equationButtonLayout.Name = "tableLayoutPanel6";
            this.equationButtonLayout.RowCount = 1;
            this.equationButtonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.equationButtonLayout.Size = new System.Drawing.Size(270, 36);
            this.equationButtonLayout.TabIndex = 37;
            // 
            // equationHintLabel
            // 
            this.equationHintLabel.AutoSize = true;
            this.equationHintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.equationHintLabel.Location = new System.Drawing.Point(3, 0);
            this.equationHintLabel.Name = "lblStartupCommandDescription";
            this.equationHintLabel.Size = new System.Drawing.Size(155, 36);
            this.equationHintLabel.TabIndex = 26;
            this.equationHintLabel.Text = "Stop Commands (Exit After)";
            // 
            // insertPidButton
            // 
            this.insertPidButton.AutoSize = true;
            this.insertPidButton.Location = new System.Drawing.Point(164, 3);
            this.insertPidButton.Name = "btnBuildStartupCommandList";
            this.insertPidButton.Size = new System.Drawing.Size(103, 23);
            this.insertPidButton.TabIndex = 36;
            this.insertPidButton.Text = "Build Command List";
            this.insertPidButton.UseVisualStyleBackColor = true;
            this.insertPidButton.Click += new System.EventHandler(this.InsertPid);
            // 
            // samplingLabel
            // 
            this.samplingLabel.AutoSize = true;
            this.samplingLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.samplingLabel.Location = new System.Drawing.Point(3, 227);
            this.samplingLabel.Name = "lblRadix";
            this.samplingLabel.Size = new System.Drawing.Size(84, 27);
            this.samplingLabel.TabIndex = 38;
            this.samplingLabel.Text = "Radix";
            this.samplingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // samplingBox
            // 
            this.samplingBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.samplingBox.FormattingEnabled = true;
            this.samplingBox.Location = new System.Drawing.Point(93, 230);
            this.samplingBox.Name = "cbRadix";
            this.samplingBox.Size = new System.Drawing.Size(121, 21);
            this.samplingBox.TabIndex = 39;
            // 
            // startCommandsLayout
            // 
            this.startCommandsLayout.ColumnCount = 2;
            this.startCommandsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.startCommandsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.startCommandsLayout.Controls.Add(this.testButton, 0, 0);
            this.startCommandsLayout.Controls.Add(this.notConnectedLabel, 1, 0);
            this.startCommandsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startCommandsLayout.Location = new System.Drawing.Point(402, 343);
            this.startCommandsLayout.Name = "tableLayoutPanel4";
            this.startCommandsLayout.RowCount = 2;
            this.startCommandsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.startCommandsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.startCommandsLayout.Size = new System.Drawing.Size(372, 44);
            this.startCommandsLayout.TabIndex = 23;
            // 
            // testButton
            // 
            this.testButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.testButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.testButton.Location = new System.Drawing.Point(3, 3);
            this.testButton.Name = "btnTest";
            this.testButton.Size = new System.Drawing.Size(75, 23);
            this.testButton.TabIndex = 0;
            this.testButton.Text = "Test";
            this.testButton.UseVisualStyleBackColor = true;
            this.testButton.Click += new System.EventHandler(this.RunTestAsync);
            // 
            // notConnectedLabel
            // 
            this.notConnectedLabel.AutoSize = true;
            this.notConnectedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notConnectedLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.notConnectedLabel.Location = new System.Drawing.Point(87, 0);
            this.notConnectedLabel.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.notConnectedLabel.Name = "lblTestResult";
            this.notConnectedLabel.Size = new System.Drawing.Size(282, 29);
            this.notConnectedLabel.TabIndex = 1;
            this.notConnectedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // footerLayout
            // 
            this.footerLayout.ColumnCount = 2;
            this.mainLayout.SetColumnSpan(this.footerLayout, 2);
            this.footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.footerLayout.Controls.Add(this.warningIcon, 0, 0);
            this.footerLayout.Controls.Add(this.rawCommandWarningLabel, 1, 0);
            this.footerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.footerLayout.Location = new System.Drawing.Point(8, 390);
            this.footerLayout.Margin = new System.Windows.Forms.Padding(8, 0, 3, 0);
            this.footerLayout.Name = "tableLayoutPanel8";
            this.footerLayout.RowCount = 1;
            this.footerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.footerLayout.Size = new System.Drawing.Size(766, 30);
            this.footerLayout.TabIndex = 24;
            // 
            // warningIcon
            // 
            this.warningIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warningIcon.Image = ImageResources.Bitmap178;
            this.warningIcon.Location = new System.Drawing.Point(3, 3);
            this.warningIcon.Name = "pictureBox1";
            this.warningIcon.Size = new System.Drawing.Size(24, 24);
            this.warningIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.warningIcon.TabIndex = 0;
            this.warningIcon.TabStop = false;
            // 
            // rawCommandWarningLabel
            // 
            this.rawCommandWarningLabel.AutoSize = true;
            this.rawCommandWarningLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rawCommandWarningLabel.Location = new System.Drawing.Point(33, 0);
            this.rawCommandWarningLabel.Name = "lblTestResultWarning";
            this.rawCommandWarningLabel.Size = new System.Drawing.Size(730, 30);
            this.rawCommandWarningLabel.TabIndex = 1;
            this.rawCommandWarningLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // startCommandsLabel
            // 
            this.startCommandsLabel.AutoSize = true;
            this.startCommandsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startCommandsLabel.Location = new System.Drawing.Point(3, 254);
            this.startCommandsLabel.Name = "lblStartupCommands";
            this.startCommandsLabel.Size = new System.Drawing.Size(84, 26);
            this.startCommandsLabel.TabIndex = 40;
            this.startCommandsLabel.Text = "Start Commands (Exit First)";
            this.startCommandsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // startCommandsBox
            // 
            this.startCommandsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startCommandsBox.Location = new System.Drawing.Point(93, 257);
            this.startCommandsBox.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.startCommandsBox.Name = "tbStartupCommands";
            this.startCommandsBox.Size = new System.Drawing.Size(253, 20);
            this.startCommandsBox.TabIndex = 41;
            // 
            // stopCommandsLabel
            // 
            this.stopCommandsLabel.AutoSize = true;
            this.stopCommandsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stopCommandsLabel.Location = new System.Drawing.Point(3, 280);
            this.stopCommandsLabel.Name = "lblShutdownCommands";
            this.stopCommandsLabel.Size = new System.Drawing.Size(84, 26);
            this.stopCommandsLabel.TabIndex = 42;
            this.stopCommandsLabel.Text = "Stop Commands";
            this.stopCommandsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stopCommandsBox
            // 
            this.stopCommandsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stopCommandsBox.Location = new System.Drawing.Point(93, 283);
            this.stopCommandsBox.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.stopCommandsBox.Name = "tbShutdownCommands";
            this.stopCommandsBox.Size = new System.Drawing.Size(253, 20);
            this.stopCommandsBox.TabIndex = 43;
            // 
            // ConnectionTestPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayout);
            this.Name = "UserDefinedPIDEditorControl";
            this.Size = new System.Drawing.Size(777, 420);
            this.mainLayout.ResumeLayout(false);
            this.informationGroup.ResumeLayout(false);
            this.informationLayout.ResumeLayout(false);
            this.informationLayout.PerformLayout();
            this.unitsGroup.ResumeLayout(false);
            this.unitsLayout.ResumeLayout(false);
            this.unitsLayout.PerformLayout();
            this.obdGroup.ResumeLayout(false);
            this.obdLayout.ResumeLayout(false);
            this.obdLayout.PerformLayout();
            this.equationButtonLayout.ResumeLayout(false);
            this.equationButtonLayout.PerformLayout();
            this.startCommandsLayout.ResumeLayout(false);
            this.startCommandsLayout.PerformLayout();
            this.footerLayout.ResumeLayout(false);
            this.footerLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warningIcon)).EndInit();
            this.ResumeLayout(false);
        }

        private TableLayoutPanel mainLayout;
        private GroupBox informationGroup;
        private TableLayoutPanel informationLayout;
        private TextBox englishUnitBox;
        private Label englishUnitLabel;
        private Label nameLabel;
        /// <summary>
        /// Holds the PID's Name. It is read-only while an existing PID is edited.
        /// </summary>
        private TextBox pidBox;
        private Label metricUnitLabel;
        private TextBox metricUnitBox;
        private Label descriptionLabel;
        /// <summary>
        /// Holds the PID's Description, which OnNameChanged requires to be non-empty.
        /// </summary>
        private TextBox nameBox;
        private Label scaleFactorLabel;
        private TextBox scaleFactorBox;
        private Label offsetLabel;
        private TextBox offsetBox;
        private Label minValueLabel;
        private Label maxValueLabel;
        private TextBox minValueBox;
        private TextBox maxValueBox;
        private Label scaleHintLabel;
        private Label obdModuleLabel;
        private TextBox obdModuleBox;
        private Label categoryLabel;
        /// <summary>
        /// Holds the PID's Category, and no check is run on it.
        /// </summary>
        private TextBox engineBox;
        private GroupBox unitsGroup;
        private TableLayoutPanel unitsLayout;
        private GroupBox obdGroup;
        private TableLayoutPanel obdLayout;
        private Label obdModeLabel;
        private TextBox obdModeBox;
        private Label pidNumberLabel;
        private TextBox pidNumberBox;
        private Label equationLabel;
        /// <summary>
        /// Its text is parsed by OBDFormula.Parse, and InsertPid appends PID names to its end.
        /// </summary>
        private TextBox equationBox;
        private Label equationHintLabel;
        private Label obdModuleHintLabel;
        private Label obdModeHintLabel;
        private Label pidNumberHintLabel;
        private TableLayoutPanel startCommandsLayout;
        private Button testButton;
        /// <summary>
        /// Shows the not-connected notice, a test's first value, the fail text or an exception
        /// message.
        /// </summary>
        private Label notConnectedLabel;
        private Label notesLabel;
        private TextBox notesBox;
        private Label manufacturerLabel;
        private TextBox manufacturerBox;
        private Label priorityLabel;
        /// <summary>
        /// A drop-down list, so only the UpdatePriority descriptions added in the constructor can
        /// be chosen.
        /// </summary>
        private ComboBox priorityBox;
        private TableLayoutPanel footerLayout;
        private PictureBox warningIcon;
        private Label rawCommandWarningLabel;
        private TableLayoutPanel equationButtonLayout;
        private Button insertPidButton;
        private Label samplingLabel;
        /// <summary>
        /// Holds the values from priorityValues and is read only through SelectedPriority.
        /// </summary>
        private ComboBox samplingBox;
        private TextBox startCommandsBox;
        private Label startCommandsLabel;
        private TextBox stopCommandsBox;
        private Label stopCommandsLabel;
        #endregion

    }
}
