/*
 * Provides a Windows Forms panel that shows a vehicle's body dimensions and tyre sizes, and writes
 * edits straight back into the VehicleDimensions and VehicleWheel objects passed to Initialize.
 * Each text box's TextChanged handler parses the number the box shows, ignoring the unit text
 * after it (e.g. 1500 from "1500 kg", 55 from "55%"). When the number parses and
 * passes its range check, the handler stores it in the model and clears the box's error mark;
 * otherwise it marks the box. The tyre width, ratio and rim handlers also call UpdateTextBoxes
 * after storing. Initialize must run before editing, because it supplies the models, the unit
 * system and the error display that the handlers use.
 */
namespace WelmeBex.Dyno
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using WelmeBex.Interfaces;
    using WelmeBex.Utilities.VehicleManagement;
    using WelmeBex.OBD2;

    public partial class VehicleDimensionsEditor : UserControl
    {
        /// <summary>
        /// Marks individual text boxes as invalid or valid; each handler sets or clears the mark
        /// for its own box on every handled text change.
        /// </summary>
        private ErrorProviderWrapper m_errors = new ErrorProviderWrapper();
        private IErrorDisplay m_errorDisplay;
        private VehicleDimensions m_vehicleDimensions;
        private VehicleWheel m_vehicleWheel;
        /// <summary>
        /// Chooses the units for mass, height and width only. Tyre width, ratio and rim use fixed
        /// millimetres, percent and inches, and the overall diameter is always read and written in
        /// English units.
        /// </summary>
        private UnitSystem m_unitSystem;

        private IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;
        private Label vehicleMassLabel;
        private TextBox m_massTextBox;
        private GroupBox wheelsGroupBox;
        private TextBox m_wheelDiameterTextBox;
        private Label wheelDiameterLabel;
        private GroupBox sizeGroupBox;
        private TextBox m_heightTextBox;
        private Label heightLabel;
        private TextBox m_widthTextBox;
        private Label widthLabel;
        private TableLayoutPanel tableLayoutPanelWheels2;
        private TableLayoutPanel tableLayoutPanelWheels;
        private TableLayoutPanel tableLayoutPanelWheels1;
        private Label wheelWidthLabel;
        private Label wheelRatioLabel;
        private Label wheelRimLabel;
        private TextBox m_wheelWidthTextBox;
        private TextBox m_wheelRatioTextBox;
        private TextBox m_wheelRimDiameterTextBox;
        private TableLayoutPanel tableLayoutPanelMass1;
        private TableLayoutPanel tableLayoutPanelSize2;
        private TableLayoutPanel tableLayoutPanelSize1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanelSize;

        public VehicleDimensionsEditor()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The model fields are assigned before any Text is set because setting Text raises
        /// TextChanged, and the handlers then run against these objects rather than against null.
        /// </summary>
        public void Initialize(IErrorDisplay errorDisplay, VehicleDimensions vehicleDimensions, VehicleWheel vehicleWheel, UnitSystem unitSystem)
        {
            m_errorDisplay = errorDisplay;

            m_vehicleDimensions = vehicleDimensions;
            m_vehicleWheel = vehicleWheel;
            m_unitSystem = unitSystem;

            // Mass is shown with no decimals and height and width with two, each followed by the
            // unit name for the chosen system; for example, a mass of 1499.6 is shown as 1500
            // followed by its unit.
            m_massTextBox.Text = String.Format("{0} {1}", Math.Round(m_vehicleDimensions.Mass.GetValue(m_unitSystem), 0), m_vehicleDimensions.Mass.GetUnits(m_unitSystem));
            m_heightTextBox.Text = String.Format("{0} {1}", Math.Round(m_vehicleDimensions.Height.GetValue(m_unitSystem),2), m_vehicleDimensions.Height.GetUnits(m_unitSystem));
            m_widthTextBox.Text = String.Format("{0} {1}", Math.Round(m_vehicleDimensions.Width.GetValue(m_unitSystem),2), m_vehicleDimensions.Width.GetUnits(m_unitSystem));

            m_wheelWidthTextBox.Text = String.Format("{0} mm", Math.Round(m_vehicleWheel.WidthMM, 0));
            m_wheelRatioTextBox.Text = String.Format("{0}%", Math.Round(m_vehicleWheel.Ratio, 0));
            m_wheelRimDiameterTextBox.Text = String.Format("{0} in", Math.Round(m_vehicleWheel.RimDiameterInches, 1));
            // The overall diameter ignores m_unitSystem and is shown in English units to one
            // decimal, matching the English units its handler writes back.
            m_wheelDiameterTextBox.Text = String.Format("{0} {1}", Math.Round(m_vehicleWheel.TotalDiameter.ValueEnglish, 1), m_vehicleWheel.TotalDiameter.GetUnits(UnitSystem.English));

        }

        /// <summary>
        /// The number at the start of a box's text, without the unit that Initialize writes after
        /// it.
        /// </summary>
        private static bool TryParseValue(string text, out double value)
        {
            return double.TryParse(text.Trim().TrimEnd('%').Split(' ')[0], out value);
        }

        /// <summary>
        /// Shows the overall diameter again after a tyre value changed it, in English units as
        /// Initialize does.
        /// </summary>
        private void UpdateTextBoxes()
        {
            if (m_vehicleWheel != null)
                m_wheelDiameterTextBox.Text = String.Format("{0} {1}", Math.Round(m_vehicleWheel.TotalDiameter.ValueEnglish, 1), m_vehicleWheel.TotalDiameter.GetUnits(UnitSystem.English));
        }

        /// <summary>
        /// Handler failures go to the error display supplied in Initialize instead of propagating
        /// into the Windows Forms event loop.
        /// </summary>
        private void DisplayError(Exception e)
        {
            m_errorDisplay.DisplayError(e);
        }

        /// <summary>
        /// Mass, height and width edits are stored in m_unitSystem units with no range check, so
        /// zero or negative values are accepted; only text that fails to parse is flagged.
        /// </summary>
        private void m_massTextBox_TextChanged(object sender, EventArgs x)
        {
            try
            {
                double v = 0;
                if (TryParseValue(m_massTextBox.Text, out v))
                {
                    // When no model is set, a value that parses is still treated as valid and its
                    // error mark is cleared; only the store is skipped.
                    if (m_vehicleDimensions != null)
                    {
                        m_vehicleDimensions.Mass.SetValue(m_unitSystem, v);
                    }
                    m_errors.ClearError(m_massTextBox);
                }
                else
                {
                    m_errors.SetError(m_massTextBox);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void m_heightTextBox_TextChanged(object sender, EventArgs x)
        {
            try
            {
                double v;
                if (TryParseValue(m_heightTextBox.Text, out v))
                {
                    if (m_vehicleDimensions != null)
                    {
                        m_vehicleDimensions.Height.SetValue(m_unitSystem, v);
                    }
                    m_errors.ClearError(m_heightTextBox);
                }
                else
                {
                    m_errors.SetError(m_heightTextBox);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void m_widthTextBox_TextChanged(object sender, EventArgs x)
        {
            try
            {
                double v;
                if (TryParseValue(m_widthTextBox.Text, out v))
                {
                    if (m_vehicleDimensions != null)
                    {
                        m_vehicleDimensions.Width.SetValue(m_unitSystem, v);
                    }
                    m_errors.ClearError(m_widthTextBox);
                }
                else
                {
                    m_errors.SetError(m_widthTextBox);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void m_wheelRatioTextBox_TextChanged(object sender, EventArgs x)
        {
            try
            {
                double v;
                // Accepts aspect ratios above 0 up to and including 100: 55 is stored, while 0, -5
                // or 120 leave the model unchanged and flag the box.
                if (TryParseValue(m_wheelRatioTextBox.Text, out v) && v > 0 && v <= 100)
                {
                    if (m_vehicleWheel != null)
                    {
                        m_vehicleWheel.Ratio = v;
                    }
                    // Runs after the new value is stored, so it sees the updated wheel, and it
                    // runs even when no wheel is set.
                    UpdateTextBoxes();
                    m_errors.ClearError(m_wheelRatioTextBox);
                }
                else
                {
                    m_errors.SetError(m_wheelRatioTextBox);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void m_wheelRimDiameterTextBox_TextChanged(object sender, EventArgs x)
        {
            try
            {
                double diameter;
                // The rim diameter must be strictly positive; 0 is flagged in the same way as text
                // that fails to parse.
                if (TryParseValue(m_wheelRimDiameterTextBox.Text, out diameter) && diameter > 0)
                {
                    if (m_vehicleWheel != null)
                    {
                        m_vehicleWheel.RimDiameterInches = diameter;
                    }
                    UpdateTextBoxes();
                    m_errors.ClearError(m_wheelRimDiameterTextBox);
                }
                else
                {
                    m_errors.SetError(m_wheelRimDiameterTextBox);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        private void m_wheelWidthTextBox_TextChanged(object sender, EventArgs x)
        {
            try
            {
                double width;
                // Tyre width follows the same rule as the rim: only positive millimetre values are
                // stored.
                if (TryParseValue(m_wheelWidthTextBox.Text, out width) && width > 0)
                {
                    if (m_vehicleWheel != null)
                    {
                        m_vehicleWheel.WidthMM = width;
                    }
                    UpdateTextBoxes();
                    m_errors.ClearError(m_wheelWidthTextBox);
                }
                else
                {
                    m_errors.SetError(m_wheelWidthTextBox);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// This box is read-only in the designer, so it changes only when code sets its Text. The
        /// value is then stored in English units, whatever m_unitSystem holds.
        /// </summary>
        private void m_wheelDiameterTextBox_TextChanged(object sender, EventArgs x)
        {
            try
            {
                double width;
                if (TryParseValue(m_wheelDiameterTextBox.Text, out width) && width > 0)
                {
                    if (m_vehicleWheel != null)
                    {
                        m_vehicleWheel.TotalDiameter.SetValue(UnitSystem.English, width);
                    }
                    m_errors.ClearError(m_wheelDiameterTextBox);
                }
                else
                {
                    m_errors.SetError(m_wheelDiameterTextBox);
                }
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// Disposes designer-owned components only on explicit disposal, then lets the base class
        /// release the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: body size and mass go in one group box and the tyre fields in
        /// another, side by side in the main table. Sizes, positions and texts come from the
        /// resource file, keyed by each control's Name. For text boxes that Name differs from the
        /// field name (for example vehicleMassTextBox), so a rename must keep the resource keys in
        /// step. Layout is suspended while children are added and resumed afterwards to avoid
        /// repeated relayout.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VehicleDimensionsEditor));
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.wheelsGroupBox = new GroupBox();
            this.tableLayoutPanelWheels = new TableLayoutPanel();
            this.tableLayoutPanelWheels2 = new TableLayoutPanel();
            this.wheelDiameterLabel = new Label();
            this.m_wheelDiameterTextBox = new TextBox();
            this.tableLayoutPanelWheels1 = new TableLayoutPanel();
            this.wheelWidthLabel = new Label();
            this.wheelRatioLabel = new Label();
            this.wheelRimLabel = new Label();
            this.m_wheelWidthTextBox = new TextBox();
            this.m_wheelRatioTextBox = new TextBox();
            this.m_wheelRimDiameterTextBox = new TextBox();
            this.sizeGroupBox = new GroupBox();
            this.tableLayoutPanelSize = new TableLayoutPanel();
            this.tableLayoutPanelMass1 = new TableLayoutPanel();
            this.vehicleMassLabel = new Label();
            this.m_massTextBox = new TextBox();
            this.tableLayoutPanelSize1 = new TableLayoutPanel();
            this.heightLabel = new Label();
            this.m_heightTextBox = new TextBox();
            this.tableLayoutPanelSize2 = new TableLayoutPanel();
            this.m_widthTextBox = new TextBox();
            this.widthLabel = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.mainTableLayoutPanel.SuspendLayout();
            this.wheelsGroupBox.SuspendLayout();
            this.tableLayoutPanelWheels.SuspendLayout();
            this.tableLayoutPanelWheels2.SuspendLayout();
            this.tableLayoutPanelWheels1.SuspendLayout();
            this.sizeGroupBox.SuspendLayout();
            this.tableLayoutPanelSize.SuspendLayout();
            this.tableLayoutPanelMass1.SuspendLayout();
            this.tableLayoutPanelSize1.SuspendLayout();
            this.tableLayoutPanelSize2.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
            this.mainTableLayoutPanel.Controls.Add(this.wheelsGroupBox, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.sizeGroupBox, 0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";

            this.wheelsGroupBox.Controls.Add(this.tableLayoutPanelWheels);
            resources.ApplyResources(this.wheelsGroupBox, "wheelsGroupBox");
            this.wheelsGroupBox.Name = "wheelsGroupBox";
            this.wheelsGroupBox.TabStop = false;

            resources.ApplyResources(this.tableLayoutPanelWheels, "tableLayoutPanelWheels");
            this.tableLayoutPanelWheels.Controls.Add(this.tableLayoutPanelWheels2, 0, 1);
            this.tableLayoutPanelWheels.Controls.Add(this.tableLayoutPanelWheels1, 0, 0);
            this.tableLayoutPanelWheels.Name = "tableLayoutPanelWheels";

            resources.ApplyResources(this.tableLayoutPanelWheels2, "tableLayoutPanelWheels2");
            this.tableLayoutPanelWheels2.Controls.Add(this.wheelDiameterLabel, 0, 0);
            this.tableLayoutPanelWheels2.Controls.Add(this.m_wheelDiameterTextBox, 0, 1);
            this.tableLayoutPanelWheels2.Name = "tableLayoutPanelWheels2";

            resources.ApplyResources(this.wheelDiameterLabel, "wheelDiameterLabel");
            this.wheelDiameterLabel.Name = "wheelDiameterLabel";

            resources.ApplyResources(this.m_wheelDiameterTextBox, "wheelDiameterTextBox");
            this.m_wheelDiameterTextBox.Name = "wheelDiameterTextBox";
            this.m_wheelDiameterTextBox.ReadOnly = true;
            this.m_wheelDiameterTextBox.TextChanged += new EventHandler(this.m_wheelDiameterTextBox_TextChanged);

            resources.ApplyResources(this.tableLayoutPanelWheels1, "tableLayoutPanelWheels1");
            this.tableLayoutPanelWheels1.Controls.Add(this.wheelWidthLabel, 0, 0);
            this.tableLayoutPanelWheels1.Controls.Add(this.wheelRatioLabel, 1, 0);
            this.tableLayoutPanelWheels1.Controls.Add(this.wheelRimLabel, 2, 0);
            this.tableLayoutPanelWheels1.Controls.Add(this.m_wheelWidthTextBox, 0, 1);
            this.tableLayoutPanelWheels1.Controls.Add(this.m_wheelRatioTextBox, 1, 1);
            this.tableLayoutPanelWheels1.Controls.Add(this.m_wheelRimDiameterTextBox, 2, 1);
            this.tableLayoutPanelWheels1.Name = "tableLayoutPanelWheels1";

            resources.ApplyResources(this.wheelWidthLabel, "wheelWidthLabel");
            this.wheelWidthLabel.Name = "wheelWidthLabel";

            resources.ApplyResources(this.wheelRatioLabel, "wheelRatioLabel");
            this.wheelRatioLabel.Name = "wheelRatioLabel";

            resources.ApplyResources(this.wheelRimLabel, "wheelRimLabel");
            this.wheelRimLabel.Name = "wheelRimLabel";

            resources.ApplyResources(this.m_wheelWidthTextBox, "wheelWidthTextBox");
            this.m_wheelWidthTextBox.Name = "wheelWidthTextBox";
            this.m_wheelWidthTextBox.TextChanged += new EventHandler(this.m_wheelWidthTextBox_TextChanged);

            resources.ApplyResources(this.m_wheelRatioTextBox, "wheelRatioTextBox");
            this.m_wheelRatioTextBox.Name = "wheelRatioTextBox";
            this.m_wheelRatioTextBox.TextChanged += new EventHandler(this.m_wheelRatioTextBox_TextChanged);

            resources.ApplyResources(this.m_wheelRimDiameterTextBox, "wheelRimDiameterTextBox");
            this.m_wheelRimDiameterTextBox.Name = "wheelRimDiameterTextBox";
            this.m_wheelRimDiameterTextBox.TextChanged += new EventHandler(this.m_wheelRimDiameterTextBox_TextChanged);

            this.sizeGroupBox.Controls.Add(this.tableLayoutPanelSize);
            resources.ApplyResources(this.sizeGroupBox, "sizeGroupBox");
            this.sizeGroupBox.Name = "sizeGroupBox";
            this.sizeGroupBox.TabStop = false;

            resources.ApplyResources(this.tableLayoutPanelSize, "tableLayoutPanelSize");
            this.tableLayoutPanelSize.Controls.Add(this.tableLayoutPanelMass1, 0, 3);
            this.tableLayoutPanelSize.Controls.Add(this.tableLayoutPanelSize1, 0, 0);
            this.tableLayoutPanelSize.Controls.Add(this.tableLayoutPanelSize2, 0, 1);
            this.tableLayoutPanelSize.Name = "tableLayoutPanelSize";

            resources.ApplyResources(this.tableLayoutPanelMass1, "tableLayoutPanelMass1");
            this.tableLayoutPanelMass1.Controls.Add(this.vehicleMassLabel, 0, 0);
            this.tableLayoutPanelMass1.Controls.Add(this.m_massTextBox, 0, 1);
            this.tableLayoutPanelMass1.Name = "tableLayoutPanelMass1";

            resources.ApplyResources(this.vehicleMassLabel, "vehicleMassLabel");
            this.vehicleMassLabel.Name = "vehicleMassLabel";

            resources.ApplyResources(this.m_massTextBox, "vehicleMassTextBox");
            this.m_massTextBox.Name = "vehicleMassTextBox";
            this.m_massTextBox.TextChanged += new EventHandler(this.m_massTextBox_TextChanged);

            resources.ApplyResources(this.tableLayoutPanelSize1, "tableLayoutPanelSize1");
            this.tableLayoutPanelSize1.Controls.Add(this.heightLabel, 0, 0);
            this.tableLayoutPanelSize1.Controls.Add(this.m_heightTextBox, 0, 1);
            this.tableLayoutPanelSize1.Name = "tableLayoutPanelSize1";

            resources.ApplyResources(this.heightLabel, "heightLabel");
            this.heightLabel.Name = "heightLabel";

            resources.ApplyResources(this.m_heightTextBox, "heightTextBox");
            this.m_heightTextBox.Name = "heightTextBox";
            this.m_heightTextBox.TextChanged += new EventHandler(this.m_heightTextBox_TextChanged);

            resources.ApplyResources(this.tableLayoutPanelSize2, "tableLayoutPanelSize2");
            this.tableLayoutPanelSize2.Controls.Add(this.m_widthTextBox, 0, 1);
            this.tableLayoutPanelSize2.Controls.Add(this.widthLabel, 0, 0);
            this.tableLayoutPanelSize2.Name = "tableLayoutPanelSize2";

            resources.ApplyResources(this.m_widthTextBox, "widthTextBox");
            this.m_widthTextBox.Name = "widthTextBox";
            this.m_widthTextBox.TextChanged += new EventHandler(this.m_widthTextBox_TextChanged);

            resources.ApplyResources(this.widthLabel, "widthLabel");
            this.widthLabel.Name = "widthLabel";

            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";

            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "VehicleDimensionsEditor";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.wheelsGroupBox.ResumeLayout(false);
            this.tableLayoutPanelWheels.ResumeLayout(false);
            this.tableLayoutPanelWheels2.ResumeLayout(false);
            this.tableLayoutPanelWheels2.PerformLayout();
            this.tableLayoutPanelWheels1.ResumeLayout(false);
            this.tableLayoutPanelWheels1.PerformLayout();
            this.sizeGroupBox.ResumeLayout(false);
            this.tableLayoutPanelSize.ResumeLayout(false);
            this.tableLayoutPanelMass1.ResumeLayout(false);
            this.tableLayoutPanelMass1.PerformLayout();
            this.tableLayoutPanelSize1.ResumeLayout(false);
            this.tableLayoutPanelSize1.PerformLayout();
            this.tableLayoutPanelSize2.ResumeLayout(false);
            this.tableLayoutPanelSize2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
