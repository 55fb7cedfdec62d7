/*
 * Shows the vehicle's ECUs as ECUItem controls and lets the user pick one, writing the chosen ID
 * into the shared SelectedECUEventArgs and the prompt choice into Preferences.Communications.
 * OnLoad starts a background thread that calls ScanTool.KeepAlive every 500 ms while _isRunning is
 * set. The owner must call Cleanup when the page closes to stop that loop; an exception in the
 * loop instead sets the owning form's DialogResult to Abort.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using WelmeBex.OBD2.Applications;
using WelmeBex.Utilities;
using WelmeBex.Common;

namespace WelmeBex.OBD2.Applications
{
	using WelmeBex.OBD2.Applications.Properties;
	/// <summary>
	/// Allow selection of ECUs.
	/// </summary>
	public partial class ECUSelector : System.Windows.Forms.UserControl, IHasDisplayOptions
	{
        #region Fval
        private Preferences _preferences;
		
		private SelectedECUEventArgs _selectedEventArgs;
		
		private ScanTool _scanTool;
		
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.RichTextBox _instructionsTextBox;
		
		private System.Windows.Forms.Button _okButton;
		
		private System.Windows.Forms.CheckBox _alwaysPromptCheckBox;
		
		private System.Windows.Forms.FlowLayoutPanel _ecuPanel;
		
		/// <summary>
		/// Cleared only by Cleanup; the keep-alive loop checks it before each ping and again after
		/// each sleep.
		/// </summary>
		private bool _isRunning = true;
		#endregion

        #region Functions
        /// <summary>
		/// Constructor.
		/// </summary>
		public ECUSelector(Preferences preferences, ScanTool scantool, SelectedECUEventArgs selectedEventArgs)
		{
			this.InitializeComponent();
			this._preferences = preferences;
			this._scanTool = scantool;
			this._selectedEventArgs = selectedEventArgs;
			this.LoadECUItems();
		}
		
        private void KeepAliveLoop()
		{
			try
			{
				while (this._isRunning)
				{
	                this._scanTool.KeepAlive(true);
					System.Threading.Thread.Sleep(500);

					if (!this._isRunning)
					{
						// IsRunning got changed while we were sleeping
						break;
					}
				}
			}
			catch
			{
				// Any failure from KeepAlive ends the loop and closes the dialog with Abort.
				this.AbortDialog();
			}
		}
		
		private void AbortDialog()
		{
			// This runs on the keep-alive thread, so the form is reached through
			// ThreadHelper.SyncExecute; if no owning form is found, nothing is changed.
			ThreadHelper.SyncExecute(this, new System.Windows.Forms.MethodInvoker(() => {
    			System.Windows.Forms.Form owningForm = PopupDialogForm.FindOwningForm(this);
    			if (owningForm != null)
    			{
    				owningForm.DialogResult = System.Windows.Forms.DialogResult.Abort;
    			}
			}));
		}
		
		public void Cleanup()
		{
            this._isRunning = false;
		}
		
		/// <summary>
		/// One ECUItem per ECU the scan tool found, each reporting its selection to
		/// ECUItem_SelectionChanged; the ECU in use comes up selected.
		/// </summary>
		private void LoadECUItems()
		{
			foreach (SupportedPIDs ecu in this._selectedEventArgs.ECUs)
			{
				ECUItem ecuItem = new ECUItem(ecu.ECU, ecu.ECUName, ecu);
				ecuItem.Selected = ecu.ECU == this._selectedEventArgs.ActiveECU;
				ecuItem.SelectionChanged += new System.EventHandler(this.ECUItem_SelectionChanged);
				this._ecuPanel.Controls.Add(ecuItem);
			}
		}

		private void ECUItem_SelectionChanged(object sender, System.EventArgs e)
		{
			// Each item's radio button sits in its own container, so the buttons do not group;
			// unchecking the others here keeps a single selection. Setting Selected mutes their
			// SelectionChanged, so this does not recurse.
			foreach (System.Windows.Forms.Control control in this._ecuPanel.Controls)
			{
				ECUItem ecuItem = control as ECUItem;
				if (ecuItem != null && ecuItem != sender)
				{
					ecuItem.Selected = false;
				}
			}
			
			this._selectedEventArgs.ActiveECU = ((ECUItem)sender).ECUId;
		}
		
		private void AlwaysPromptCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The box means do not ask again, so it is stored inverted: checked gives PromptForECU
			// false.
			this._preferences.Communications.PromptForECU = !this._alwaysPromptCheckBox.Checked;
		}
		
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			
			// Start KeepAlive processing on another thread.
			System.Threading.Thread keepAliveThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.KeepAliveLoop));
			// Background, so a loop still running does not keep the process alive at exit.
			keepAliveThread.IsBackground = true;
			keepAliveThread.Name = "ECUSelector.KeepAliveLoop";
			keepAliveThread.Start();
		}
		
		/// <summary>
		/// Gets the title text for this page.
		/// </summary>
		public string TitleText
		{
			get { return Resources.ECUSelectorTitle; }
		}
		
		/// <summary>
		/// Gets the page icon.
		/// </summary>
		public System.Drawing.Icon Icon
		{
			get { return Resources.ECUSelector; }
		}
		#endregion

        #region Disposer
        /// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
					this.components.Dispose();
			}
			base.Dispose(disposing);
		}
#endregion

        #region Private methods
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ECUSelector));
            this._instructionsTextBox = new System.Windows.Forms.RichTextBox();
            this._okButton = new System.Windows.Forms.Button();
            this._alwaysPromptCheckBox = new System.Windows.Forms.CheckBox();
            this._ecuPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            resources.ApplyResources(this._instructionsTextBox, "_instructionsTextBox");
            this._instructionsTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this._instructionsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._instructionsTextBox.Name = "_instructionsTextBox";
            this._instructionsTextBox.ReadOnly = true;
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._okButton.Name = "_okButton";
            this._okButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this._alwaysPromptCheckBox, "_alwaysPromptCheckBox");
            this._alwaysPromptCheckBox.Name = "_alwaysPromptCheckBox";
            this._alwaysPromptCheckBox.UseVisualStyleBackColor = true;
            this._alwaysPromptCheckBox.CheckedChanged += new System.EventHandler(this.AlwaysPromptCheckBox_CheckedChanged);
            resources.ApplyResources(this._ecuPanel, "_ecuPanel");
            this._ecuPanel.BackColor = System.Drawing.Color.White;
            this._ecuPanel.Name = "_ecuPanel";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this._ecuPanel);
            this.Controls.Add(this._alwaysPromptCheckBox);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._instructionsTextBox);
            this.Name = "ECUSelector";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
    }
