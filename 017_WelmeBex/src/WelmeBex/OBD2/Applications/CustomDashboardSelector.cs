/*
 * Fills a single-select grid with every dashboard file through a binding source, and preselects
 * the row whose full path matches the custom dashboard path in the preferences. A double-click
 * confirms the choice by walking up the parent controls to the hosting form and setting its
 * DialogResult to OK. The caller then reads the choice with GetSelectedDashFileInfo, which returns
 * the bound item of the first selected row, or null. The title and icon come from resources for
 * whatever host shows the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeBex.PIDPlugin;
using WelmeBex.Utilities;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
   using WelmeBex.OBD2.Applications.Properties;
   public class CustomDashboardSelector : UserControl, IHasDisplayOptions
   {
      /// <summary>
      /// Supplies the preferences used for preselection and the status display used for errors.
      /// </summary>
      private IContext _context;
      private System.ComponentModel.IContainer components;
      private DataGridView dataGridViewPlugins;
      private BindingSource bsDashFiles;
      private DataGridViewTextBoxColumn colFileName;

      public CustomDashboardSelector(IContext context)
      {
         // InitializeComponent must run before LoadPluginInfo, because that method fills
         // bsDashFiles and the grid that are created here.
         InitializeComponent();
         _context = context;
         LoadPluginInfo();
      }

      /// <summary>
      /// Loads a list of plugin info objects into the plugin list, and 
      /// selects the plugin specified in the preferences as default.
      /// </summary>
      private void LoadPluginInfo()
      {
         // Binding is suspended while items are added, so the grid is not refreshed for every
         // file; ResumeBinding then shows them all at once.
         bsDashFiles.SuspendBinding();

         int selectedIndex = -1;
         int i = 0;
         foreach( DashFileInfo fInfo in DashboardEditor.GetAllDashboardFiles( ))
         {
            bsDashFiles.Add( fInfo );

            // string.Equals is ordinal and case-sensitive, so a path that differs only in case
            // preselects nothing. If several files match, the last one wins; with files A, B and C
            // and only B matching, selectedIndex ends as 1.
            if( string.Equals( fInfo.FullName, _context.Preferences.General.DashboardSettings.CustomDashboardFilePath) )
            {
               selectedIndex = i;
            }
            ++i;
         }
         bsDashFiles.ResumeBinding();

         if( selectedIndex != -1 )
         {
            // The grid has no rows until it is shown and bound; it then starts on the binding
            // source's position, and with FullRowSelect that whole row is selected, which
            // GetSelectedDashFileInfo later returns.
            bsDashFiles.Position = selectedIndex;
         }
      }

      /// <summary>
      /// Walks the form tree to find the main form, and sets
      /// its DialogResult property.
      /// </summary>
      /// <param name="startControl">Form or control to start searching from.</param>
      /// <param name="result">Result to set the main form to.</param>
      private static void SetFormDialogResult( Control startControl, DialogResult result )
      {
         // The recursion stops at the nearest Form ancestor; if there is none, nothing is set.
         if( startControl is Form )
         {
            ( startControl as Form ).DialogResult = result;
         }
         else if( startControl.Parent != null )
         {
            SetFormDialogResult( startControl.Parent, result );
         }
      }

      /// <summary>
      /// Displays an exception to the user.
      /// </summary>
      /// <param name="ex">Error to display.</param>
      private void DisplayError( Exception ex )
      {
         _context.StatusDisplay.DisplayError( ex);
      }

      /// <summary>
      /// Returns the DashboardFileInfo that was selected for the
      /// current Custom dashboard. Returns null if none found.
      /// </summary>
      /// <returns>Custom dashboard file selected by the user.</returns>
      public DashFileInfo GetSelectedDashFileInfo()
      {
         // MultiSelect is off, so at most one row can be selected.
         return dataGridViewPlugins.SelectedRows != null && dataGridViewPlugins.SelectedRows.Count > 0 ? 
            dataGridViewPlugins.SelectedRows[0].DataBoundItem as DashFileInfo : null;
      }

      #region IHasDisplayOptions Members

      public string TitleText
      {
         get { return Resources.DashboardSelectorCaption; }
      }

      public System.Drawing.Icon Icon
      {
         get { return Resources.DashboardSelector; }
      }

      #endregion

      private void pluginSelected(object sender, DataGridViewCellEventArgs e)
      {
         try
         {
            // Setting DialogResult on a form shown with ShowDialog closes that form.
            SetFormDialogResult( this, DialogResult.OK );
         }
         catch( Exception ex )
         {
             DisplayError( ex );
         }
      }

      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomDashboardSelector));
         this.dataGridViewPlugins = new System.Windows.Forms.DataGridView();
         this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.bsDashFiles = new System.Windows.Forms.BindingSource(this.components);
         ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlugins)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bsDashFiles)).BeginInit();
         this.SuspendLayout();
         // 
         // dataGridViewPlugins
         // 
         this.dataGridViewPlugins.AutoGenerateColumns = false;
         this.dataGridViewPlugins.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
         this.dataGridViewPlugins.BackgroundColor = System.Drawing.Color.WhiteSmoke;
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.dataGridViewPlugins.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
         resources.ApplyResources(this.dataGridViewPlugins, "dataGridViewPlugins");
         this.dataGridViewPlugins.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFileName});
         this.dataGridViewPlugins.DataSource = this.bsDashFiles;
         this.dataGridViewPlugins.MultiSelect = false;
         this.dataGridViewPlugins.Name = "dataGridViewPlugins";
         this.dataGridViewPlugins.ReadOnly = true;
         this.dataGridViewPlugins.RowHeadersVisible = false;
         this.dataGridViewPlugins.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
         this.dataGridViewPlugins.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         this.dataGridViewPlugins.RowTemplate.Height = 40;
         this.dataGridViewPlugins.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.dataGridViewPlugins.ShowEditingIcon = false;
         this.dataGridViewPlugins.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.pluginSelected);
         // 
         // colFileName
         // 
         this.colFileName.DataPropertyName = "Name";
         resources.ApplyResources(this.colFileName, "colFileName");
         this.colFileName.Name = "colFileName";
         this.colFileName.ReadOnly = true;
         // 
         // bsDashFiles
         // 
         this.bsDashFiles.DataSource = typeof(DashFileInfo);
         // 
         // CustomDashboardSelector
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.dataGridViewPlugins);
         this.Name = "CustomDashboardSelector";
         ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlugins)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bsDashFiles)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion
   }

}
