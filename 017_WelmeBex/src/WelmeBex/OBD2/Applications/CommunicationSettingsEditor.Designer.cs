namespace WelmeBex.OBD2.Applications
{
    partial class CommunicationSettingsEditor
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationSettingsEditor));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.initializationTab = new System.Windows.Forms.TabPage();
            this.initializationLayout = new System.Windows.Forms.TableLayoutPanel();
            this.initializationText = new System.Windows.Forms.TextBox();
            this.initializationLabel = new System.Windows.Forms.Label();
            this.blacklistTab = new System.Windows.Forms.TabPage();
            this.blacklistLayout = new System.Windows.Forms.TableLayoutPanel();
            this.blacklist = new System.Windows.Forms.TextBox();
            this.blacklistLabel = new System.Windows.Forms.Label();
            this.disableUnsupportedCommands = new System.Windows.Forms.CheckBox();
            this.headersTab = new System.Windows.Forms.TabPage();
            this.headersGroupBox = new System.Windows.Forms.GroupBox();
            this.headersFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.freezeHeaders = new System.Windows.Forms.CheckBox();
            this.freezeHeadersLabel = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.initializationTab.SuspendLayout();
            this.initializationLayout.SuspendLayout();
            this.blacklistTab.SuspendLayout();
            this.blacklistLayout.SuspendLayout();
            this.headersTab.SuspendLayout();
            this.headersGroupBox.SuspendLayout();
            this.headersFlowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.initializationTab);
            this.tabControl.Controls.Add(this.blacklistTab);
            this.tabControl.Controls.Add(this.headersTab);
            resources.ApplyResources(this.tabControl, "dds");
            this.tabControl.Name = "dds";
            this.tabControl.SelectedIndex = 0;
            // 
            // initializationTab
            // 
            this.initializationTab.Controls.Add(this.initializationLayout);
            resources.ApplyResources(this.initializationTab, "ddt");
            this.initializationTab.Name = "ddt";
            this.initializationTab.UseVisualStyleBackColor = true;
            // 
            // initializationLayout
            // 
            resources.ApplyResources(this.initializationLayout, "ddv");
            this.initializationLayout.Controls.Add(this.initializationText, 0, 1);
            this.initializationLayout.Controls.Add(this.initializationLabel, 0, 0);
            this.initializationLayout.Name = "ddv";
            // 
            // initializationText
            // 
            resources.ApplyResources(this.initializationText, "ddw");
            this.initializationText.Name = "ddw";
            // 
            // initializationLabel
            // 
            resources.ApplyResources(this.initializationLabel, "ddx");
            this.initializationLabel.Name = "ddx";
            // 
            // blacklistTab
            // 
            this.blacklistTab.Controls.Add(this.blacklistLayout);
            resources.ApplyResources(this.blacklistTab, "ddu");
            this.blacklistTab.Name = "ddu";
            this.blacklistTab.UseVisualStyleBackColor = true;
            // 
            // blacklistLayout
            // 
            resources.ApplyResources(this.blacklistLayout, "ddy");
            this.blacklistLayout.Controls.Add(this.blacklist, 0, 2);
            this.blacklistLayout.Controls.Add(this.blacklistLabel, 0, 1);
            this.blacklistLayout.Controls.Add(this.disableUnsupportedCommands, 0, 0);
            this.blacklistLayout.Name = "ddy";
            // 
            // blacklist
            // 
            resources.ApplyResources(this.blacklist, "deb");
            this.blacklist.Name = "deb";
            // 
            // blacklistLabel
            // 
            resources.ApplyResources(this.blacklistLabel, "dea");
            this.blacklistLabel.Name = "dea";
            // 
            // disableUnsupportedCommands
            // 
            resources.ApplyResources(this.disableUnsupportedCommands, "ddz");
            this.disableUnsupportedCommands.Name = "ddz";
            this.disableUnsupportedCommands.UseVisualStyleBackColor = true;
            // 
            // headersTab
            // 
            this.headersTab.Controls.Add(this.headersGroupBox);
            resources.ApplyResources(this.headersTab, "dec");
            this.headersTab.Name = "dec";
            this.headersTab.UseVisualStyleBackColor = true;
            // 
            // headersGroupBox
            // 
            this.headersGroupBox.Controls.Add(this.headersFlowPanel);
            resources.ApplyResources(this.headersGroupBox, "def");
            this.headersGroupBox.Name = "def";
            this.headersGroupBox.TabStop = false;
            // 
            // headersFlowPanel
            // 
            this.headersFlowPanel.Controls.Add(this.freezeHeaders);
            this.headersFlowPanel.Controls.Add(this.freezeHeadersLabel);
            resources.ApplyResources(this.headersFlowPanel, "ded");
            this.headersFlowPanel.Name = "ded";
            // 
            // freezeHeaders
            // 
            resources.ApplyResources(this.freezeHeaders, "dee");
            this.freezeHeaders.Name = "dee";
            this.freezeHeaders.UseVisualStyleBackColor = true;
            // 
            // freezeHeadersLabel
            // 
            resources.ApplyResources(this.freezeHeadersLabel, "deg");
            this.headersFlowPanel.SetFlowBreak(this.freezeHeadersLabel, true);
            this.freezeHeadersLabel.Name = "deg";
            // 
            // CommunicationSettingsEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "CommunicationSettingsEditor";
            this.tabControl.ResumeLayout(false);
            this.initializationTab.ResumeLayout(false);
            this.initializationLayout.ResumeLayout(false);
            this.initializationLayout.PerformLayout();
            this.blacklistTab.ResumeLayout(false);
            this.blacklistLayout.ResumeLayout(false);
            this.blacklistLayout.PerformLayout();
            this.headersTab.ResumeLayout(false);
            this.headersGroupBox.ResumeLayout(false);
            this.headersFlowPanel.ResumeLayout(false);
            this.headersFlowPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage initializationTab;
        private System.Windows.Forms.TabPage blacklistTab;
        private System.Windows.Forms.TableLayoutPanel initializationLayout;
        private System.Windows.Forms.TextBox initializationText;
        private System.Windows.Forms.Label initializationLabel;
        private System.Windows.Forms.TableLayoutPanel blacklistLayout;
        private System.Windows.Forms.CheckBox disableUnsupportedCommands;
        private System.Windows.Forms.Label blacklistLabel;
        private System.Windows.Forms.TextBox blacklist;
        private System.Windows.Forms.TabPage headersTab;
        private System.Windows.Forms.FlowLayoutPanel headersFlowPanel;
        private System.Windows.Forms.CheckBox freezeHeaders;
        private System.Windows.Forms.GroupBox headersGroupBox;
        private System.Windows.Forms.Label freezeHeadersLabel;
    }
}
