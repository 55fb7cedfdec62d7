/*
 * Builds, in its constructor, a docked tab control whose two pages each hold a single-cell table
 * layout filling the page. Icon and title come from resource classes, and exceptions go to the
 * stored context's status display.
 */
#region using statements
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Utilities;
using WelmeBex.Interfaces;
#endregion

namespace WelmeBex.OBD2.Applications.Plugin
{
    public class PluginPreferenceEditor : UserControl, IHasDisplayOptions
    {
        #region Fields
        private IContext m_context;
        private App.Options.PluginCollection m_plugins;
      
        private List<PluginRow> m_rows = new List<PluginRow>();
        private List<Type> m_types = new List<Type>();
      
        #endregion

        public PluginPreferenceEditor()
        {
            // Creates the child controls; the tab and layout fields stay null until this runs.
            InitializeComponent();
        }

        /// <summary>
        /// Fills the plugins tab with one row per plug-in found at start-up and the session logs tab
        /// with the messages of the plug-in files that failed to load. Called by the host before
        /// the editor is shown.
        /// </summary>
        public void Initialize(IContext context, App.Options.PluginCollection plugins)
        {
            m_context = context;
            m_plugins = plugins;
            try
            {
                m_primaryLayout.SuspendLayout();
                m_primaryLayout.Controls.Clear();
                m_primaryLayout.RowStyles.Clear();
                m_rows.Clear();
                List<App.Options.PluginDescriptor> descriptors = plugins != null ? plugins.Plugins : null;
                int count = descriptors != null ? descriptors.Count : 0;
                m_primaryLayout.RowCount = count + 1;
                m_primaryLayout.AutoScroll = true;
                for (int i = 0; i < count; i++)
                {
                    PluginRow row = new PluginRow(context, descriptors[i].Plugin);
                    row.Dock = DockStyle.Top;
                    m_rows.Add(row);
                    m_primaryLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    m_primaryLayout.Controls.Add(row, 0, i);
                }
                // The last row takes the spare height, so the plug-in rows stay at the top.
                m_primaryLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
                m_primaryLayout.ResumeLayout(true);

                TextBox log = new TextBox();
                log.Multiline = true;
                log.ReadOnly = true;
                log.ScrollBars = ScrollBars.Both;
                log.WordWrap = false;
                log.Dock = DockStyle.Fill;
                log.Lines = App.Options.PluginDescriptor.Errors.ToArray();
                m_secondaryLayout.Controls.Clear();
                m_secondaryLayout.Controls.Add(log, 0, 0);
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Copies each row's enable box to its plug-in; true when any plug-in changed.
        /// </summary>
        public bool ApplyChanges()
        {
            bool changed = false;
            foreach (PluginRow row in m_rows)
            {
                if (row.ApplyChanges())
                {
                    changed = true;
                }
            }
            return changed;
        }

        private void DisplayError( Exception e )
        {
            // Errors are shown by the host's status display, so m_context must be set before this
            // is called.
            m_context.StatusDisplay.DisplayError(e);
        }

        #region IHasDisplayOptions Members

        public System.Drawing.Icon Icon
        {
            get
            {
                return WelmeBex.OBD2.Applications.Properties.Resources.Plugin;
            }
        }

        public string TitleText
        {
            get
            {
                return WelmeBex.Resources.General.Strings.PluginManagerText;
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Contained components are released only on explicit disposal, not from the finalizer.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its designer size of 433 by 275 is the plugins tab's 439 by 281 less its 3-pixel padding
        /// on each side.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel m_primaryLayout;
        private System.Windows.Forms.TabControl m_tabControl;
        private System.Windows.Forms.TabPage m_pluginsTab;
        private System.Windows.Forms.TabPage m_loggingTab;
        private System.Windows.Forms.TableLayoutPanel m_secondaryLayout;

        #region InitializeComponent()

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_primaryLayout = new System.Windows.Forms.TableLayoutPanel();
            this.m_tabControl = new System.Windows.Forms.TabControl();
            this.m_pluginsTab = new System.Windows.Forms.TabPage();
            this.m_loggingTab = new System.Windows.Forms.TabPage();
            this.m_secondaryLayout = new System.Windows.Forms.TableLayoutPanel();
            this.m_tabControl.SuspendLayout();
            this.m_pluginsTab.SuspendLayout();
            this.m_loggingTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_primaryLayout
            // 
            this.m_primaryLayout.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.m_primaryLayout.ColumnCount = 1;
            this.m_primaryLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_primaryLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_primaryLayout.Location = new System.Drawing.Point(3, 3);
            this.m_primaryLayout.Margin = new System.Windows.Forms.Padding(2);
            this.m_primaryLayout.Name = "m_primaryLayout";
            this.m_primaryLayout.RowCount = 1;
            this.m_primaryLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_primaryLayout.Size = new System.Drawing.Size(433, 275);
            this.m_primaryLayout.TabIndex = 0;
            // 
            // m_tabControl
            // 
            this.m_tabControl.Controls.Add(this.m_pluginsTab);
            this.m_tabControl.Controls.Add(this.m_loggingTab);
            this.m_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl.Location = new System.Drawing.Point(0, 0);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new System.Drawing.Size(447, 307);
            this.m_tabControl.TabIndex = 1;
            // 
            // m_pluginsTab
            // 
            this.m_pluginsTab.Controls.Add(this.m_primaryLayout);
            this.m_pluginsTab.Location = new System.Drawing.Point(4, 22);
            this.m_pluginsTab.Name = "m_pluginsTab";
            this.m_pluginsTab.Padding = new System.Windows.Forms.Padding(3);
            this.m_pluginsTab.Size = new System.Drawing.Size(439, 281);
            this.m_pluginsTab.TabIndex = 0;
            this.m_pluginsTab.Text = "Plugins";
            this.m_pluginsTab.UseVisualStyleBackColor = true;
            // 
            // m_loggingTab
            // 
            this.m_loggingTab.Controls.Add(this.m_secondaryLayout);
            this.m_loggingTab.Location = new System.Drawing.Point(4, 22);
            this.m_loggingTab.Name = "m_loggingTab";
            this.m_loggingTab.Padding = new System.Windows.Forms.Padding(3);
            this.m_loggingTab.Size = new System.Drawing.Size(439, 281);
            this.m_loggingTab.TabIndex = 1;
            this.m_loggingTab.Text = "Session Logs";
            this.m_loggingTab.UseVisualStyleBackColor = true;
            // 
            // m_secondaryLayout
            // 
            this.m_secondaryLayout.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.m_secondaryLayout.ColumnCount = 1;
            this.m_secondaryLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_secondaryLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_secondaryLayout.Location = new System.Drawing.Point(3, 3);
            this.m_secondaryLayout.Name = "m_secondaryLayout";
            this.m_secondaryLayout.RowCount = 1;
            this.m_secondaryLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_secondaryLayout.Size = new System.Drawing.Size(433, 275);
            this.m_secondaryLayout.TabIndex = 0;
            // 
            // PluginPreferenceEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.m_tabControl );
            this.Margin = new System.Windows.Forms.Padding( 2 );
            this.Name = "PluginPreferenceEditor";
            this.Size = new System.Drawing.Size(447, 307);
            this.m_tabControl.ResumeLayout( false );
            this.m_pluginsTab.ResumeLayout( false );
            this.m_loggingTab.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        #endregion
        #endregion
    }
}
