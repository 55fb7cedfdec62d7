namespace WelmeBex.OBD2.Applications
{
	partial class EmissionsStandardConfiguration
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmissionsStandardConfiguration));
			this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._requiredMonitorsGroupBox = new System.Windows.Forms.GroupBox();
			this._monitorsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this._catRequiredCheckBox = new System.Windows.Forms.CheckBox();
			this._evapRequiredCheckBox = new System.Windows.Forms.CheckBox();
			this._secAirRequiredCheckBox = new System.Windows.Forms.CheckBox();
			this._O2RequiredCheckBox = new System.Windows.Forms.CheckBox();
			this._O2HeaterRequiredCheckBox = new System.Windows.Forms.CheckBox();
			this._EGRCheckBox = new System.Windows.Forms.CheckBox();
			this._locationFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this._stateLabel = new System.Windows.Forms.Label();
			this._stateTextBox = new System.Windows.Forms.TextBox();
			this._countyLabel = new System.Windows.Forms.Label();
			this._countyTextBox = new System.Windows.Forms.TextBox();
			this._yearsLabel = new System.Windows.Forms.Label();
			this._yearsTextBox = new System.Windows.Forms.TextBox();
			this._notCompleteLabel = new System.Windows.Forms.Label();
			this._notCompleteComboBox = new System.Windows.Forms.ComboBox();
			this._tableLayoutPanel.SuspendLayout();
			this._requiredMonitorsGroupBox.SuspendLayout();
			this._monitorsFlowLayoutPanel.SuspendLayout();
			this._locationFlowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _tableLayoutPanel
			// 
			resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
			this._tableLayoutPanel.Controls.Add(this._requiredMonitorsGroupBox, 1, 0);
			this._tableLayoutPanel.Controls.Add(this._locationFlowLayoutPanel, 0, 0);
			this._tableLayoutPanel.Name = "_tableLayoutPanel";
			// 
			// _requiredMonitorsGroupBox
			// 
			this._requiredMonitorsGroupBox.Controls.Add(this._monitorsFlowLayoutPanel);
			resources.ApplyResources(this._requiredMonitorsGroupBox, "_requiredMonitorsGroupBox");
			this._requiredMonitorsGroupBox.Name = "_requiredMonitorsGroupBox";
			this._requiredMonitorsGroupBox.TabStop = false;
			// 
			// _monitorsFlowLayoutPanel
			// 
			this._monitorsFlowLayoutPanel.Controls.Add(this._catRequiredCheckBox);
			this._monitorsFlowLayoutPanel.Controls.Add(this._evapRequiredCheckBox);
			this._monitorsFlowLayoutPanel.Controls.Add(this._secAirRequiredCheckBox);
			this._monitorsFlowLayoutPanel.Controls.Add(this._O2RequiredCheckBox);
			this._monitorsFlowLayoutPanel.Controls.Add(this._O2HeaterRequiredCheckBox);
			this._monitorsFlowLayoutPanel.Controls.Add(this._EGRCheckBox);
			resources.ApplyResources(this._monitorsFlowLayoutPanel, "_monitorsFlowLayoutPanel");
			this._monitorsFlowLayoutPanel.Name = "_monitorsFlowLayoutPanel";
			// 
			// _catRequiredCheckBox
			// 
			resources.ApplyResources(this._catRequiredCheckBox, "_catRequiredCheckBox");
			this._catRequiredCheckBox.Name = "_catRequiredCheckBox";
			this._catRequiredCheckBox.UseVisualStyleBackColor = true;
			// 
			// _evapRequiredCheckBox
			// 
			resources.ApplyResources(this._evapRequiredCheckBox, "_evapRequiredCheckBox");
			this._evapRequiredCheckBox.Name = "_evapRequiredCheckBox";
			this._evapRequiredCheckBox.UseVisualStyleBackColor = true;
			// 
			// _secAirRequiredCheckBox
			// 
			resources.ApplyResources(this._secAirRequiredCheckBox, "_secAirRequiredCheckBox");
			this._secAirRequiredCheckBox.Name = "_secAirRequiredCheckBox";
			this._secAirRequiredCheckBox.UseVisualStyleBackColor = true;
			// 
			// _O2RequiredCheckBox
			// 
			resources.ApplyResources(this._O2RequiredCheckBox, "_O2RequiredCheckBox");
			this._O2RequiredCheckBox.Name = "_O2RequiredCheckBox";
			this._O2RequiredCheckBox.UseVisualStyleBackColor = true;
			// 
			// _O2HeaterRequiredCheckBox
			// 
			resources.ApplyResources(this._O2HeaterRequiredCheckBox, "_O2HeaterRequiredCheckBox");
			this._O2HeaterRequiredCheckBox.Name = "_O2HeaterRequiredCheckBox";
			this._O2HeaterRequiredCheckBox.UseVisualStyleBackColor = true;
			// 
			// _EGRCheckBox
			// 
			resources.ApplyResources(this._EGRCheckBox, "_EGRCheckBox");
			this._EGRCheckBox.Name = "_EGRCheckBox";
			this._EGRCheckBox.UseVisualStyleBackColor = true;
			// 
			// _locationFlowLayoutPanel
			// 
			this._locationFlowLayoutPanel.Controls.Add(this._stateLabel);
			this._locationFlowLayoutPanel.Controls.Add(this._stateTextBox);
			this._locationFlowLayoutPanel.Controls.Add(this._countyLabel);
			this._locationFlowLayoutPanel.Controls.Add(this._countyTextBox);
			this._locationFlowLayoutPanel.Controls.Add(this._yearsLabel);
			this._locationFlowLayoutPanel.Controls.Add(this._yearsTextBox);
			this._locationFlowLayoutPanel.Controls.Add(this._notCompleteLabel);
			this._locationFlowLayoutPanel.Controls.Add(this._notCompleteComboBox);
			resources.ApplyResources(this._locationFlowLayoutPanel, "_locationFlowLayoutPanel");
			this._locationFlowLayoutPanel.Name = "_locationFlowLayoutPanel";
			// 
			// _stateLabel
			// 
			resources.ApplyResources(this._stateLabel, "_stateLabel");
			this._stateLabel.Name = "_stateLabel";
			// 
			// _stateTextBox
			// 
			resources.ApplyResources(this._stateTextBox, "_stateTextBox");
			this._stateTextBox.Name = "_stateTextBox";
			// 
			// _countyLabel
			// 
			resources.ApplyResources(this._countyLabel, "_countyLabel");
			this._countyLabel.Name = "_countyLabel";
			// 
			// _countyTextBox
			// 
			resources.ApplyResources(this._countyTextBox, "_countyTextBox");
			this._countyTextBox.Name = "_countyTextBox";
			// 
			// _yearsLabel
			// 
			resources.ApplyResources(this._yearsLabel, "_yearsLabel");
			this._yearsLabel.Name = "_yearsLabel";
			// 
			// _yearsTextBox
			// 
			resources.ApplyResources(this._yearsTextBox, "_yearsTextBox");
			this._yearsTextBox.Name = "_yearsTextBox";
			// 
			// _notCompleteLabel
			// 
			resources.ApplyResources(this._notCompleteLabel, "_notCompleteLabel");
			this._notCompleteLabel.Name = "_notCompleteLabel";
			// 
			// _notCompleteComboBox
			// 
			this._notCompleteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._notCompleteComboBox.FormattingEnabled = true;
			resources.ApplyResources(this._notCompleteComboBox, "_notCompleteComboBox");
			this._notCompleteComboBox.Name = "_notCompleteComboBox";
			// 
			// EmissionsStandardConfiguration
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._tableLayoutPanel);
			this.Name = "EmissionsStandardConfiguration";
			this._tableLayoutPanel.ResumeLayout(false);
			this._requiredMonitorsGroupBox.ResumeLayout(false);
			this._monitorsFlowLayoutPanel.ResumeLayout(false);
			this._monitorsFlowLayoutPanel.PerformLayout();
			this._locationFlowLayoutPanel.ResumeLayout(false);
			this._locationFlowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
		private System.Windows.Forms.GroupBox _requiredMonitorsGroupBox;
		private System.Windows.Forms.FlowLayoutPanel _monitorsFlowLayoutPanel;
		private System.Windows.Forms.CheckBox _catRequiredCheckBox;
		private System.Windows.Forms.CheckBox _evapRequiredCheckBox;
		private System.Windows.Forms.CheckBox _secAirRequiredCheckBox;
		private System.Windows.Forms.CheckBox _O2RequiredCheckBox;
		private System.Windows.Forms.CheckBox _O2HeaterRequiredCheckBox;
		private System.Windows.Forms.CheckBox _EGRCheckBox;
		private System.Windows.Forms.FlowLayoutPanel _locationFlowLayoutPanel;
		private System.Windows.Forms.Label _notCompleteLabel;
		private System.Windows.Forms.ComboBox _notCompleteComboBox;
		private System.Windows.Forms.Label _stateLabel;
		private System.Windows.Forms.TextBox _stateTextBox;
		private System.Windows.Forms.Label _countyLabel;
		private System.Windows.Forms.TextBox _countyTextBox;
		private System.Windows.Forms.Label _yearsLabel;
		private System.Windows.Forms.TextBox _yearsTextBox;
	}
}
