namespace WelmeBex.OBD2.Applications
{
	partial class ConnectionErrorDisplay
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionErrorDisplay));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelErrorMessage = new System.Windows.Forms.Label();
			this.errorResolution = new System.Windows.Forms.Label();
			this.buttonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.buttonsFlowLayoutPanel = new System.Windows.Forms.Panel();
			this.reconnectBtn = new System.Windows.Forms.Button();
			this.disconnectBtn = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.buttonsTableLayoutPanel.SuspendLayout();
			this.buttonsFlowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.labelErrorMessage, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.errorResolution, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// labelErrorMessage
			// 
			resources.ApplyResources(this.labelErrorMessage, "labelErrorMessage");
			this.labelErrorMessage.BackColor = System.Drawing.Color.White;
			this.labelErrorMessage.Name = "labelErrorMessage";
			// 
			// errorResolution
			// 
			resources.ApplyResources(this.errorResolution, "errorResolution");
			this.errorResolution.Name = "errorResolution";
			// 
			// buttonsTableLayoutPanel
			// 
			resources.ApplyResources(this.buttonsTableLayoutPanel, "buttonsTableLayoutPanel");
			this.buttonsTableLayoutPanel.Controls.Add(this.tableLayoutPanel1, 0, 0);
			this.buttonsTableLayoutPanel.Controls.Add(this.buttonsFlowLayoutPanel, 0, 1);
			this.buttonsTableLayoutPanel.Name = "buttonsTableLayoutPanel";
			// 
			// buttonsFlowLayoutPanel
			// 
			this.buttonsFlowLayoutPanel.Controls.Add(this.reconnectBtn);
			this.buttonsFlowLayoutPanel.Controls.Add(this.disconnectBtn);
			resources.ApplyResources(this.buttonsFlowLayoutPanel, "buttonsFlowLayoutPanel");
			this.buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
			// 
			// reconnectBtn
			// 
			resources.ApplyResources(this.reconnectBtn, "reconnectBtn");
			this.reconnectBtn.Name = "reconnectBtn";
			this.reconnectBtn.UseVisualStyleBackColor = true;
			this.reconnectBtn.Click += new System.EventHandler(this.retryBtn_Click);
			// 
			// disconnectBtn
			// 
			resources.ApplyResources(this.disconnectBtn, "disconnectBtn");
			this.disconnectBtn.Name = "disconnectBtn";
			this.disconnectBtn.UseVisualStyleBackColor = true;
			this.disconnectBtn.Click += new System.EventHandler(this.cancelBtn_Click);
			// 
			// ConnectionErrorDisplay
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonsTableLayoutPanel);
			this.Name = "ConnectionErrorDisplay";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.buttonsTableLayoutPanel.ResumeLayout(false);
			this.buttonsFlowLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label labelErrorMessage;
		private System.Windows.Forms.Label errorResolution;
		private System.Windows.Forms.TableLayoutPanel buttonsTableLayoutPanel;
		private System.Windows.Forms.Panel buttonsFlowLayoutPanel;
		private System.Windows.Forms.Button reconnectBtn;
		private System.Windows.Forms.Button disconnectBtn;
	}
}
