namespace WelmeBex.OBD2.Applications.Logs
{
  partial class DataMaps
  {
    /// <summary>Required designer variable.</summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>Clean up any resources being used.</summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMaps));
      this._contentStrip = new System.Windows.Forms.ToolStripContainer();
      this._tabControl = new System.Windows.Forms.TabControl();
      this._toolStrip = new System.Windows.Forms.ToolStrip();
      this._addConfigurationToolStripButton = new System.Windows.Forms.ToolStripButton();
      this._toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this._editConfigurationToolStripButton = new System.Windows.Forms.ToolStripButton();
      this._deleteConfigurationToolStripButton = new System.Windows.Forms.ToolStripButton();
      this._clearConfigurationToolStripButton = new System.Windows.Forms.ToolStripButton();
      this._toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this._statisticalValueComboBox = new System.Windows.Forms.ToolStripComboBox();
      this._contentStrip.ContentPanel.SuspendLayout();
      this._contentStrip.TopToolStripPanel.SuspendLayout();
      this._contentStrip.SuspendLayout();
      this._toolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // _contentStrip
      // 
      // 
      // _contentStrip.ContentPanel
      // 
      this._contentStrip.ContentPanel.Controls.Add(this._tabControl);
      resources.ApplyResources(this._contentStrip.ContentPanel, "_contentStrip.ContentPanel");
      resources.ApplyResources(this._contentStrip, "_contentStrip");
      this._contentStrip.Name = "_contentStrip";
      // 
      // _contentStrip.TopToolStripPanel
      // 
      this._contentStrip.TopToolStripPanel.Controls.Add(this._toolStrip);
      // 
      // _tabControl
      // 
      resources.ApplyResources(this._tabControl, "_tabControl");
      this._tabControl.Multiline = true;
      this._tabControl.Name = "_tabControl";
      this._tabControl.SelectedIndex = 0;
      this._tabControl.SelectedIndexChanged += new System.EventHandler(this.HandleTabControlSelectedIndexChanged);
      // 
      // _toolStrip
      // 
      resources.ApplyResources(this._toolStrip, "_toolStrip");
      this._toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
      this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._addConfigurationToolStripButton,
            this._toolStripSeparator1,
            this._editConfigurationToolStripButton,
            this._deleteConfigurationToolStripButton,
            this._clearConfigurationToolStripButton,
            this._toolStripSeparator2,
            this._statisticalValueComboBox});
      this._toolStrip.Name = "_toolStrip";
      this._toolStrip.Stretch = true;
      // 
      // _addConfigurationToolStripButton
      // 
      this._addConfigurationToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.New32x32;
      resources.ApplyResources(this._addConfigurationToolStripButton, "_addConfigurationToolStripButton");
      this._addConfigurationToolStripButton.Name = "_addConfigurationToolStripButton";
      this._addConfigurationToolStripButton.Click += new System.EventHandler(this.HandleAddConfigurationToolStripButtonClick);
      // 
      // _toolStripSeparator1
      // 
      this._toolStripSeparator1.Name = "_toolStripSeparator1";
      resources.ApplyResources(this._toolStripSeparator1, "_toolStripSeparator1");
      // 
      // _editConfigurationToolStripButton
      // 
      this._editConfigurationToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.DataMapConfiguration32x32;
      resources.ApplyResources(this._editConfigurationToolStripButton, "_editConfigurationToolStripButton");
      this._editConfigurationToolStripButton.Name = "_editConfigurationToolStripButton";
      this._editConfigurationToolStripButton.Click += new System.EventHandler(this.HandleEditConfigurationToolStripButtonClick);
      // 
      // _deleteConfigurationToolStripButton
      // 
      this._deleteConfigurationToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.DataMapDelete32x32;
      resources.ApplyResources(this._deleteConfigurationToolStripButton, "_deleteConfigurationToolStripButton");
      this._deleteConfigurationToolStripButton.Name = "_deleteConfigurationToolStripButton";
      this._deleteConfigurationToolStripButton.Click += new System.EventHandler(this.HandleDeleteConfigurationToolStripButtonClick);
      // 
      // _clearConfigurationToolStripButton
      // 
      this._clearConfigurationToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.DataMapClear32x32;
      resources.ApplyResources(this._clearConfigurationToolStripButton, "_clearConfigurationToolStripButton");
      this._clearConfigurationToolStripButton.Name = "_clearConfigurationToolStripButton";
      this._clearConfigurationToolStripButton.Click += new System.EventHandler(this.HandleClearConfigurationToolStripButtonClick);
      // 
      // _toolStripSeparator2
      // 
      this._toolStripSeparator2.Name = "_toolStripSeparator2";
      resources.ApplyResources(this._toolStripSeparator2, "_toolStripSeparator2");
      // 
      // _statisticalValueComboBox
      // 
      this._statisticalValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._statisticalValueComboBox.Name = "_statisticalValueComboBox";
      resources.ApplyResources(this._statisticalValueComboBox, "_statisticalValueComboBox");
      this._statisticalValueComboBox.SelectedIndexChanged += new System.EventHandler(this.HandleStatisticalValueComboBoxSelectedIndexChanged);
      // 
      // DataMaps
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._contentStrip);
      this.Name = "DataMaps";
      this._contentStrip.ContentPanel.ResumeLayout(false);
      this._contentStrip.TopToolStripPanel.ResumeLayout(false);
      this._contentStrip.TopToolStripPanel.PerformLayout();
      this._contentStrip.ResumeLayout(false);
      this._contentStrip.PerformLayout();
      this._toolStrip.ResumeLayout(false);
      this._toolStrip.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.ToolStripContainer _contentStrip;
    private System.Windows.Forms.ToolStrip _toolStrip;
    private System.Windows.Forms.ToolStripButton _editConfigurationToolStripButton;
    private System.Windows.Forms.TabControl _tabControl;
    private System.Windows.Forms.ToolStripButton _addConfigurationToolStripButton;
    private System.Windows.Forms.ToolStripSeparator _toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton _deleteConfigurationToolStripButton;
    private System.Windows.Forms.ToolStripButton _clearConfigurationToolStripButton;
    private System.Windows.Forms.ToolStripSeparator _toolStripSeparator2;
    private System.Windows.Forms.ToolStripComboBox _statisticalValueComboBox;
  }
}
