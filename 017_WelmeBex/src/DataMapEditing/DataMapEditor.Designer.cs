using System;

namespace DataMapEditing
{
    public partial class DataMapEditor
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.newButton = new System.Windows.Forms.ToolStripButton();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.configureButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.clearButton = new System.Windows.Forms.ToolStripButton();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.displayValueComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // toolStripContainer.ContentPanel
            //
            this.toolStripContainer.ContentPanel.Controls.Add(this.tabControl);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(622, 324);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = (string)global::App.Text.StringDecoder.DecodeText069();
            this.toolStripContainer.Size = new System.Drawing.Size(622, 363);
            this.toolStripContainer.TabIndex = 0;
            //
            // toolStripContainer.TopToolStripPanel
            //
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
            //
            // tabControl
            //
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ItemSize = new System.Drawing.Size(0, 24);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = (string)global::App.Text.StringDecoder.DecodeText215();
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(622, 324);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.OnSelectedTabChanged);
            //
            // toolStrip
            //
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newButton,
            this.separator1,
            this.configureButton,
            this.deleteButton,
            this.clearButton,
            this.separator2,
            this.displayValueComboBox});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = (string)global::App.Text.StringDecoder.DecodeText071();
            this.toolStrip.Size = new System.Drawing.Size(622, 39);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            //
            // newButton
            //
            this.newButton.Image = global::DeviceListResources.ImageResources.Bitmap104;
            this.newButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newButton.Name = (string)global::App.Text.StringDecoder.DecodeAt70460Len42();
            this.newButton.Size = new System.Drawing.Size(67, 36);
            this.newButton.Text = "&New";
            this.newButton.Click += new System.EventHandler(this.OnNewClick);
            //
            // separator1
            //
            this.separator1.Name = (string)global::App.Text.StringDecoder.DecodeText076();
            this.separator1.Size = new System.Drawing.Size(6, 39);
            //
            // configureButton
            //
            this.configureButton.Image = global::DeviceListResources.ImageResources.Bitmap042;
            this.configureButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.configureButton.Name = (string)global::App.Text.StringDecoder.DecodeConfigureName();
            this.configureButton.Size = new System.Drawing.Size(96, 36);
            this.configureButton.Text = "&Configure ...";
            this.configureButton.Click += new System.EventHandler(this.OnConfigureClick);
            //
            // deleteButton
            //
            this.deleteButton.Image = global::DeviceListResources.ImageResources.Bitmap044;
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = (string)global::App.Text.StringDecoder.DecodeText074();
            this.deleteButton.Size = new System.Drawing.Size(76, 36);
            this.deleteButton.Text = "&Delete";
            this.deleteButton.Click += new System.EventHandler(this.OnDeleteClick);
            //
            // clearButton
            //
            this.clearButton.Image = global::DeviceListResources.ImageResources.Bitmap040;
            this.clearButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearButton.Name = (string)global::App.Text.StringDecoder.DecodeAt8768Len54();
            this.clearButton.Size = new System.Drawing.Size(70, 36);
            this.clearButton.Text = "&Clear";
            this.clearButton.Click += new System.EventHandler(this.OnClearClick);
            //
            // separator2
            //
            this.separator2.Name = (string)global::App.Text.StringDecoder.DecodeText079();
            this.separator2.Size = new System.Drawing.Size(6, 39);
            //
            // displayValueComboBox
            //
            this.displayValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.displayValueComboBox.Name = (string)global::App.Text.StringDecoder.DecodeAt69004Len58();
            this.displayValueComboBox.Size = new System.Drawing.Size(140, 39);
            this.displayValueComboBox.ToolTipText = "Display value";
            this.displayValueComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDisplayValueChanged);
            //
            // DataMapEditor
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer);
            this.Name = (string)global::App.Text.StringDecoder.DecodeAt71324Len16();
            this.Size = new System.Drawing.Size(622, 363);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton newButton;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripButton configureButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.ToolStripButton clearButton;
        private System.Windows.Forms.ToolStripSeparator separator2;
        private System.Windows.Forms.ToolStripComboBox displayValueComboBox;
    }
}
