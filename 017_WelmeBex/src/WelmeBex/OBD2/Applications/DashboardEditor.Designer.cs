namespace WelmeBex.OBD2.Applications
{
    partial class DashboardEditor
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button downItemButton;
        private System.Windows.Forms.Button rightItemButton;
        private System.Windows.Forms.Button leftItemButton;
        private System.Windows.Forms.Button upItemButton;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button biggerItemButton;
        private System.Windows.Forms.Button smallerItemButton;
        private System.Windows.Forms.Button moveItemButton;
        private System.Windows.Forms.ToolStripMenuItem bringToFrontToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToBackToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem addItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem imageSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoScaleToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton addItemToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem maintainAspectRatioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloneToolStripMenuItem;

        #region Component Designer generated code

        /// <summary> 
        /// 設計工具所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DashboardEditor));
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addItemToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.biggerItemButton = new System.Windows.Forms.Button();
            this.downItemButton = new System.Windows.Forms.Button();
            this.smallerItemButton = new System.Windows.Forms.Button();
            this.rightItemButton = new System.Windows.Forms.Button();
            this.moveItemButton = new System.Windows.Forms.Button();
            this.leftItemButton = new System.Windows.Forms.Button();
            this.upItemButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.maintainAspectRatioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bringToFrontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToBackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.imageSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            resources.ApplyResources(this.propertyGrid1, "propertyGrid1");
            this.propertyGrid1.Name = "propertyGrid1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator2,
            this.addItemToolStripButton});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.New16x16;
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Click += new System.EventHandler(this.NewDash);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Open16x16;
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Click += new System.EventHandler(this.OpenDash);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Save16x16;
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.SaveClick);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // addItemToolStripButton
            // 
            resources.ApplyResources(this.addItemToolStripButton, "addItemToolStripButton");
            this.addItemToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Add16x16;
            this.addItemToolStripButton.Name = "addItemToolStripButton";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.propertyGrid1);
            // 
            // treeView1
            // 
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.Name = "treeView1";
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.DotNodeMouseClick);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.upItemButton, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.downItemButton, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.leftItemButton, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.rightItemButton, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.moveItemButton, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // biggerItemButton
            // 
            resources.ApplyResources(this.biggerItemButton, "biggerItemButton");
            this.biggerItemButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.UpGreen32x32;
            this.biggerItemButton.Name = "biggerItemButton";
            this.biggerItemButton.UseVisualStyleBackColor = true;
            this.biggerItemButton.Click += new System.EventHandler(this.BiggerClicked);
            // 
            // downItemButton
            // 
            resources.ApplyResources(this.downItemButton, "downItemButton");
            this.downItemButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.DownGreen32x32;
            this.downItemButton.Name = "downItemButton";
            this.downItemButton.UseVisualStyleBackColor = true;
            this.downItemButton.Click += new System.EventHandler(this.DownClicked);
            // 
            // smallerItemButton
            // 
            resources.ApplyResources(this.smallerItemButton, "smallerItemButton");
            this.smallerItemButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.DownGreen32x32;
            this.smallerItemButton.Name = "smallerItemButton";
            this.smallerItemButton.UseVisualStyleBackColor = true;
            this.smallerItemButton.Click += new System.EventHandler(this.SmallerClicked);
            // 
            // rightItemButton
            // 
            resources.ApplyResources(this.rightItemButton, "rightItemButton");
            this.rightItemButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.RightGreen32x32;
            this.rightItemButton.Name = "rightItemButton";
            this.rightItemButton.UseVisualStyleBackColor = true;
            this.rightItemButton.Click += new System.EventHandler(this.RightClicked);
            // 
            // moveItemButton
            // 
            resources.ApplyResources(this.moveItemButton, "moveItemButton");
            this.moveItemButton.Name = "moveItemButton";
            this.moveItemButton.UseVisualStyleBackColor = true;
            this.moveItemButton.Click += new System.EventHandler(this.ToggleState);
            // 
            // leftItemButton
            // 
            resources.ApplyResources(this.leftItemButton, "leftItemButton");
            this.leftItemButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.LeftGreen32x32;
            this.leftItemButton.Name = "leftItemButton";
            this.leftItemButton.UseVisualStyleBackColor = true;
            this.leftItemButton.Click += new System.EventHandler(this.LeftClicked);
            // 
            // upItemButton
            // 
            resources.ApplyResources(this.upItemButton, "upItemButton");
            this.upItemButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.UpGreen32x32;
            this.upItemButton.Name = "upItemButton";
            this.upItemButton.UseVisualStyleBackColor = true;
            this.upItemButton.Click += new System.EventHandler(this.UpClicked);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.biggerItemButton, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.smallerItemButton, 2, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // maintainAspectRatioToolStripMenuItem
            // 
            this.maintainAspectRatioToolStripMenuItem.CheckOnClick = true;
            this.maintainAspectRatioToolStripMenuItem.Name = "maintainAspectRatioToolStripMenuItem";
            resources.ApplyResources(this.maintainAspectRatioToolStripMenuItem, "maintainAspectRatioToolStripMenuItem");
            this.maintainAspectRatioToolStripMenuItem.Click += new System.EventHandler(this.AspectRatioCheckedChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.bringToFrontToolStripMenuItem,
            this.sendToBackToolStripMenuItem,
            this.cloneToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteClicked);
            // 
            // bringToFrontToolStripMenuItem
            // 
            this.bringToFrontToolStripMenuItem.Name = "bringToFrontToolStripMenuItem";
            resources.ApplyResources(this.bringToFrontToolStripMenuItem, "bringToFrontToolStripMenuItem");
            this.bringToFrontToolStripMenuItem.Click += new System.EventHandler(this.BringToFrontClicked);
            // 
            // sendToBackToolStripMenuItem
            // 
            this.sendToBackToolStripMenuItem.Name = "sendToBackToolStripMenuItem";
            resources.ApplyResources(this.sendToBackToolStripMenuItem, "sendToBackToolStripMenuItem");
            this.sendToBackToolStripMenuItem.Click += new System.EventHandler(this.SendToBackClicked);
            // 
            // cloneToolStripMenuItem
            // 
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            resources.ApplyResources(this.cloneToolStripMenuItem, "cloneToolStripMenuItem");
            this.cloneToolStripMenuItem.Click += new System.EventHandler(this.CloneClicked);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addItemToolStripMenuItem,
            this.toolStripSeparator1,
            this.imageSetupToolStripMenuItem,
            this.autoScaleToolStripMenuItem,
            this.maintainAspectRatioToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            // 
            // addItemToolStripMenuItem
            // 
            this.addItemToolStripMenuItem.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Add16x16;
            this.addItemToolStripMenuItem.Name = "addItemToolStripMenuItem";
            resources.ApplyResources(this.addItemToolStripMenuItem, "addItemToolStripMenuItem");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // imageSetupToolStripMenuItem
            // 
            this.imageSetupToolStripMenuItem.Name = "imageSetupToolStripMenuItem";
            resources.ApplyResources(this.imageSetupToolStripMenuItem, "imageSetupToolStripMenuItem");
            this.imageSetupToolStripMenuItem.Click += new System.EventHandler(this.ImageSetupClick);
            // 
            // autoScaleToolStripMenuItem
            // 
            this.autoScaleToolStripMenuItem.CheckOnClick = true;
            this.autoScaleToolStripMenuItem.Name = "autoScaleToolStripMenuItem";
            resources.ApplyResources(this.autoScaleToolStripMenuItem, "autoScaleToolStripMenuItem");
            this.autoScaleToolStripMenuItem.CheckedChanged += new System.EventHandler(this.AutoScaleCheckedChanged);
            // 
            // DashboardEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DashboardEditor";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
