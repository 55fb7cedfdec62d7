namespace WelmeBex.OBD2.Applications.Logs
{
    partial class LoggableItemSelector
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggableItemSelector));
            this._listboxTab = new System.Windows.Forms.TabControl();
            this._numericTab = new System.Windows.Forms.TabPage();
            this._numericList = new WelmeBex.Controls.Common.SearchableListBox();
            this._allTab = new System.Windows.Forms.TabPage();
            this._allList = new WelmeBex.Controls.Common.SearchableListBox();
            this._userPIDTab = new System.Windows.Forms.TabPage();
            this._userPIDList = new UserDefinedPIDList();
            this._pidSelectorTab = new System.Windows.Forms.TabPage();
            this._pidSelectorList = new WelmeBex.Controls.Common.SearchableListBox();
            this._listboxTab.SuspendLayout();
            this._numericTab.SuspendLayout();
            this._allTab.SuspendLayout();
            this._userPIDTab.SuspendLayout();
            this._pidSelectorTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // _listboxTab
            // 
            this._listboxTab.Controls.Add(this._numericTab);
            this._listboxTab.Controls.Add(this._allTab);
            this._listboxTab.Controls.Add(this._userPIDTab);
            this._listboxTab.Controls.Add(this._pidSelectorTab);
            resources.ApplyResources(this._listboxTab, "_listboxTab");
            this._listboxTab.Name = "_listboxTab";
            this._listboxTab.SelectedIndex = 0;
            // 
            // _numericTab
            // 
            this._numericTab.Controls.Add(this._numericList);
            resources.ApplyResources(this._numericTab, "_numericTab");
            this._numericTab.Name = "_numericTab";
            this._numericTab.UseVisualStyleBackColor = true;
            // 
            // _numericList
            // 
            resources.ApplyResources(this._numericList, "_numericList");
            this._numericList.Name = "_numericList";
            this._numericList.SearchBoxVisible = false;
            // 
            // _allTab
            // 
            this._allTab.Controls.Add(this._allList);
            resources.ApplyResources(this._allTab, "_allTab");
            this._allTab.Name = "_allTab";
            this._allTab.UseVisualStyleBackColor = true;
            // 
            // _allList
            // 
            resources.ApplyResources(this._allList, "_allList");
            this._allList.Name = "_allList";
            this._allList.SearchBoxVisible = false;
            // 
            // _userPIDTab
            // 
            this._userPIDTab.Controls.Add(this._userPIDList);
            resources.ApplyResources(this._userPIDTab, "_userPIDTab");
            this._userPIDTab.Name = "_userPIDTab";
            this._userPIDTab.UseVisualStyleBackColor = true;
            // 
            // _userPIDList
            // 
            resources.ApplyResources(this._userPIDList, "_userPIDList");
            this._userPIDList.Name = "_userPIDList";
            // 
            // _pidSelectorTab
            // 
            this._pidSelectorTab.Controls.Add(this._pidSelectorList);
            resources.ApplyResources(this._pidSelectorTab, "_pidSelectorTab");
            this._pidSelectorTab.Name = "_pidSelectorTab";
            this._pidSelectorTab.UseVisualStyleBackColor = true;
            // 
            // _pidSelectorList
            // 
            resources.ApplyResources(this._pidSelectorList, "_pidSelectorList");
            this._pidSelectorList.Name = "_pidSelectorList";
            this._pidSelectorList.SearchBoxVisible = false;
            // 
            // LoggableItemSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._listboxTab);
            this.Name = "LoggableItemSelector";
            this._listboxTab.ResumeLayout(false);
            this._numericTab.ResumeLayout(false);
            this._allTab.ResumeLayout(false);
            this._userPIDTab.ResumeLayout(false);
            this._pidSelectorTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl _listboxTab;
        private System.Windows.Forms.TabPage _numericTab;
        private WelmeBex.Controls.Common.SearchableListBox _numericList;
        private System.Windows.Forms.TabPage _allTab;
        private WelmeBex.Controls.Common.SearchableListBox _allList;
        private System.Windows.Forms.TabPage _userPIDTab;
        private System.Windows.Forms.TabPage _pidSelectorTab;
        private WelmeBex.Controls.Common.SearchableListBox _pidSelectorList;
        private UserDefinedPIDList _userPIDList;
    }
}
