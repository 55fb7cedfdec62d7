/*
 * Runs adapter auto-detection on a background thread as soon as the panel loads, passing
 * LogMessage as the progress callback. LogMessage shows each message on the UI thread and then
 * stops the search by throwing once cancellation is flagged. When the search ends, whatever the
 * outcome, a UI-thread step enables OK and shows a cancelled, not-found, or serial or network
 * result. Retry and cancel are enabled only on success.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WelmeBex.Common;

namespace WelmeBex.OBD2.Applications
{
	public class DeviceAutoDetection : UserControl, IHasDisplayOptions
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RichTextBox logText;
		private System.Windows.Forms.Label testResult;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button retryButton;

		private ScanTool scanTool;
		private bool debugView = false;
		/// <summary>
		/// Checked after every logged message; once true, the next LogMessage call throws and
		/// unwinds the detection call.
		/// </summary>
		private bool cancelRequested = false;
		private ConnectionSettings detectedSettings;

		public ConnectionSettings ConnectionSettings { get { return detectedSettings; } }

		public DeviceAutoDetection(ScanTool scanTool)
		{
			InitializeComponent();
			this.scanTool = scanTool;
		}

		/// <summary>
		/// Debug messages appear only when debugView is true. The append finishes on the UI thread
		/// before the cancellation check, so the last message is still shown when the search stops.
		/// </summary>
		void LogMessage(string message, bool isDebugMessage)
		{
			ThreadHelper.SyncExecute(this, (MethodInvoker)(() =>
				{
					// First, append the message to text box
					if ((!isDebugMessage) || debugView)
						logText.AppendText(message);
				}));

			// Next, throw an exception if the user has requested cancellation.
			if (cancelRequested != false)
				throw new AutoDetectionCancelledException();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// All buttons stay disabled until AutoDetect's final step, so no dialog result can be
			// chosen from them mid-search.
			okButton.Enabled = cancelButton.Enabled = retryButton.Enabled = false;
			testResult.Text = string.Empty;
			ThreadHelper.AsyncExecute(new MethodInvoker(AutoDetect));
		}

		public string TitleText
		{
			get { return null; }
			set {  }
		}

		public System.Drawing.Icon Icon 
		{ 
			get { return null; }
			set { }
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceAutoDetection));
			this.logText = new System.Windows.Forms.RichTextBox();
			this.testResult = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.retryButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// logText
			// 
			resources.ApplyResources(this.logText, "logText");
			this.logText.BackColor = System.Drawing.Color.White;
			this.logText.Name = "logText";
			this.logText.ReadOnly = true;
			// 
			// testResult
			// 
			this.testResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.testResult, "testResult");
			this.testResult.Name = "testResult";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// retryButton
			// 
			this.retryButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
			resources.ApplyResources(this.retryButton, "retryButton");
			this.retryButton.Name = "retryButton";
			this.retryButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// DeviceAutoDetection
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.retryButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.testResult);
			this.Controls.Add(this.logText);
			this.Name = "DeviceAutoDetection";
			this.ResumeLayout(false);

		}
		#endregion
				
		void AutoDetect()
		{
			MethodInvoker postAction = null;
			try
			{
				// If this call throws, detectedSettings keeps its previous value, which starts as
				// null and is shown as no device found.
				detectedSettings = scanTool.AutoDetectComSettings(LogMessage);
			}
			catch (AutoDetectionCancelledException)
			{
				// This just means we stopped manually
			}
			catch(Exception e)
			{
				// This goes through LogMessage, so it throws again if cancellation was requested;
				// the finally block still runs.
				LogMessage(e.Message, false);
			}
			finally
			{
				ThreadHelper.SyncExecute(this, postAction ?? (postAction = () =>
					{

						okButton.Enabled = true;
						if (cancelRequested != false)
						{
							testResult.Text = WelmeBex.OBD2.Applications.Properties.Resources.CancelledText;				
							testResult.BackColor = System.Drawing.Color.IndianRed;
							logText.AppendText(testResult.Text);
						}
						else if (detectedSettings == null)
						{
							testResult.Text = WelmeBex.OBD2.Applications.Properties.Resources.NoDeviceFoundText;
							testResult.BackColor = System.Drawing.Color.IndianRed;
						}
						else
						{
							if (detectedSettings is CommSettings)
							{
								CommSettings commSettings = (CommSettings)detectedSettings;
								testResult.Text = string.Format(WelmeBex.OBD2.Applications.Properties.Resources.SerialDetectedFormat, commSettings.ComPort, commSettings.BaudRate);
							}
							else
							{
								// Any result that is not CommSettings must be WifiSettings, or
								// this cast throws.
								WifiSettings wifiSettings = (WifiSettings)detectedSettings;
								testResult.Text = string.Format(WelmeBex.OBD2.Applications.Properties.Resources.WifiDetectedFormat, wifiSettings.IPAddress.ToString(), wifiSettings.Port);
							}
							// Regardless of connection type, there was success, add this line of text and color it green.
							testResult.BackColor = System.Drawing.Color.LightGreen;

							retryButton.Enabled = cancelButton.Enabled = true;
						}
					}));
			}
		}
	}

	/// <summary>
	/// Thrown by LogMessage to end a search early; AutoDetect catches it and reports no error.
	/// </summary>
	public class AutoDetectionCancelledException : Exception { }
}
