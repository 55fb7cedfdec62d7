/*
 * Presents three mutually exclusive radio choices and reports which one the user picked. A caller
 * first assigns SelectedStandard so the labels show the standard's name, then reads SelectedOption
 * once the user has chosen.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace WelmeBex.OBD2.Applications
{
    public class EditEmissionsStandardSelector : UserControl, IHasDisplayOptions
    {
        public EditEmissionsStandardSelector()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Write-only. Each label is formatted with its own current text and the standard's name,
        /// so assigning the standard again formats an already formatted label.
        /// </summary>
        internal ReadinessStandard SelectedStandard
        {
            set
            {
                // For a standard that is not custom, the remove option is hidden while still
                // unchecked, so SelectedOption can then only return EditExisting or CreateNew.
                if (value.IsCustom)
                    fRemoveStandardRadioButton.Text = string.Format(Strings.RemoveStandard, fRemoveStandardRadioButton.Text, value.Name);
                else
                    fRemoveStandardRadioButton.Visible = false;
                fEditStandardRadioButton.Text = string.Format(Strings.EditStandard, fEditStandardRadioButton.Text, value.Name);
            }
        }

        /// <summary>
        /// Checks remove before edit and falls back to CreateNew. Edit starts checked, so an
        /// untouched panel returns EditExisting.
        /// </summary>
        internal EmissionsConstantsEditorSelectorOption SelectedOption
        {
            get
            {
                if (fRemoveStandardRadioButton.Checked)
                    return EmissionsConstantsEditorSelectorOption.RemoveExisting;
                if (fEditStandardRadioButton.Checked)
                    return EmissionsConstantsEditorSelectorOption.EditExisting;
                return EmissionsConstantsEditorSelectorOption.CreateNew;
            }
        }

        public Icon Icon
        {
            get { return null; }
        }

        public string TitleText
        {
            get { return Properties.Resources.SelectAnOptionText; }
        }

        /// <summary>
        /// The designer container is released only on an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditEmissionsStandardSelector));
            this.fOptionLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.fEditStandardRadioButton = new System.Windows.Forms.RadioButton();
            this.fRemoveStandardRadioButton = new System.Windows.Forms.RadioButton();
            this.fCreateStandardRadioButton = new System.Windows.Forms.RadioButton();
            this.fOptionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // fOptionLayout
            // 
            resources.ApplyResources(this.fOptionLayout, "fOptionLayout");
            this.fOptionLayout.Controls.Add(this.fEditStandardRadioButton);
            this.fOptionLayout.Controls.Add(this.fRemoveStandardRadioButton);
            this.fOptionLayout.Controls.Add(this.fCreateStandardRadioButton);
            this.fOptionLayout.Name = "fOptionLayout";
            // 
            // fEditStandardRadioButton
            // 
            resources.ApplyResources(this.fEditStandardRadioButton, "fEditStandardRadioButton");
            this.fEditStandardRadioButton.Checked = true;
            this.fEditStandardRadioButton.Name = "fEditStandardRadioButton";
            this.fEditStandardRadioButton.TabStop = true;
            this.fEditStandardRadioButton.UseVisualStyleBackColor = true;
            // 
            // fRemoveStandardRadioButton
            // 
            resources.ApplyResources(this.fRemoveStandardRadioButton, "fRemoveStandardRadioButton");
            this.fRemoveStandardRadioButton.Name = "fRemoveStandardRadioButton";
            this.fRemoveStandardRadioButton.TabStop = true;
            this.fRemoveStandardRadioButton.UseVisualStyleBackColor = true;
            // 
            // fCreateStandardRadioButton
            // 
            resources.ApplyResources(this.fCreateStandardRadioButton, "fCreateStandardRadioButton");
            this.fCreateStandardRadioButton.Name = "fCreateStandardRadioButton";
            this.fCreateStandardRadioButton.TabStop = true;
            this.fCreateStandardRadioButton.UseVisualStyleBackColor = true;
            // 
            // EditEmissionsStandardSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fOptionLayout);
            this.Name = "EditEmissionsStandardSelector";
            this.fOptionLayout.ResumeLayout(false);
            this.fOptionLayout.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel fOptionLayout;
        private System.Windows.Forms.RadioButton fCreateStandardRadioButton;
        private System.Windows.Forms.RadioButton fEditStandardRadioButton;
        private System.Windows.Forms.RadioButton fRemoveStandardRadioButton;
    }
}

namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// What to do with the readiness standard chosen in EditEmissionsStandardSelector.
    /// </summary>
    internal enum EmissionsConstantsEditorSelectorOption
    {
        RemoveExisting,
        EditExisting,
        CreateNew
    }
}
