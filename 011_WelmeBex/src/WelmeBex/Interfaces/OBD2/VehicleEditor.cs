/*
 * A user control that presents one vehicle record across four tab pages, each holding a sub-editor
 * for one section: general, size, transmission and owner information. The constructor only builds
 * the controls, so Initialize must run before use; it hands each sub-editor its section of the
 * vehicle along with the shared error display. TitleText and Icon give the host a localized
 * caption and no icon.
 */
using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.Interfaces.OBD2
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using WelmeBex.OBD2;

	public class VehicleEditor : System.Windows.Forms.UserControl, IHasDisplayOptions
	{
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage generalTabPage;
		private VehicleGeneralEditor vehicleGeneralEditor;
		private System.Windows.Forms.TabPage sizeTabPage;
		private WelmeBex.Dyno.VehicleDimensionsEditor vehicleDimensionsEditor;
		private System.Windows.Forms.TabPage transmissionTabPage;
		private VehicleTransmissionEditor vehicleTransmissionEditor;
		private System.Windows.Forms.TabPage ownerInformationTabPage;
		private OwnerInformationEditor ownerInformationEditor;
		private System.ComponentModel.IContainer components = null;

		public VehicleEditor()
		{
			InitializeComponent();
		}

		public void Initialize(IErrorDisplay errorDisplay, Vehicle vehicle, UnitSystem unitSystem, bool newVehicle)
		{
			// A null vehicle becomes a fresh Vehicle, so every sub-editor gets a section to edit;
			// this method returns no reference to that new object.
			if (vehicle == null)
				vehicle = new Vehicle();

			vehicleGeneralEditor.Initialize(errorDisplay, vehicle.General, newVehicle);
			// The size tab edits two sections, body dimensions and wheel, shown in the given unit
			// system.
			vehicleDimensionsEditor.Initialize(errorDisplay, vehicle.Dimensions, vehicle.Wheel, unitSystem);
			vehicleTransmissionEditor.Initialize(errorDisplay, vehicle.Transmission);
			ownerInformationEditor.Initialize(errorDisplay, vehicle.OwnerInformation);
			// These localized titles replace the fixed English text set in InitializeComponent.
			this.generalTabPage.Text = Properties.Resources.GeneralText;
			this.sizeTabPage.Text = Properties.Resources.SizeText;
			this.transmissionTabPage.Text = Properties.Resources.TransmissionText;
			this.ownerInformationTabPage.Text = Properties.Resources.OwnerInformationText;
		}

		public string TitleText
		{
			get
			{
				return Properties.Resources.VehicleEditorCaption;
			}
		}

		public Icon Icon
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit Dispose call, not from a finalizer.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.generalTabPage = new System.Windows.Forms.TabPage();
			this.vehicleGeneralEditor = new WelmeBex.Interfaces.OBD2.VehicleGeneralEditor();
			this.sizeTabPage = new System.Windows.Forms.TabPage();
			this.vehicleDimensionsEditor = new WelmeBex.Dyno.VehicleDimensionsEditor();
			this.transmissionTabPage = new System.Windows.Forms.TabPage();
			this.vehicleTransmissionEditor = new WelmeBex.Interfaces.OBD2.VehicleTransmissionEditor();
			this.ownerInformationTabPage = new System.Windows.Forms.TabPage();
			this.ownerInformationEditor = new WelmeBex.Interfaces.OBD2.OwnerInformationEditor();
			this.tabControl.SuspendLayout();
			this.generalTabPage.SuspendLayout();
			this.sizeTabPage.SuspendLayout();
			this.transmissionTabPage.SuspendLayout();
			this.ownerInformationTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.generalTabPage);
			this.tabControl.Controls.Add(this.sizeTabPage);
			this.tabControl.Controls.Add(this.transmissionTabPage);
			this.tabControl.Controls.Add(this.ownerInformationTabPage);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.ItemSize = new System.Drawing.Size(49, 22);
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(512, 314);
			this.tabControl.TabIndex = 0;
			// 
			// generalTabPage
			// 
			this.generalTabPage.Controls.Add(this.vehicleGeneralEditor);
			this.generalTabPage.Location = new System.Drawing.Point(4, 26);
			this.generalTabPage.Name = "generalTabPage";
			this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.generalTabPage.Size = new System.Drawing.Size(504, 284);
			this.generalTabPage.TabIndex = 0;
			this.generalTabPage.Text = "General";
			this.generalTabPage.UseVisualStyleBackColor = true;
			// 
			// vehicleGeneralEditor
			// 
			this.vehicleGeneralEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vehicleGeneralEditor.Location = new System.Drawing.Point(3, 3);
			this.vehicleGeneralEditor.Name = "vehicleGeneralEditor";
			this.vehicleGeneralEditor.Size = new System.Drawing.Size(498, 278);
			this.vehicleGeneralEditor.TabIndex = 0;
			// 
			// sizeTabPage
			// 
			this.sizeTabPage.Controls.Add(this.vehicleDimensionsEditor);
			this.sizeTabPage.Location = new System.Drawing.Point(4, 26);
			this.sizeTabPage.Name = "sizeTabPage";
			this.sizeTabPage.Size = new System.Drawing.Size(504, 284);
			this.sizeTabPage.TabIndex = 1;
			this.sizeTabPage.Text = "Size";
			this.sizeTabPage.UseVisualStyleBackColor = true;
			// 
			// vehicleDimensionsEditor
			// 
			this.vehicleDimensionsEditor.AutoScroll = true;
			this.vehicleDimensionsEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vehicleDimensionsEditor.Location = new System.Drawing.Point(0, 0);
			this.vehicleDimensionsEditor.Name = "vehicleDimensionsEditor";
			this.vehicleDimensionsEditor.Size = new System.Drawing.Size(504, 284);
			this.vehicleDimensionsEditor.TabIndex = 0;
			// 
			// transmissionTabPage
			// 
			this.transmissionTabPage.Controls.Add(this.vehicleTransmissionEditor);
			this.transmissionTabPage.Location = new System.Drawing.Point(4, 26);
			this.transmissionTabPage.Name = "transmissionTabPage";
			this.transmissionTabPage.Size = new System.Drawing.Size(504, 284);
			this.transmissionTabPage.TabIndex = 2;
			this.transmissionTabPage.Text = "Transmission";
			this.transmissionTabPage.UseVisualStyleBackColor = true;
			// 
			// vehicleTransmissionEditor
			// 
			this.vehicleTransmissionEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vehicleTransmissionEditor.Location = new System.Drawing.Point(0, 0);
			this.vehicleTransmissionEditor.Name = "vehicleTransmissionEditor";
			this.vehicleTransmissionEditor.Size = new System.Drawing.Size(504, 284);
			this.vehicleTransmissionEditor.TabIndex = 0;
			// 
			// ownerInformationTabPage
			// 
			this.ownerInformationTabPage.Controls.Add(this.ownerInformationEditor);
			this.ownerInformationTabPage.Location = new System.Drawing.Point(4, 26);
			this.ownerInformationTabPage.Name = "ownerInformationTabPage";
			this.ownerInformationTabPage.Size = new System.Drawing.Size(504, 284);
			this.ownerInformationTabPage.TabIndex = 3;
			this.ownerInformationTabPage.Text = "Owner Information";
			this.ownerInformationTabPage.UseVisualStyleBackColor = true;
			// 
			// ownerInformationEditor
			// 
			this.ownerInformationEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ownerInformationEditor.Location = new System.Drawing.Point(0, 0);
			this.ownerInformationEditor.Name = "ownerInformationEditor";
			this.ownerInformationEditor.Size = new System.Drawing.Size(504, 284);
			this.ownerInformationEditor.TabIndex = 0;
			// 
			// VehicleEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl);
			this.Name = "VehicleEditor";
			this.Size = new System.Drawing.Size(512, 314);
			this.tabControl.ResumeLayout(false);
			this.generalTabPage.ResumeLayout(false);
			this.sizeTabPage.ResumeLayout(false);
			this.transmissionTabPage.ResumeLayout(false);
			this.ownerInformationTabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
