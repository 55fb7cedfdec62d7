/*
 * A Windows Forms user control that edits one VehicleGeneral object. The constructor fills the
 * vehicle-type and fuel-type lists, and Initialize then attaches the error display and the data
 * object. Initialize binds the text boxes and the type list directly to the object's properties,
 * while fuel type is mapped by list index in both directions. TextChanged handlers keep the year
 * to at most four digits and, while the VIN is editable, copy decoded manufacturer and year into
 * the object and the boxes. Any exception raised in a handler is passed to the error display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using WelmeBex.Utilities.VehicleManagement;
using WelmeBex.OBD2;

namespace WelmeBex.Interfaces.OBD2
{
	/// <summary>
	/// The intent of this control is to provide a standard UI in one convenient
	/// package, for displaying and editing vehicle general information.
	/// </summary>
	public class VehicleGeneralEditor : UserControl
	{
		#region Class Members

		/// <summary>
		/// Receives every exception caught by the event handlers; it is set by Initialize.
		/// </summary>
		private IErrorDisplay _errorDisplay;
		/// <summary>
		/// The object being edited, set by Initialize. Bindings and handlers read and write it
		/// directly.
		/// </summary>
		private VehicleGeneral _vehicleGeneral;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox mainGroupBox;
		private System.Windows.Forms.Label vinLabel;
		private System.Windows.Forms.TextBox vinTextBox;
		private System.Windows.Forms.Label yearLabel;
		private System.Windows.Forms.TextBox yearTextBox;
		private System.Windows.Forms.Label typeLabel;
		private System.Windows.Forms.ComboBox typeComboBox;
		private System.Windows.Forms.Label modelLabel;
		private System.Windows.Forms.Label makeLabel;
		private System.Windows.Forms.TextBox makeTextBox;
		private System.Windows.Forms.TextBox modelTextBox;
		private System.Windows.Forms.TextBox notesTextBox;
		private System.Windows.Forms.Label notesLabel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTopLevel;
		private System.Windows.Forms.Label fuelTypeLabel;
		private System.Windows.Forms.ComboBox fuelTypeComboBox;

		#endregion // Class Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="VehicleGeneralEditor"/> class.
		/// </summary>
		public VehicleGeneralEditor()
		{
			InitializeComponent();

			typeComboBox.Items.Clear();

			foreach (VehicleType vehicleType in Enum.GetValues(typeof(VehicleType)))
			{
				// The items are enum values, so the SelectedItem binding to Type in Initialize
				// matches them directly.
				typeComboBox.Items.Add(vehicleType);
			}

			typeComboBox.SelectedIndex = 0;

			fuelTypeComboBox.Items.Clear();
			// The order matters: index 0 means petrol and index 1 means diesel, both in Initialize
			// and in the selection handler.
			fuelTypeComboBox.Items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(FuelType.Gasoline));
			fuelTypeComboBox.Items.Add(WelmeBex.Resources.ResourceUtilities.GetDescription(FuelType.Diesel));
			// This raises SelectedIndexChanged before any vehicle is set, which is why that
			// handler checks for null.
			fuelTypeComboBox.SelectedIndex = 0;
		}

		#endregion // Constructor

		#region Initialization

		/// <summary>
		/// Initializes the specified error display.
		/// </summary>
		/// <param name="errorDisplay">The error display.</param>
		/// <param name="vehicleGeneral">The vehicle general.</param>
		/// <param name="newVehicle">Whether the vehicle is new.</param>
		public void Initialize(IErrorDisplay errorDisplay, VehicleGeneral vehicleGeneral, bool newVehicle)
		{
			// Set Error Display
			_errorDisplay = errorDisplay;

			// Set UI Data Source
			_vehicleGeneral = vehicleGeneral;
			// The VIN is locked only for an existing vehicle that already has one. For a new
			// vehicle, or one with no VIN, it stays editable, and that also allows VIN decoding.
			vinTextBox.ReadOnly = !string.IsNullOrEmpty(_vehicleGeneral.VIN) && !newVehicle;

			// Bind controls
			vinTextBox.DataBindings.Add("Text", vehicleGeneral, "VIN");
			yearTextBox.DataBindings.Add("Text", vehicleGeneral, "Year");
			makeTextBox.DataBindings.Add("Text", vehicleGeneral, "Make");
			modelTextBox.DataBindings.Add("Text", vehicleGeneral, "Model");
			notesTextBox.DataBindings.Add("Text", vehicleGeneral, "Notes");
			typeComboBox.DataBindings.Add("SelectedItem", vehicleGeneral, "Type");

			// Set FuelType
			if (_vehicleGeneral.FuelType == FuelType.Diesel)
			{
				// Setting the index raises the selection handler, which writes the same FuelType
				// back to the object.
				fuelTypeComboBox.SelectedIndex = 1;
			}
			else
			{
				fuelTypeComboBox.SelectedIndex = 0;
			}
		}

		#endregion // Initialization

		#region Private Methods

		/// <summary>
		/// Handles the exception.
		/// </summary>
		/// <param name="e">The e.</param>
		private void HandleException(Exception e)
		{
			_errorDisplay.DisplayError(e);
		}

		#endregion // Private Methods

		#region Event Handlers

		private void yearTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Cleaup YEAR if user had changed the text
				if ((yearTextBox.Text != null) &&
				    (yearTextBox.Text != string.Empty))
				{
					StringBuilder yearProper = new StringBuilder();
					char aChar;

					for (int i = 0; i < yearTextBox.Text.Length; i++)
					{
						aChar = yearTextBox.Text[i];
						// char.IsNumber accepts any Unicode numeric character, not only ASCII
						// digits.
						if (char.IsNumber(aChar))
						{
							yearProper.Append(aChar);
						}
						// The check runs after each append, so input "19a8-7x2" collects 1, 9, 8,
						// 7, stops, and yields "1987".
						if (yearProper.Length == 4)
						{
							break;
						}
					}

					// Rewriting Text raises this handler again; the text is already clean, so that
					// second pass leaves it unchanged.
					yearTextBox.Text = yearProper.ToString();
					// Replacing the text resets the caret, so it is moved back to the end to keep
					// typing natural.
					yearTextBox.SelectionStart = yearTextBox.Text.Length;
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		private void vinTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// If the user is allowed to edit the VIN, and the VIN isn't a fingerprint...
				if (!vinTextBox.ReadOnly &&
				    !_vehicleGeneral.VINIsFingerPrint)
				{
					// This runs on every keystroke, so partial VINs are decoded too. Only
					// non-empty decoded fields are applied.
					VINProperties properties = VINDecoder.Decode(vinTextBox.Text);

					// Set Manufacturer if adequate
					if (!string.IsNullOrEmpty(properties.Manufacturer))
					{
						_vehicleGeneral.Make = properties.Manufacturer;
						makeTextBox.Text = properties.Manufacturer;
					}

					// Set Year if adequate
					if (!string.IsNullOrEmpty(properties.Year))
					{
						_vehicleGeneral.Year = properties.Year;
						// Assigning the box also runs the year cleanup handler on the decoded
						// value.
						yearTextBox.Text = properties.Year;
					}
				}
			}
			catch(Exception ex)
			{
				HandleException(ex);
			}
		}

		private void fuelTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (_vehicleGeneral != null)
				{
					// Any index other than 1, including -1 for no selection, is stored as petrol.
					if (fuelTypeComboBox.SelectedIndex == 1)
					{
						_vehicleGeneral.FuelType = FuelType.Diesel;
					}
					else
					{
						_vehicleGeneral.FuelType = FuelType.Gasoline;
					}
				}
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
		}

		#endregion // Event Handlers

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Text, sizes and positions come from the resource file. The VIN box forces upper case,
		/// and the VIN and notes boxes span three table columns.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VehicleGeneralEditor));
			this.mainGroupBox = new System.Windows.Forms.GroupBox();
			this.modelLabel = new System.Windows.Forms.Label();
			this.makeLabel = new System.Windows.Forms.Label();
			this.makeTextBox = new System.Windows.Forms.TextBox();
			this.modelTextBox = new System.Windows.Forms.TextBox();
			this.typeLabel = new System.Windows.Forms.Label();
			this.yearLabel = new System.Windows.Forms.Label();
			this.yearTextBox = new System.Windows.Forms.TextBox();
			this.typeComboBox = new System.Windows.Forms.ComboBox();
			this.vinLabel = new System.Windows.Forms.Label();
			this.vinTextBox = new System.Windows.Forms.TextBox();
			this.notesTextBox = new System.Windows.Forms.TextBox();
			this.notesLabel = new System.Windows.Forms.Label();
			this.tableLayoutPanelTopLevel = new System.Windows.Forms.TableLayoutPanel();
			this.fuelTypeLabel = new System.Windows.Forms.Label();
			this.fuelTypeComboBox = new System.Windows.Forms.ComboBox();
			this.mainGroupBox.SuspendLayout();
			this.tableLayoutPanelTopLevel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainGroupBox
			// 
			this.mainGroupBox.Controls.Add(this.tableLayoutPanelTopLevel);
			resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
			this.mainGroupBox.Name = "mainGroupBox";
			this.mainGroupBox.TabStop = false;
			// 
			// modelLabel
			// 
			resources.ApplyResources(this.modelLabel, "modelLabel");
			this.modelLabel.Name = "modelLabel";
			// 
			// makeLabel
			// 
			resources.ApplyResources(this.makeLabel, "makeLabel");
			this.makeLabel.Name = "makeLabel";
			// 
			// makeTextBox
			// 
			resources.ApplyResources(this.makeTextBox, "makeTextBox");
			this.makeTextBox.Name = "makeTextBox";
			// 
			// modelTextBox
			// 
			resources.ApplyResources(this.modelTextBox, "modelTextBox");
			this.modelTextBox.Name = "modelTextBox";
			// 
			// typeLabel
			// 
			resources.ApplyResources(this.typeLabel, "typeLabel");
			this.typeLabel.Name = "typeLabel";
			// 
			// yearLabel
			// 
			resources.ApplyResources(this.yearLabel, "yearLabel");
			this.yearLabel.Name = "yearLabel";
			// 
			// yearTextBox
			// 
			resources.ApplyResources(this.yearTextBox, "yearTextBox");
			this.yearTextBox.Name = "yearTextBox";
			this.yearTextBox.TextChanged += new System.EventHandler(this.yearTextBox_TextChanged);
			// 
			// typeComboBox
			// 
			resources.ApplyResources(this.typeComboBox, "typeComboBox");
			this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typeComboBox.FormattingEnabled = true;
			this.typeComboBox.Name = "typeComboBox";
			// 
			// vinLabel
			// 
			resources.ApplyResources(this.vinLabel, "vinLabel");
			this.vinLabel.Name = "vinLabel";
			// 
			// vinTextBox
			// 
			this.vinTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tableLayoutPanelTopLevel.SetColumnSpan(this.vinTextBox, 3);
			resources.ApplyResources(this.vinTextBox, "vinTextBox");
			this.vinTextBox.Name = "vinTextBox";
			this.vinTextBox.TextChanged += new System.EventHandler(this.vinTextBox_TextChanged);
			// 
			// notesTextBox
			// 
			this.tableLayoutPanelTopLevel.SetColumnSpan(this.notesTextBox, 3);
			resources.ApplyResources(this.notesTextBox, "notesTextBox");
			this.notesTextBox.Name = "notesTextBox";
			// 
			// notesLabel
			// 
			resources.ApplyResources(this.notesLabel, "notesLabel");
			this.notesLabel.Name = "notesLabel";
			// 
			// tableLayoutPanelTopLevel
			// 
			resources.ApplyResources(this.tableLayoutPanelTopLevel, "tableLayoutPanelTopLevel");
			this.tableLayoutPanelTopLevel.Controls.Add(this.modelLabel, 0, 3);
			this.tableLayoutPanelTopLevel.Controls.Add(this.vinLabel, 0, 0);
			this.tableLayoutPanelTopLevel.Controls.Add(this.vinTextBox, 1, 0);
			this.tableLayoutPanelTopLevel.Controls.Add(this.yearLabel, 0, 1);
			this.tableLayoutPanelTopLevel.Controls.Add(this.yearTextBox, 1, 1);
			this.tableLayoutPanelTopLevel.Controls.Add(this.typeLabel, 2, 1);
			this.tableLayoutPanelTopLevel.Controls.Add(this.typeComboBox, 3, 1);
			this.tableLayoutPanelTopLevel.Controls.Add(this.makeLabel, 0, 2);
			this.tableLayoutPanelTopLevel.Controls.Add(this.makeTextBox, 1, 2);
			this.tableLayoutPanelTopLevel.Controls.Add(this.modelTextBox, 1, 3);
			this.tableLayoutPanelTopLevel.Controls.Add(this.notesLabel, 0, 4);
			this.tableLayoutPanelTopLevel.Controls.Add(this.notesTextBox, 1, 4);
			this.tableLayoutPanelTopLevel.Controls.Add(this.fuelTypeLabel, 2, 2);
			this.tableLayoutPanelTopLevel.Controls.Add(this.fuelTypeComboBox, 3, 2);
			this.tableLayoutPanelTopLevel.Name = "tableLayoutPanelTopLevel";
			// 
			// fuelTypeLabel
			// 
			resources.ApplyResources(this.fuelTypeLabel, "fuelTypeLabel");
			this.fuelTypeLabel.Name = "fuelTypeLabel";
			// 
			// fuelTypeComboBox
			// 
			this.fuelTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fuelTypeComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.fuelTypeComboBox, "fuelTypeComboBox");
			this.fuelTypeComboBox.Name = "fuelTypeComboBox";
			this.fuelTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.fuelTypeComboBox_SelectedIndexChanged);
			// 
			// VehicleGeneralEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mainGroupBox);
			this.Name = "VehicleGeneralEditor";
			this.mainGroupBox.ResumeLayout(false);
			this.tableLayoutPanelTopLevel.ResumeLayout(false);
			this.tableLayoutPanelTopLevel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion // Component Designer generated code
	}
}
