using WelmeBex.OBD2.Applications.Properties;
using WelmeBex.PIDPlugin;

namespace WelmeBex.OBD2.Applications
{
	/// <summary>
	/// Display ECUItem.
	/// </summary>
	public partial class ECUItem : System.Windows.Forms.UserControl
	{
		
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		
		private System.Windows.Forms.RadioButton _radioButton;
		
		private System.Windows.Forms.Label _label;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public ECUItem(string ecuId, string ecuName, SupportedPIDs supportedPIDs)
		{
			this.InitializeComponent();
			this._ecuId = ecuId;
			this._ecuName = ecuName;
			this._supportedPIDs = supportedPIDs;
			
			this.InitializeDisplay();
		}

		
		private void InitializeDisplay()
		{
			// Set the text of the radio control; use a formatted caption when the name only repeats the ID.
			if (this._ecuName.Equals(this._ecuId) || this._ecuName.Replace("<unreadable>", string.Empty).Equals(this._ecuId))
			{
				this._radioButton.Text = string.Format("<unreadable> {0}", this._ecuName);
			} else {
				this._radioButton.Text = this._ecuName;
			}
			
			this._label.Text = string.Format(this._label.Text, this._supportedPIDs.Count);
		}
		
		
		/// <summary>
		/// Gets the ECUId of this item.
		/// </summary>
		public string ECUId
		{
			get { return this._ecuId; }
		}
		
		
		/// <summary>
		/// Gets or sets whether this item is selected.
		/// </summary>
		public bool Selected
		{
			get { return this._radioButton.Checked; }
			set {
				this._settingSelection = true;
				this._radioButton.Checked = value;
				this._settingSelection = false;
			}
		}
		
		
		/// <summary>
		/// This event is raised when the Selected property changes value.
		/// </summary>
		public event System.EventHandler SelectionChanged
		{
			add { this._selectionChanged += value; }
			remove { this._selectionChanged -= value; }
		}
		
		
		/// <summary>
		/// Raise the SelectionChanged event.
		/// </summary>
		protected void OnSelectionChanged(System.EventArgs e)
		{
			if (this._selectionChanged != null)
			{
				// Fire the event.
				this._selectionChanged(this, e);
			}
		}

		
		private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!this._settingSelection)
			{
				// Fire the select event (but not if this checked change is initiated by ECUSelector).
				this.OnSelectionChanged(e);
			}
		}
		

		#region Component Designer generated code
		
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

		
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ECUItem));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this._radioButton = new System.Windows.Forms.RadioButton();
			this._label = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this._radioButton, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this._label, 1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			resources.ApplyResources(this._radioButton, "_radioButton");
			this._radioButton.Name = "_radioButton";
			this._radioButton.TabStop = true;
			this._radioButton.UseVisualStyleBackColor = true;
			this._radioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			resources.ApplyResources(this._label, "_label");
			this._label.Name = "_label";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "ECUItem";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
