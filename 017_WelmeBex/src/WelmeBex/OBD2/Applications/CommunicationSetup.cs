/*
 * Designer half of the settings control: it builds a two-column table holding the port group and
 * the baud-rate group, each wrapping a flow panel, and applies localized layout from the resource
 * file. Dispose releases mComponents before the base control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Interfaces;
using WelmeBex.OBD2;
using WelmeBex.Utilities;

namespace WelmeBex.OBD2.Applications
{
	///<summary>
	/// Control for inputting communication settings
	///</summary>
	public partial class CommunicationSetup : UserControl
	{
		#region Designer Generated Code
    	private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CommunicationSetup));
			this._FlowLayoutPanel = new FlowLayoutPanel();
			this._GrpComPort = new GroupBox();
			this._GrpBaudRate = new GroupBox();
			this._FlowLayoutPanelBaudRateRB = new FlowLayoutPanel();
			this._TableLayoutPanel = new TableLayoutPanel();
			this._GrpComPort.SuspendLayout();
			this._GrpBaudRate.SuspendLayout();
			this._TableLayoutPanel.SuspendLayout();
			this.SuspendLayout();

			resources.ApplyResources(this._FlowLayoutPanel, "_FlowLayoutPanel");
			this._FlowLayoutPanel.Name = "_FlowLayoutPanel";
			this._GrpComPort.Controls.Add(this._FlowLayoutPanel);
			resources.ApplyResources(this._GrpComPort, "_GrpComPort");
			this._GrpComPort.Name = "_GrpComPort";
			this._GrpComPort.TabStop = false;
			this._GrpBaudRate.Controls.Add(this._FlowLayoutPanelBaudRateRB);
			resources.ApplyResources(this._GrpBaudRate, "_GrpBaudRate");
			this._GrpBaudRate.Name = "_GrpBaudRate";
			this._GrpBaudRate.TabStop = false;
			resources.ApplyResources(this._FlowLayoutPanelBaudRateRB, "_FlowLayoutPanelBaudRateRB");
			this._FlowLayoutPanelBaudRateRB.Name = "_FlowLayoutPanelBaudRateRB";
			resources.ApplyResources(this._TableLayoutPanel, "_TableLayoutPanel");
			this._TableLayoutPanel.Controls.Add(this._GrpComPort, 0, 0);
			this._TableLayoutPanel.Controls.Add(this._GrpBaudRate, 1, 0);
			this._TableLayoutPanel.Name = "_TableLayoutPanel";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._TableLayoutPanel);
			this.Name = "CommunicationSetup";
			this._GrpComPort.ResumeLayout(false);
			this._GrpBaudRate.ResumeLayout(false);
			this._TableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.mContext != null)
            {
                this.mContext.MessageDispatcher.MessageReceived -= MessageDispatcher_MessageReceived;
            }
            if (disposing && this.mComponents != null)
            {
                this.mComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        FlowLayoutPanel _FlowLayoutPanel;
		GroupBox _GrpComPort;
		GroupBox _GrpBaudRate;
		FlowLayoutPanel _FlowLayoutPanelBaudRateRB;
		TableLayoutPanel _TableLayoutPanel;
	}
}
