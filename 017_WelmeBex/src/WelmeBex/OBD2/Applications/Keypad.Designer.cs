namespace WelmeBex.OBD2.Applications
{
	partial class Keypad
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Keypad));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnBackspace = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnPanelKey5 = new System.Windows.Forms.Button();
			this.btnPanelKey8 = new System.Windows.Forms.Button();
			this.btnPanelKey2 = new System.Windows.Forms.Button();
			this.btnPanelKey1 = new System.Windows.Forms.Button();
			this.btnPanelKey6 = new System.Windows.Forms.Button();
			this.btnPanelKey9 = new System.Windows.Forms.Button();
			this.btnPanelKey3 = new System.Windows.Forms.Button();
			this.btnPanelKey7 = new System.Windows.Forms.Button();
			this.btnPanelKey4 = new System.Windows.Forms.Button();
			this.btnPanelKey0 = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.btnBackspace, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.btnClear, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.btnPanelKey5, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.btnPanelKey8, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnPanelKey2, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnPanelKey1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnPanelKey6, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnPanelKey9, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnPanelKey3, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnPanelKey7, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnPanelKey4, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnPanelKey0, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// btnBackspace
			// 
			resources.ApplyResources(this.btnBackspace, "btnBackspace");
			this.btnBackspace.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnBackspace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
			this.btnBackspace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.btnBackspace.Name = "btnBackspace";
			this.btnBackspace.UseVisualStyleBackColor = true;
			this.btnBackspace.Click += new System.EventHandler(this.btnBackspace_Click);
			// 
			// btnClear
			// 
			resources.ApplyResources(this.btnClear, "btnClear");
			this.btnClear.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnClear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
			this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.btnClear.Name = "btnClear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnPanelKey0_Click);
			// 
			// btnPanelKey5
			// 
			resources.ApplyResources(this.btnPanelKey5, "btnPanelKey5");
			this.btnPanelKey5.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnPanelKey5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
			this.btnPanelKey5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.btnPanelKey5.Name = "btnPanelKey5";
			this.btnPanelKey5.UseVisualStyleBackColor = true;
			this.btnPanelKey5.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnPanelKey8
			// 
			resources.ApplyResources(this.btnPanelKey8, "btnPanelKey8");
			this.btnPanelKey8.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnPanelKey8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
			this.btnPanelKey8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.btnPanelKey8.Name = "btnPanelKey8";
			this.btnPanelKey8.UseVisualStyleBackColor = true;
			this.btnPanelKey8.Click += new System.EventHandler(this.btnPanelKey9_Click);
			// 
			// btnPanelKey2
			// 
			resources.ApplyResources(this.btnPanelKey2, "btnPanelKey2");
			this.btnPanelKey2.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnPanelKey2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
			this.btnPanelKey2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.btnPanelKey2.Name = "btnPanelKey2";
			this.btnPanelKey2.UseVisualStyleBackColor = true;
			this.btnPanelKey2.Click += new System.EventHandler(this.btnPanelKey8_Click);
			// 
			// btnPanelKey1
			// 
			resources.ApplyResources(this.btnPanelKey1, "btnPanelKey1");
			this.btnPanelKey1.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnPanelKey1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
			this.btnPanelKey1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.btnPanelKey1.Name = "btnPanelKey1";
			this.btnPanelKey1.UseVisualStyleBackColor = true;
			this.btnPanelKey1.Click += new System.EventHandler(this.btnPanelKey7_Click);
			// 
			// btnPanelKey6
			// 
			resources.ApplyResources(this.btnPanelKey6, "btnPanelKey6");
			this.btnPanelKey6.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnPanelKey6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
			this.btnPanelKey6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.btnPanelKey6.Name = "btnPanelKey6";
			this.btnPanelKey6.UseVisualStyleBackColor = true;
			this.btnPanelKey6.Click += new System.EventHandler(this.btnPanelKey6_Click);
			// 
			// btnPanelKey9
			// 
			resources.ApplyResources(this.btnPanelKey9, "btnPanelKey9");
			this.btnPanelKey9.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnPanelKey9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
			this.btnPanelKey9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.btnPanelKey9.Name = "btnPanelKey9";
			this.btnPanelKey9.UseVisualStyleBackColor = true;
			this.btnPanelKey9.Click += new System.EventHandler(this.btnPanelKey5_Click);
			// 
			// btnPanelKey3
			// 
			resources.ApplyResources(this.btnPanelKey3, "btnPanelKey3");
			this.btnPanelKey3.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnPanelKey3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
			this.btnPanelKey3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.btnPanelKey3.Name = "btnPanelKey3";
			this.btnPanelKey3.UseVisualStyleBackColor = true;
			this.btnPanelKey3.Click += new System.EventHandler(this.btnPanelKey4_Click);
			// 
			// btnPanelKey7
			// 
			resources.ApplyResources(this.btnPanelKey7, "btnPanelKey7");
			this.btnPanelKey7.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnPanelKey7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
			this.btnPanelKey7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.btnPanelKey7.Name = "btnPanelKey7";
			this.btnPanelKey7.UseVisualStyleBackColor = true;
			this.btnPanelKey7.Click += new System.EventHandler(this.btnPanelKey3_Click);
			// 
			// btnPanelKey4
			// 
			resources.ApplyResources(this.btnPanelKey4, "btnPanelKey4");
			this.btnPanelKey4.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnPanelKey4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
			this.btnPanelKey4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.btnPanelKey4.Name = "btnPanelKey4";
			this.btnPanelKey4.UseVisualStyleBackColor = true;
			this.btnPanelKey4.Click += new System.EventHandler(this.btnPanelKey2_Click);
			// 
			// btnPanelKey0
			// 
			resources.ApplyResources(this.btnPanelKey0, "btnPanelKey0");
			this.btnPanelKey0.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnPanelKey0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Cyan;
			this.btnPanelKey0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkGray;
			this.btnPanelKey0.Name = "btnPanelKey0";
			this.btnPanelKey0.UseVisualStyleBackColor = true;
			this.btnPanelKey0.Click += new System.EventHandler(this.btnPanelKey1_Click);
			// 
			// Keypad
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "Keypad";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button btnBackspace;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnPanelKey5;
		private System.Windows.Forms.Button btnPanelKey8;
		private System.Windows.Forms.Button btnPanelKey2;
		private System.Windows.Forms.Button btnPanelKey1;
		private System.Windows.Forms.Button btnPanelKey6;
		private System.Windows.Forms.Button btnPanelKey9;
		private System.Windows.Forms.Button btnPanelKey3;
		private System.Windows.Forms.Button btnPanelKey7;
		private System.Windows.Forms.Button btnPanelKey4;
		private System.Windows.Forms.Button btnPanelKey0;
	}
}
