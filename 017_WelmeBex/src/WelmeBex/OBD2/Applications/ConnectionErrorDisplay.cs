/*
 * Shows a connection failure as a message, a suggested resolution and two buttons, and stores
 * which button was pressed in ConnectionErrorDisplayAction. The error type given at construction
 * decides the caption, the button texts and which action each button records. Each click first
 * sets the action and then calls PopupDialogForm.CloseDialog with this control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WelmeBex.OBD2;

namespace WelmeBex.OBD2.Applications
{
	using WelmeBex.OBD2.Applications.Properties;
	public partial class ConnectionErrorDisplay : UserControl, IHasDisplayOptions
	{
		App.Options.ConnectionErrorKind errorType;
		#region Init

		public ConnectionErrorDisplay(App.Options.ConnectionErrorKind errorType, string errorMessage, string errorResolution, string helpLink)
		{
			InitializeComponent();
			this.errorType = errorType;
			// For Connect, a fixed lead-in comes before the passed message on its own line, and
			// the buttons keep the text applied by InitializeComponent. Any other type shows the
			// message alone and relabels both buttons.
			if (errorType == App.Options.ConnectionErrorKind.Connect)
			{
				this.labelErrorMessage.Text = String.Format("{0}{1}{2}",
					Properties.Resources.ConnectionErrorMessage,
					Environment.NewLine,
					errorMessage);

			}
			else
			{
				this.labelErrorMessage.Text = errorMessage;
				this.reconnectBtn.Text = Properties.Resources.ReconnectText;
				this.disconnectBtn.Text = Properties.Resources.DisconnectText;
			}

			this.errorResolution.Text = String.Format("{0}{1}{2}",
				Properties.Resources.PleaseTryTheFollowingMessage,
				Environment.NewLine,
				errorResolution);
		}

		#endregion

		#region Interface implementation

		public string TitleText
		{
			get
			{
				string result = "";

				if (this.errorType == App.Options.ConnectionErrorKind.Connect)
				{
					result = Resources.ErrorConnectingCaption;
				}
				else
				{
					result = Resources.CommunicationErrorCaption;
				}

				return result;
			}
		}

		public System.Drawing.Icon Icon
		{
			get { return Resources.Error; }
		}

		#endregion
		
		/// <summary>
		/// Wired to reconnectBtn. It records Retry for a Connect error and Reconnect otherwise, and
		/// does so before closing, so the value is already set when the dialog closes.
		/// </summary>
		private void retryBtn_Click(object sender, EventArgs e)
		{
			if (this.errorType == App.Options.ConnectionErrorKind.Connect)
			{
				this.ConnectionErrorDisplayAction = App.Options.ConnectionErrorAction.Retry;
			}
			else
			{
				this.ConnectionErrorDisplayAction = App.Options.ConnectionErrorAction.Reconnect;
			}
			PopupDialogForm.CloseDialog(this);
		}

		/// <summary>
		/// Wired to disconnectBtn. It follows the same order, recording Cancel or Disconnect.
		/// </summary>
		private void cancelBtn_Click(object sender, EventArgs e)
		{
			if (this.errorType == App.Options.ConnectionErrorKind.Connect)
			{
				this.ConnectionErrorDisplayAction = App.Options.ConnectionErrorAction.Cancel;
			}
			else
			{
				this.ConnectionErrorDisplayAction = App.Options.ConnectionErrorAction.Disconnect;
			}
			PopupDialogForm.CloseDialog(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Holds the enum's default value until one of the two buttons is clicked.
		/// </summary>
		public App.Options.ConnectionErrorAction ConnectionErrorDisplayAction
		{
			get;
			private set;
		}
	}
}
