namespace WelmeBex.OBD2.Applications
{
    public partial class UserDefinedPIDList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel m_MainLayout;
        private System.Windows.Forms.TableLayoutPanel m_FilterLayout;
        private System.Windows.Forms.Label m_PidTypeLabel;
        private System.Windows.Forms.ComboBox m_PidTypeCombo;
        private System.Windows.Forms.Label m_CategoryLabel;
        private System.Windows.Forms.ComboBox m_CategoryCombo;
        private System.Windows.Forms.ListView m_UserPidItems;
        private System.Windows.Forms.ColumnHeader m_NameColumn;
        private System.Windows.Forms.ColumnHeader m_CategoryColumn;
        private System.Windows.Forms.ColumnHeader m_TypeColumn;
        private System.Windows.Forms.Label m_ManufacturerLabel;
        private System.Windows.Forms.ComboBox m_ManufacturerCombo;
        private System.Windows.Forms.ColumnHeader m_ManufacturerColumn;

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefinedPIDList));
            this.m_MainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.m_FilterLayout = new System.Windows.Forms.TableLayoutPanel();
            this.m_PidTypeLabel = new System.Windows.Forms.Label();
            this.m_PidTypeCombo = new System.Windows.Forms.ComboBox();
            this.m_CategoryLabel = new System.Windows.Forms.Label();
            this.m_CategoryCombo = new System.Windows.Forms.ComboBox();
            this.m_ManufacturerLabel = new System.Windows.Forms.Label();
            this.m_ManufacturerCombo = new System.Windows.Forms.ComboBox();
            this.m_UserPidItems = new System.Windows.Forms.ListView();
            this.m_NameColumn = new System.Windows.Forms.ColumnHeader();
            this.m_TypeColumn = new System.Windows.Forms.ColumnHeader();
            this.m_CategoryColumn = new System.Windows.Forms.ColumnHeader();
            this.m_ManufacturerColumn = new System.Windows.Forms.ColumnHeader();
            this.m_MainLayout.SuspendLayout();
            this.m_FilterLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_MainLayout
            // 
            resources.ApplyResources(this.m_MainLayout, "m_MainLayout");
            this.m_MainLayout.Controls.Add(this.m_FilterLayout, 0, 0);
            this.m_MainLayout.Controls.Add(this.m_UserPidItems, 0, 1);
            this.m_MainLayout.Name = "m_MainLayout";
            // 
            // m_FilterLayout
            // 
            resources.ApplyResources(this.m_FilterLayout, "m_FilterLayout");
            this.m_FilterLayout.Controls.Add(this.m_PidTypeLabel, 0, 0);
            this.m_FilterLayout.Controls.Add(this.m_PidTypeCombo, 1, 0);
            this.m_FilterLayout.Controls.Add(this.m_CategoryLabel, 2, 0);
            this.m_FilterLayout.Controls.Add(this.m_CategoryCombo, 3, 0);
            this.m_FilterLayout.Controls.Add(this.m_ManufacturerLabel, 4, 0);
            this.m_FilterLayout.Controls.Add(this.m_ManufacturerCombo, 5, 0);
            this.m_FilterLayout.Name = "m_FilterLayout";
            // 
            // m_PidTypeLabel
            // 
            resources.ApplyResources(this.m_PidTypeLabel, "m_PidTypeLabel");
            this.m_PidTypeLabel.Name = "m_PidTypeLabel";
            // 
            // m_PidTypeCombo
            // 
            resources.ApplyResources(this.m_PidTypeCombo, "m_PidTypeCombo");
            this.m_PidTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_PidTypeCombo.FormattingEnabled = true;
            this.m_PidTypeCombo.Name = "m_PidTypeCombo";
            // 
            // m_CategoryLabel
            // 
            resources.ApplyResources(this.m_CategoryLabel, "m_CategoryLabel");
            this.m_CategoryLabel.Name = "m_CategoryLabel";
            // 
            // m_CategoryCombo
            // 
            resources.ApplyResources(this.m_CategoryCombo, "m_CategoryCombo");
            this.m_CategoryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_CategoryCombo.FormattingEnabled = true;
            this.m_CategoryCombo.Name = "m_CategoryCombo";
            // 
            // m_ManufacturerLabel
            // 
            resources.ApplyResources(this.m_ManufacturerLabel, "m_ManufacturerLabel");
            this.m_ManufacturerLabel.Name = "m_ManufacturerLabel";
            // 
            // m_ManufacturerCombo
            // 
            resources.ApplyResources(this.m_ManufacturerCombo, "m_ManufacturerCombo");
            this.m_ManufacturerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ManufacturerCombo.FormattingEnabled = true;
            this.m_ManufacturerCombo.Name = "m_ManufacturerCombo";
            // 
            // m_UserPidItems
            // 
            this.m_UserPidItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_NameColumn,
            this.m_TypeColumn,
            this.m_CategoryColumn,
            this.m_ManufacturerColumn});
            resources.ApplyResources(this.m_UserPidItems, "m_UserPidItems");
            this.m_UserPidItems.FullRowSelect = true;
            this.m_UserPidItems.GridLines = true;
            this.m_UserPidItems.HideSelection = false;
            this.m_UserPidItems.MultiSelect = false;
            this.m_UserPidItems.Name = "m_UserPidItems";
            this.m_UserPidItems.UseCompatibleStateImageBehavior = false;
            this.m_UserPidItems.View = System.Windows.Forms.View.Details;
            // 
            // m_NameColumn
            // 
            resources.ApplyResources(this.m_NameColumn, "m_NameColumn");
            // 
            // m_TypeColumn
            // 
            resources.ApplyResources(this.m_TypeColumn, "m_TypeColumn");
            // 
            // m_CategoryColumn
            // 
            resources.ApplyResources(this.m_CategoryColumn, "m_CategoryColumn");
            // 
            // m_ManufacturerColumn
            // 
            resources.ApplyResources(this.m_ManufacturerColumn, "m_ManufacturerColumn");
            // 
            // UserDefinedPIDList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_MainLayout);
            this.Name = "UserDefinedPIDList";
            this.m_MainLayout.ResumeLayout(false);
            this.m_FilterLayout.ResumeLayout(false);
            this.m_FilterLayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
