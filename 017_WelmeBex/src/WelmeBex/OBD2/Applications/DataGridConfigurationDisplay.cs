/*
 * Lets the user edit one DataGridConfiguration, switching between a simple panel and an advanced
 * item list and importing or exporting the setup as a file. Initialize must run first: it stores
 * the context, sets up the mode box and hands the configuration to LoadConfiguration, which fills
 * the binding source and applies the saved mode. The add and remove handlers change the
 * configuration object and the binding source together, so both always list the same items. The
 * isUpdating flag lets code set the mode box without its change handler reacting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using WelmeBex.OBD2.Applications.Diagnostics;

using WelmeBex.Utilities;
using WelmeBex.Interfaces;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
	public class DataGridConfigurationDisplay : UserControl, IHasDisplayOptions
	{
		#region Fields (25)

		/// <summary>
		/// Null until Initialize runs, so the output-directory property and everything else that
		/// uses it depend on Initialize being called first.
		/// </summary>
		private IContext applicationContext;
		/// <summary>
		/// The configuration being edited, which is changed in place; importing a file replaces it.
		/// </summary>
		private DataGridConfiguration configuration;
		/// <summary>
		/// While true, modeComboBox_SelectedIndexChanged ignores changes, so code that sets
		/// SelectedIndex does not call SetConfigurationMode again.
		/// </summary>
		private bool isUpdating;
		private IContainer components;
		private ToolStripContainer toolStripContainer;
		private ToolStrip toolStrip;
		private TableLayoutPanel advancedLayoutPanel;
		private TableLayoutPanel buttonLayoutPanel;
		private Button addButton;
		private Button removeButton;
		private DataGridView itemsGridView;
		private BindingSource itemsBindingSource;
		private ToolStripButton importButton;
		private ToolStripButton exportButton;
		private ToolStripSeparator filterSeparator;
		private ToolStripDropDownButton filterDropDownButton;
		private ToolStripMenuItem showSupportedPIDsOnlyMenuItem;
		private WelmeBex.OBD2.Applications.Logs.LoggableItemSelector loggableItemSelector;
		private DataGridViewTextBoxColumn itemColumn;
		private DataGridViewCheckBoxColumn checkColumn;
		private ToolStripLabel modeLabel;
		private ToolStripComboBox modeComboBox;
		private ToolStripSeparator modeSeparator;
		private DataGridSimpleConfiguration simpleConfiguration;

		#endregion Fields

		#region Constructors (1)

		public DataGridConfigurationDisplay()
		{
			InitializeComponent();
		}

		#endregion Constructors

		#region Properties (1)

		/// <summary>
		/// Builds the path under the user's documents folder and creates the directory on every
		/// read, so the file dialogs always open in a folder that exists.
		/// </summary>
		private string DataGridUserConfigurationDirectory
		{
			get
			{
				string directory = Path.Combine(applicationContext.MyDocumentsPath, Properties.Resources.ApplicationUserConfigurationDirectoryName);
				directory = Path.Combine(directory, Properties.Resources.UserConfigurationDirectoryName);
				FileUtility.CreateDirectory(directory);
				return directory;
			}
		}

		#endregion Properties

		#region Methods (16)

		internal void Initialize(IContext context, DataGridConfiguration aSimpleConfigurationSettings)
		{
			// The mode box is set below before configuration exists; with the handler live,
			// SetConfigurationMode would dereference the still-null configuration field.
			isUpdating = true;
			try
			{
				applicationContext = context;

				// The filter button is changed only when the adapter is connected, and it is
				// enabled only if the adapter reports at least one supported PID.
				if (applicationContext.ScanTool.Connected)
				{
					UpdateFilterButton(applicationContext.ScanTool.GetSupportedPIDs());
				}

				loggableItemSelector.Initialize(context, false);
				loggableItemSelector.LoggableItemDoubleClicked += new EventHandler<Logs.LoggableItemEventArgs>(loggableItemSelector_LoggableItemAdded);

				modeComboBox.Items.Add(Properties.Resources.SimpleText);
				modeComboBox.Items.Add(Properties.Resources.AdvancedText);

				if (aSimpleConfigurationSettings.ConfigurationMode == DetailLevel.Simple)
				{
					modeComboBox.SelectedIndex = 0;
				}
				else
				{
					modeComboBox.SelectedIndex = 1;
				}

				LoadConfiguration(aSimpleConfigurationSettings);
			}
			finally
			{
				isUpdating = false;
			}
		}

		/// <summary>
		/// Writes the mode into the configuration, then shows one panel and hides the other; the
		/// filter controls follow the advanced panel because they only affect its item selector.
		/// </summary>
		private void SetConfigurationMode(DetailLevel aMode)
		{
			configuration.ConfigurationMode = aMode;

			if (aMode == DetailLevel.Simple)
			{
				simpleConfiguration.Visible = true;
				advancedLayoutPanel.Visible = false;
			}
			else
			{
				simpleConfiguration.Visible = false;
				advancedLayoutPanel.Visible = true;
			}

			filterSeparator.Visible = advancedLayoutPanel.Visible;
			filterDropDownButton.Visible = advancedLayoutPanel.Visible;

			// Keeps the mode box matching the mode, for example after an import whose file is in
			// advanced mode, without triggering the change handler again.
			isUpdating = true;
			try
			{
				if (aMode == DetailLevel.Simple)
				{
					modeComboBox.SelectedIndex = 0;
				}
				else
				{
					modeComboBox.SelectedIndex = 1;
				}
			}
			finally
			{
				isUpdating = false;
			}
		}

		private void UpdateFilterButton(PID[] values)
		{
			// An empty array disables the button.
			filterDropDownButton.Enabled = values.Length > 0;
		}

		/// <summary>
		/// Replaces the configuration reference and rebuilds the list from it; binding is suspended
		/// so the grid refreshes once instead of once per item.
		/// </summary>
		private void LoadConfiguration(DataGridConfiguration aSimpleConfigurationSettings)
		{
			configuration = aSimpleConfigurationSettings;

			itemsBindingSource.SuspendBinding();
			try
			{
				itemsBindingSource.Clear();

				foreach (DataGridConfigurationItem item in configuration)
				{
					AddGridItem(item);
				}
			}
			finally
			{
				itemsBindingSource.ResumeBinding();
			}

			if (itemsGridView.Rows.Count > 0)
			{
				itemsGridView.Rows[0].Selected = true;
			}

			simpleConfiguration.SetConfiguration(configuration.SimpleConfigurationSettings);

			// Runs last so the visible panel and the mode box match the loaded configuration.
			SetConfigurationMode(configuration.ConfigurationMode);
		}

		/// <summary>
		/// Settings from the simple panel are copied into the configuration only here, so callers
		/// must use this method to get them.
		/// </summary>
		internal DataGridConfiguration GetConfiguration()
		{
			DataGridConfiguration result = configuration;

			result.SimpleConfigurationSettings = simpleConfiguration.GetConfiguration();
			return result;
		}

		private void AddGridItem(DataGridConfigurationItem aItem)
		{
			itemsBindingSource.Add(aItem);
		}

		private void ShowError(Exception e)
		{
			MessageBox.Show(this, e.Message, Properties.Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void importButton_Click(object sender, EventArgs e)
		{
			try
			{
				using (OpenFileDialog odlg = new OpenFileDialog())
				{
					odlg.DefaultExt = DataGridConfiguration.FileExtension;
					odlg.Filter = string.Format(Properties.Resources.FileSaveFilter, DataGridConfiguration.FileExtension);
					odlg.InitialDirectory = this.DataGridUserConfigurationDirectory;

					if (odlg.ShowDialog(this) == DialogResult.OK)
					{
						// On success this replaces the items, the simple settings and the mode;
						// any load error goes to the catch and is shown in a message box.
						LoadConfiguration(DataGridConfiguration.Load(odlg.FileName));
					}
				}
			}
			catch(Exception ex)
			{
				ShowError(ex);
			}
		}

		private void exportButton_Click(object sender, EventArgs e)
		{
			try
			{
				using (SaveFileDialog sdlg = new SaveFileDialog())
				{
					sdlg.InitialDirectory = this.DataGridUserConfigurationDirectory;
					sdlg.DefaultExt = DataGridConfiguration.FileExtension;
					sdlg.Filter = string.Format(Properties.Resources.FileSaveFilter, DataGridConfiguration.FileExtension);

					if (sdlg.ShowDialog(this) == DialogResult.OK)
					{
						configuration.Save(sdlg.FileName);
					}
				}
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		/// <summary>
		/// Adds each selected item that the configuration does not already contain, so pressing the
		/// button twice adds no duplicates.
		/// </summary>
		private void addButton_Click(object sender, EventArgs e)
		{
			try
			{
				itemsBindingSource.SuspendBinding();
				try
				{
					foreach (WelmeBex.Utilities.LoggableItem li in loggableItemSelector.GetSelectedItems())
					{
						if (!((LoggableItemConfiguration)configuration).Contains(li))
						{
							DataGridConfigurationItem item = new DataGridConfigurationItem(li);
							configuration.AddItem(item);
							AddGridItem(item);
						}
					}
				}
				finally
				{
					itemsBindingSource.ResumeBinding();
				}
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			try
			{
				// With no selected rows nothing is removed; each selected row's bound item is
				// looked up by row index, then removed from the configuration and from the binding
				// source.
				if (itemsGridView.SelectedRows.Count > 0)
				{
					itemsBindingSource.SuspendBinding();
					try
					{
						foreach (System.Windows.Forms.DataGridViewRow row in itemsGridView.SelectedRows)
						{
							DataGridConfigurationItem item = (DataGridConfigurationItem)itemsBindingSource[row.Index];
							configuration.RemoveItem(item);
							itemsBindingSource.RemoveAt(row.Index);
						}
					}
					finally
					{
						itemsBindingSource.ResumeBinding();
					}
				}
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		private void itemsGridView_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// The remove button is enabled only while at least one row is selected.
				removeButton.Enabled = (itemsGridView.SelectedRows.Count > 0);
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		private void itemsGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			ShowError(e.Exception);
		}

		/// <summary>
		/// Handles items added from the selector and uses the same duplicate check as the add
		/// button.
		/// </summary>
		private void loggableItemSelector_LoggableItemAdded(object sender, WelmeBex.OBD2.Applications.Logs.LoggableItemEventArgs e)
		{
			try
			{
				WelmeBex.Utilities.LoggableItem li = e.Item;

				if (!((LoggableItemConfiguration)configuration).Contains(li))
				{
					DataGridConfigurationItem item = new DataGridConfigurationItem(li);
					configuration.AddItem(item);
					AddGridItem(item);
				}
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}


		private void showSupportedPIDsOnlyMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Both this menu item and the selector start with the filter turned on, so they
				// agree from the start.
				loggableItemSelector.ShowSupportedPIDsOnly = showSupportedPIDsOnlyMenuItem.Checked;
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}

		private void modeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (!isUpdating)
				{
					DetailLevel cfgMode = DetailLevel.Simple;

					// Index 1 means Advanced; any other index, including -1 when nothing is
					// selected, means Simple.
					if (modeComboBox.SelectedIndex == 1)
					{
						cfgMode = DetailLevel.Advanced;
					}

					SetConfigurationMode(cfgMode);
				}
			}
			catch (Exception ex)
			{
				ShowError(ex);
			}
		}
		#endregion Methods

		#region IHasDisplayOptions Members

		public System.Drawing.Icon Icon
		{
			get { return Properties.Resources.DataGridConfiguration; }
		}

		public string TitleText
		{
			get
			{
				return Properties.Resources.ConfigurationText;
			}
		}

		#endregion

		protected override void Dispose(bool aDisposing)
		{
			if (aDisposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(aDisposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// The simple panel and the advanced panel share the content area, and only one is visible
		/// at a time. The advanced panel stacks the selector, the buttons and the grid in rows 0 to
		/// 2. The grid's first column is read-only, so only the check column can be edited.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DataGridConfigurationDisplay));
			this.toolStripContainer = new ToolStripContainer();
			this.simpleConfiguration = new DataGridSimpleConfiguration();
			this.advancedLayoutPanel = new TableLayoutPanel();
			this.loggableItemSelector = new WelmeBex.OBD2.Applications.Logs.LoggableItemSelector();
			this.buttonLayoutPanel = new TableLayoutPanel();
			this.addButton = new Button();
			this.removeButton = new Button();
			this.itemsGridView = new DataGridView();
			this.itemColumn = new DataGridViewTextBoxColumn();
			this.checkColumn = new DataGridViewCheckBoxColumn();
			this.itemsBindingSource = new BindingSource(this.components);
			this.toolStrip = new ToolStrip();
			this.modeLabel = new ToolStripLabel();
			this.modeComboBox = new ToolStripComboBox();
			this.modeSeparator = new ToolStripSeparator();
			this.importButton = new ToolStripButton();
			this.exportButton = new ToolStripButton();
			this.filterSeparator = new ToolStripSeparator();
			this.filterDropDownButton = new ToolStripDropDownButton();
			this.showSupportedPIDsOnlyMenuItem = new ToolStripMenuItem();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.advancedLayoutPanel.SuspendLayout();
			this.buttonLayoutPanel.SuspendLayout();
			((ISupportInitialize)(this.itemsGridView)).BeginInit();
			((ISupportInitialize)(this.itemsBindingSource)).BeginInit();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.ContentPanel.Controls.Add(this.simpleConfiguration);
			this.toolStripContainer.ContentPanel.Controls.Add(this.advancedLayoutPanel);
			resources.ApplyResources(this.toolStripContainer.ContentPanel, (string)a.gd.ekj());
			resources.ApplyResources(this.toolStripContainer, (string)a.gd.ekk());
			this.toolStripContainer.Name = (string)a.gd.ekk();
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
			// 
			// simpleConfiguration
			// 
			resources.ApplyResources(this.simpleConfiguration, (string)a.gd.esz());
			this.simpleConfiguration.Name = (string)a.gd.esz();
			// 
			// advancedLayoutPanel
			// 
			resources.ApplyResources(this.advancedLayoutPanel, (string)a.gd.ejx());
			this.advancedLayoutPanel.Controls.Add(this.loggableItemSelector, 0, 0);
			this.advancedLayoutPanel.Controls.Add(this.buttonLayoutPanel, 0, 1);
			this.advancedLayoutPanel.Controls.Add(this.itemsGridView, 0, 2);
			this.advancedLayoutPanel.Name = (string)a.gd.ejx();
			// 
			// loggableItemSelector
			// 
			resources.ApplyResources(this.loggableItemSelector, (string)a.gd.eta());
			this.loggableItemSelector.MultiSelect = false;
			this.loggableItemSelector.Name = (string)a.gd.eta();
			this.loggableItemSelector.ShowSupportedPIDsOnly = true;
			// 
			// buttonLayoutPanel
			// 
			resources.ApplyResources(this.buttonLayoutPanel, (string)a.gd.etb());
			this.buttonLayoutPanel.Controls.Add(this.addButton, 1, 0);
			this.buttonLayoutPanel.Controls.Add(this.removeButton, 3, 0);
			this.buttonLayoutPanel.Name = (string)a.gd.etb();
			// 
			// addButton
			// 
			resources.ApplyResources(this.addButton, (string)a.gd.etc());
			this.addButton.Image = Properties.Resources.Add16x16;
			this.addButton.Name = (string)a.gd.etc();
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			resources.ApplyResources(this.removeButton, (string)a.gd.etd());
			this.removeButton.Image = Properties.Resources.Delete16x16;
			this.removeButton.Name = (string)a.gd.etd();
			this.removeButton.UseVisualStyleBackColor = true;
			this.removeButton.Click += new EventHandler(this.removeButton_Click);
			// 
			// itemsGridView
			// 
			this.itemsGridView.AllowUserToAddRows = false;
			this.itemsGridView.AllowUserToDeleteRows = false;
			this.itemsGridView.AllowUserToResizeRows = false;
			this.itemsGridView.AutoGenerateColumns = false;
			this.itemsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.itemsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.itemsGridView.Columns.AddRange(new DataGridViewColumn[] {
			this.itemColumn,
			this.checkColumn});
			this.itemsGridView.DataSource = this.itemsBindingSource;
			resources.ApplyResources(this.itemsGridView, (string)a.gd.ejw());
			this.itemsGridView.Name = (string)a.gd.ejw();
			this.itemsGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.itemsGridView.DataError += new DataGridViewDataErrorEventHandler(this.itemsGridView_DataError);
			this.itemsGridView.SelectionChanged += new EventHandler(this.itemsGridView_SelectionChanged);
			// 
			// itemColumn
			// 
			this.itemColumn.DataPropertyName = (string)a.gd.eqo();
			this.itemColumn.FillWeight = 178.4045F;
			resources.ApplyResources(this.itemColumn, (string)a.gd.ete());
			this.itemColumn.Name = (string)a.gd.ete();
			this.itemColumn.ReadOnly = true;
			this.itemColumn.Resizable = DataGridViewTriState.True;
			// 
			// checkColumn
			// 
			this.checkColumn.DataPropertyName = (string)a.gd.eqy();
			this.checkColumn.FillWeight = 50F;
			resources.ApplyResources(this.checkColumn, (string)a.gd.etf());
			this.checkColumn.Name = (string)a.gd.etf();
			// 
			// itemsBindingSource
			// 
			this.itemsBindingSource.DataSource = typeof(DataGridConfigurationItem);
			// 
			// toolStrip
			// 
			resources.ApplyResources(this.toolStrip, (string)a.gd.ekm());
			this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new ToolStripItem[] {
			this.modeLabel,
			this.modeComboBox,
			this.modeSeparator,
			this.importButton,
			this.exportButton,
			this.filterSeparator,
			this.filterDropDownButton});
			this.toolStrip.Name = (string)a.gd.ekm();
			this.toolStrip.Stretch = true;
			// 
			// modeLabel
			// 
			this.modeLabel.Name = (string)a.gd.etg();
			resources.ApplyResources(this.modeLabel, (string)a.gd.etg());
			// 
			// modeComboBox
			// 
			this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.modeComboBox.Name = (string)a.gd.eth();
			resources.ApplyResources(this.modeComboBox, (string)a.gd.eth());
			this.modeComboBox.SelectedIndexChanged += new EventHandler(this.modeComboBox_SelectedIndexChanged);
			// 
			// modeSeparator
			// 
			this.modeSeparator.Name = (string)a.gd.eko();
			resources.ApplyResources(this.modeSeparator, (string)a.gd.eko());
			// 
			// importButton
			// 
			this.importButton.Image = Properties.Resources.Import16x16;
			resources.ApplyResources(this.importButton, (string)a.gd.eti());
			this.importButton.Name = (string)a.gd.eti();
			this.importButton.Click += new EventHandler(this.importButton_Click);
			// 
			// exportButton
			// 
			this.exportButton.Image = Properties.Resources.Export16x16;
			resources.ApplyResources(this.exportButton, (string)a.gd.erx());
			this.exportButton.Name = (string)a.gd.erx();
			this.exportButton.Click += new EventHandler(this.exportButton_Click);
			// 
			// filterSeparator
			// 
			this.filterSeparator.Name = (string)a.gd.etj();
			resources.ApplyResources(this.filterSeparator, (string)a.gd.etj());
			// 
			// filterDropDownButton
			// 
			this.filterDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
			this.showSupportedPIDsOnlyMenuItem});
			resources.ApplyResources(this.filterDropDownButton, (string)a.gd.etk());
			this.filterDropDownButton.Image = Properties.Resources.Filter16x16;
			this.filterDropDownButton.Name = (string)a.gd.etk();
			// 
			// showSupportedPIDsOnlyMenuItem
			// 
			this.showSupportedPIDsOnlyMenuItem.Checked = true;
			this.showSupportedPIDsOnlyMenuItem.CheckOnClick = true;
			this.showSupportedPIDsOnlyMenuItem.CheckState = CheckState.Checked;
			this.showSupportedPIDsOnlyMenuItem.Name = (string)a.gd.etl();
			resources.ApplyResources(this.showSupportedPIDsOnlyMenuItem, (string)a.gd.etl());
			this.showSupportedPIDsOnlyMenuItem.CheckedChanged += new EventHandler(this.showSupportedPIDsOnlyMenuItem_CheckedChanged);
			// 
			// DataGridConfigurationDisplay
			// 
			resources.ApplyResources(this, (string)a.gd.eku());
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.toolStripContainer);
			this.Name = (string)a.gd.etm();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.advancedLayoutPanel.ResumeLayout(false);
			this.buttonLayoutPanel.ResumeLayout(false);
			((ISupportInitialize)(this.itemsGridView)).EndInit();
			((ISupportInitialize)(this.itemsBindingSource)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
