/*
 * A Windows Forms control that edits a VehicleTransmission in place and reports every handler
 * exception through an IErrorDisplay. Initialize must run first: it stores the transmission,
 * selects the matching gear count, and fills the two type combo boxes from their enum values.
 * Selecting a gear count runs MakeGearTable. MakeGearTable resizes the gear list and rebuilds one
 * row per gear plus the final drive, each row with a numeric up/down tagged with its Gear. Each
 * combo box or up/down handler writes its new value straight into the shared transmission.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using WelmeBex.OBD2;
using WelmeBex.Utilities;
using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.Interfaces.OBD2
   {
    /// <summary>
    /// Provides selections for storing the vehicle transmission.
    /// </summary>
    public class VehicleTransmissionEditor : UserControl
       {
        
        /// <summary>
        /// Set only by Initialize; DisplayError calls it, so it is null until Initialize runs.
        /// </summary>
        private IErrorDisplay errorDisplay;           // Used to display errors.
       /// <summary>
       /// The object every handler writes into, so edits take effect without any save step.
       /// </summary>
       private VehicleTransmission transmission;     // Holds the vehicle transmission.

       /// <summary>
       /// A list of the transmission types.
       /// </summary>
       private TransmissionType[] transmissionTypes;

       /// <summary>
       /// A list of the powertrain types.
       /// </summary>
       private PowerTrainType[] powerTrainTypes; 

       private IContainer components;
       private TableLayoutPanel tableLayoutPanelMain;
       private TableLayoutPanel tableLayoutPanel1;
       private Label label1;
       private ComboBox numberOfGearsComboBox;
       private TableLayoutPanel tableLayoutPanel2;
       private GroupBox gearsGroupBox;
       private TableLayoutPanel tableLayoutPanelGears;
       private GroupBox drivetrainGroupBox;
       private TableLayoutPanel tableLayoutPanel3;
       private Label transmissionTypeLabel;
       private ComboBox tranmissionTypeComboBox;
       private Label powertrainTypeLabel;
       private ComboBox powertrainTypeComboBox;

        /// <summary>
        /// Constructs a vehicle transmission editor.
        /// </summary>
       public VehicleTransmissionEditor():base()
          {
             // Builds the static layout; the type combo boxes stay empty and the gear table has no
             // rows until Initialize runs.
             this.InitializeComponent();
          }

        /// <summary>
        /// Initializes the object.
        /// </summary>
        /// <param name="errorDisplay">Object that handles error display.</param>
        /// <param name="vehicleTransmission">The vehicle transmission.</param>
        public void Initialize(IErrorDisplay errorDisplay,VehicleTransmission vehicleTransmission)
           {
              //
              // Save things like the total gears.
              //
              this.errorDisplay=errorDisplay;
              // Stored before any SelectedIndex is set below, because setting it raises the change
              // handlers, which read this field.
              this.transmission = vehicleTransmission;

              // The gear-count items are resource strings parsed as integers; an item that is not
              // numeric makes int.Parse throw here, and that exception is not caught.
              for (int i = 0; i < numberOfGearsComboBox.Items.Count; i++)
                 {
                  // For example, with five gears, the item whose text is "5" matches.
                  int d = int.Parse(numberOfGearsComboBox.Items[i].ToString());
                  if (d == transmission.Gears.Count)
                     {
                      // Raises SelectedIndexChanged, which builds the gear table. If no item
                      // equals Gears.Count, nothing is selected and the table stays empty.
                      numberOfGearsComboBox.SelectedIndex = i;
                      break;
                     }
                 }

             //
             // Display the transmission choices.
             //
             transmissionTypes = (TransmissionType[])(Enum.GetValues(typeof(TransmissionType)));
             // Items are added in enum order, so combo index i always maps to
             // transmissionTypes[i]; the change handler relies on this.
             for (int i = 0; i < transmissionTypes.Length; i++)
                {
                tranmissionTypeComboBox.Items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(transmissionTypes[i]));
                // Selecting inside the loop works because transmissionTypes is already assigned;
                // the handler it raises writes back the same value.
                if (transmissionTypes[i] == transmission.TransmissionType) { tranmissionTypeComboBox.SelectedIndex = i; }
                }

             //
             // Display the powertrain choices.
             //
             powerTrainTypes = (PowerTrainType[])(Enum.GetValues(typeof(PowerTrainType)));
                // Same index-to-enum pairing as the transmission list, used by
                // powertrainTypeComboBox_SelectedIndexChanged.
                for (int i = 0; i < powerTrainTypes.Length; i++)
                {
                powertrainTypeComboBox.Items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(powerTrainTypes[i]));
                if (powerTrainTypes[i] == transmission.PowerTrainType) { powertrainTypeComboBox.SelectedIndex = i; }
                }

           }

        /// <summary>
        /// Used to display errors.
        /// </summary>
        /// <param name="e">The exception.</param>
        private void DisplayError(Exception e)
           { errorDisplay.DisplayError(e); }

        /// <summary>
        /// Called when the number of gears are changed.
        /// </summary>
        private void MakeGearTable()
           {
            // The selected item's text is the count, for example "4".
            int numberOfGears=int.Parse(numberOfGearsComboBox.SelectedItem.ToString());

            //
            // Add or remove any gears as necessary.
            //
            if (transmission.Gears.Count > numberOfGears)
               {
                // Removes from the end, so the lower gears and their ratios are kept; going from 6
                // to 4 removes the gears at indices 5 and 4.
                while (transmission.Gears.Count > numberOfGears) { transmission.Gears.RemoveAt(transmission.Gears.Count - 1); }
               }
            else if (transmission.Gears.Count < numberOfGears)
               {
                // i is a 1-based gear number; going from 4 to 6 appends default gears for numbers
                // 5 and 6.
                for (int i = transmission.Gears.Count + 1; i <= numberOfGears; i++) {transmission.Gears.Add(Gear.GetDefault ((GearNumber)i));}
               }

            //
            // Alter the table.
            //
            tableLayoutPanelGears.SuspendLayout();

            // The finally block always resumes layout; any exception still reaches the caller,
            // which reports it.
            try
               {
               //
               // Get rid of the controls. Ensure event handlers are detached
               // to clean everything up. Must detach event handlers for the
               // numeric up/downs.
               //
               foreach (Control c in tableLayoutPanelGears.Controls)
                  {
                  // Controls.Clear removes controls without disposing them, so each up/down's
                  // handler is detached first.
                  if (c is NumericUpDown)
                     { ((NumericUpDown)c).ValueChanged -= Gear_UpDown_ValueChanged; }
                  }

               // Clears both the controls and the row styles before the rows are rebuilt for the
               // new count.
               Control[] oldControls = tableLayoutPanelGears.Controls.Cast<Control>().ToArray();
               tableLayoutPanelGears.Controls.Clear();
               foreach (Control c in oldControls) { c.Dispose(); }
               tableLayoutPanelGears.RowStyles.Clear();

               //
               // Fix up the table.
               //
               tableLayoutPanelGears.RowCount = transmission.Gears.Count + 2;
               // Adds one auto-sized row per gear plus one for the final drive, then a 100% row
               // that absorbs the spare height. With 5 gears, RowCount is 7: rows 0-4 are gears,
               // row 5 is the final drive, and row 6 is the filler.
               for (int i = 0; i <= transmission.Gears.Count; i++) { tableLayoutPanelGears.RowStyles.Add(new RowStyle()); }
               tableLayoutPanelGears.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f));

               //
               // Add the controls.
               //
               for (int i = 0; i <= transmission.Gears.Count; i++)
                  {
                  Gear gear;
                  // The extra last row shows the final drive, which the gear-count resizing never
                  // adds or removes.
                  if (i == transmission.Gears.Count) { gear = transmission.FinalDrive; }
                  else { gear =(Gear) transmission.Gears[i]; }

                  Label label = new Label();
                  label.Text = WelmeBex.Resources.ResourceUtilities.GetDescription(gear.Number);
                  label.Dock = DockStyle.Fill;
                  label.TextAlign = ContentAlignment.MiddleRight;
                  label.AutoSize = true;

                  NumericUpDown gearUpDown = new NumericUpDown();
                  gearUpDown.Width = 100;
                  // The range is 0.1 to 20 in steps of 0.001. A stored ratio outside this range
                  // makes the Value assignment below throw, which stops the rebuild.
                  gearUpDown.Minimum = 0.1M;
                  gearUpDown.Maximum = 20.0M;
                  gearUpDown.DecimalPlaces = 3;
                  gearUpDown.Increment = 0.001M;
                  // Assigned before ValueChanged is hooked, so filling the table does not write
                  // the ratio back.
                  gearUpDown.Value = Convert.ToDecimal (gear.Ratio);
                  // Holds the Gear itself, so Gear_UpDown_ValueChanged can update it without a
                  // lookup.
                  gearUpDown.Tag = gear;
                  gearUpDown.ValueChanged += Gear_UpDown_ValueChanged;
                  gearUpDown.Dock = DockStyle.Left;

                  // Column 0 holds the label and column 1 holds the ratio editor, both in row i.
                  tableLayoutPanelGears.Controls.Add(label, 0, i);
                  tableLayoutPanelGears.Controls.Add(gearUpDown, 1, i);

                  }
                }
            finally
               {
               tableLayoutPanelGears.ResumeLayout();
               }
           }

      /// <summary>
      /// Called when the total number of gears are changed.
      /// </summary>
      /// <param name="sender">The combobox.</param>
        /// <param name="e">Event data.</param>
      private void numberOfGearsComboBox_SelectedIndexChanged(object sender, EventArgs e) 
            {
                 try
                    {  
                         // Reports failures from parsing, resizing or an out-of-range ratio
                         // instead of letting them escape the event.
                         MakeGearTable(); 
                    }
                catch (Exception ex)
                    { DisplayError(ex); }
                    } 

      /// <summary>
      /// Called when the type of transmission type is changed.
      /// </summary>
      /// <param name="sender">The combobox.</param>
        /// <param name="e">Event data.</param>
      private void tranmissionTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
            {
                try 
                    {
                    // The selected index is used directly on the array, which holds because the
                    // items were added in the array's order.
                    transmission.TransmissionType = transmissionTypes[tranmissionTypeComboBox.SelectedIndex]; }
                catch (Exception ex)
                    { DisplayError(ex); }
                    }

      /// <summary>
      /// Called when the powertrain type is changed.
      /// </summary>
      /// <param name="sender">The combobox.</param>
        /// <param name="e">Event data.</param>
      private void powertrainTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
            {
                try
                    {
                    // Uses the same index pairing that Initialize set up.
                    transmission.PowerTrainType=powerTrainTypes[powertrainTypeComboBox.SelectedIndex];
                    }
                catch (Exception ex)
                    { DisplayError(ex); }
                }

      /// <summary>
      /// Called when the gear numerics are changed.
      /// </summary>
      /// <param name="sender">The numeric up/down.</param>
        /// <param name="e">Event data.</param>
      private void Gear_UpDown_ValueChanged(object sender, EventArgs e)
            {
                try
                    {
                    // The sender is an up/down built by MakeGearTable; its Tag holds the Gear to
                    // update.
                    NumericUpDown u = (NumericUpDown)sender;
                    Gear gear = (Gear)u.Tag;
                    // The decimal value is converted to a double to match Gear.Ratio.
                    gear.Ratio = Convert.ToDouble(u.Value);
                    }
                catch (Exception ex)
                    {
                    DisplayError(ex);
                    }
            }

      /// <summary>
      /// Cleans up any resources being used.
      /// </summary>
      /// <param name="disposing">True if managed resources should be disposed.</param>
      protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                    {
                    components.Dispose();
                    }
                base.Dispose(disposing);
            }

      /// <summary>
      /// Builds the layout of the control.
      /// </summary>
      private void InitializeComponent()
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(VehicleTransmissionEditor));
                this.tableLayoutPanelMain = new TableLayoutPanel();
                this.tableLayoutPanel1 = new TableLayoutPanel();
                this.label1 = new Label();
                this.numberOfGearsComboBox = new ComboBox();
                this.tableLayoutPanel2 = new TableLayoutPanel();
                this.gearsGroupBox = new GroupBox();
                this.tableLayoutPanelGears = new TableLayoutPanel();
                this.drivetrainGroupBox = new GroupBox();
                this.tableLayoutPanel3 = new TableLayoutPanel();
                this.transmissionTypeLabel = new Label();
                this.tranmissionTypeComboBox = new ComboBox();
                this.powertrainTypeLabel = new Label();
                this.powertrainTypeComboBox = new ComboBox();
                this.tableLayoutPanelMain.SuspendLayout();
                this.tableLayoutPanel1.SuspendLayout();
                this.tableLayoutPanel2.SuspendLayout();
                this.gearsGroupBox.SuspendLayout();
                this.drivetrainGroupBox.SuspendLayout();
                this.tableLayoutPanel3.SuspendLayout();
                this.SuspendLayout();
                //
                // tableLayoutPanelMain
                //
                resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
                this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanel1, 0, 0);
                this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanel2, 0, 1);
                this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
                //
                // tableLayoutPanel1
                //
                resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
                this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
                this.tableLayoutPanel1.Controls.Add(this.numberOfGearsComboBox, 1, 0);
                this.tableLayoutPanel1.Name = "tableLayoutPanel1";
                //
                // label1
                //
                resources.ApplyResources(this.label1, "label1");
                this.label1.Name = "label1";
                //
                // numberOfGearsComboBox
                //
                resources.ApplyResources(this.numberOfGearsComboBox, "numberOfGearsComboBox");
                this.numberOfGearsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                this.numberOfGearsComboBox.FormattingEnabled = true;
                this.numberOfGearsComboBox.Items.AddRange(new object[] {
                    resources.GetString("numberOfGearsComboBox.Items"),
                    resources.GetString("numberOfGearsComboBox.Items1"),
                    resources.GetString("numberOfGearsComboBox.Items2"),
                    resources.GetString("numberOfGearsComboBox.Items3"),
                    resources.GetString("numberOfGearsComboBox.Items4")});
                this.numberOfGearsComboBox.Name = "numberOfGearsComboBox";
                this.numberOfGearsComboBox.SelectedIndexChanged += new EventHandler(this.numberOfGearsComboBox_SelectedIndexChanged);
                //
                // tableLayoutPanel2
                //
                resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
                this.tableLayoutPanel2.Controls.Add(this.gearsGroupBox, 0, 0);
                this.tableLayoutPanel2.Controls.Add(this.drivetrainGroupBox, 1, 0);
                this.tableLayoutPanel2.Name = "tableLayoutPanel2";
                //
                // gearsGroupBox
                //
                this.gearsGroupBox.Controls.Add(this.tableLayoutPanelGears);
                resources.ApplyResources(this.gearsGroupBox, "gearsGroupBox");
                this.gearsGroupBox.Name = "gearsGroupBox";
                this.gearsGroupBox.TabStop = false;
                //
                // tableLayoutPanelGears
                //
                resources.ApplyResources(this.tableLayoutPanelGears, "tableLayoutPanelGears");
                this.tableLayoutPanelGears.Name = "tableLayoutPanelGears";
                //
                // drivetrainGroupBox
                //
                this.drivetrainGroupBox.Controls.Add(this.tableLayoutPanel3);
                resources.ApplyResources(this.drivetrainGroupBox, "drivetrainGroupBox");
                this.drivetrainGroupBox.Name = "drivetrainGroupBox";
                this.drivetrainGroupBox.TabStop = false;
                //
                // tableLayoutPanel3
                //
                resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
                this.tableLayoutPanel3.Controls.Add(this.transmissionTypeLabel, 0, 0);
                this.tableLayoutPanel3.Controls.Add(this.tranmissionTypeComboBox, 0, 1);
                this.tableLayoutPanel3.Controls.Add(this.powertrainTypeLabel, 0, 3);
                this.tableLayoutPanel3.Controls.Add(this.powertrainTypeComboBox, 0, 4);
                this.tableLayoutPanel3.Name = "tableLayoutPanel3";
                //
                // transmissionTypeLabel
                //
                resources.ApplyResources(this.transmissionTypeLabel, "transmissionTypeLabel");
                this.transmissionTypeLabel.Name = "transmissionTypeLabel";
                //
                // tranmissionTypeComboBox
                //
                resources.ApplyResources(this.tranmissionTypeComboBox, "tranmissionTypeComboBox");
                this.tranmissionTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                this.tranmissionTypeComboBox.FormattingEnabled = true;
                this.tranmissionTypeComboBox.Name = "tranmissionTypeComboBox";
                this.tranmissionTypeComboBox.SelectedIndexChanged += new EventHandler(this.tranmissionTypeComboBox_SelectedIndexChanged);
                //
                // powertrainTypeLabel
                //
                resources.ApplyResources(this.powertrainTypeLabel, "powertrainTypeLabel");
                this.powertrainTypeLabel.Name = "powertrainTypeLabel";
                //
                // powertrainTypeComboBox
                //
                resources.ApplyResources(this.powertrainTypeComboBox, "powertrainTypeComboBox");
                this.powertrainTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                this.powertrainTypeComboBox.FormattingEnabled = true;
                this.powertrainTypeComboBox.Name = "powertrainTypeComboBox";
                this.powertrainTypeComboBox.SelectedIndexChanged += new EventHandler(this.powertrainTypeComboBox_SelectedIndexChanged);
                //
                // VehicleTransmissionEditor
                //
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = AutoScaleMode.Font;
                this.Controls.Add(this.tableLayoutPanelMain);
                this.Name = "VehicleTransmissionEditor";
                this.tableLayoutPanelMain.ResumeLayout(false);
                this.tableLayoutPanel1.ResumeLayout(false);
                this.tableLayoutPanel1.PerformLayout();
                this.tableLayoutPanel2.ResumeLayout(false);
                this.gearsGroupBox.ResumeLayout(false);
                this.drivetrainGroupBox.ResumeLayout(false);
                this.tableLayoutPanel3.ResumeLayout(false);
                this.tableLayoutPanel3.PerformLayout();
                this.ResumeLayout(false);
            }
       }
    }
