/*
 * Hosts the licence entry panel and runs its whole lifecycle. The constructor can read the stored
 * key, then picks demo or registered mode and sets the labels, buttons and read-only fields to
 * match. In demo mode it also creates a timer, which OnLoad starts and whose first tick enables
 * the Cancel and OK buttons. Editing the licence text checks the key and may enable OK. Clicking
 * OK stores the keys, shows thank-you messages and closes the parent form through its
 * DialogResult. The two link handlers open purchase pages in the browser. m_FullLicense and
 * m_Timer are set only in the constructor and read by the later handlers.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using WelmeBex.Common;
using WelmeBex.Utilities;
using WelmeBex.KeyVerification;

namespace WelmeBex.OBD2.Applications
{
	/// <summary>
	/// Class for the License key validation box.
	/// </summary>
	public class LicenseKeyValidation : UserControl, IHasDisplayOptions
	{
		/// <summary>
		/// Created only in demo mode and null otherwise, which is how OnLoad knows whether a
		/// countdown is needed.
		/// </summary>
		Timer m_Timer;
		/// <summary>
		/// True only when the stored key was read, is valid and is unlimited. It stays false when
		/// readLicense is false or reading the key throws.
		/// </summary>
		Boolean m_FullLicense;

		private System.ComponentModel.IContainer components = null;
		private Label m_WarningLabel;
		private TableLayoutPanel m_OuterPanel;
		private TableLayoutPanel m_EnterLicensePanel;
		private TextBox m_LicenseKeyTextBox;
		private Label m_LicenseKeyLabel;
		private TableLayoutPanel m_ButtonPanel;
		private Button m_OKButton;
		private Button m_CancelButton;
		private TableLayoutPanel m_TouchScanProPanel;
		private Label m_TouchScanProLabel;
		private TextBox m_TouchScanProTextBox;
		private LinkLabel m_BuyProLinkLabel;

		/// <summary>
		/// Constructor.
		/// </summary>
		public LicenseKeyValidation()
			: this( false )
		{
		}

		/// <summary>
		/// Constructor with specified value for whether or not to read the user's license key.
		/// </summary>
		/// <param name="readLicense"></param>
		public LicenseKeyValidation( Boolean readLicense )
		{
			InitializeComponent();

			// if the "demo" version
			Boolean demoVersion = true;
			// With readLicense false nothing is read, demoVersion stays true and the panel always
			// opens in demo mode.
			if( readLicense )
			{
				// Any failure while reading the stored key is swallowed, so the panel falls back
				// to demo mode with empty or partly filled text boxes.
				try 
				{
					var keyInfo = Application.GetKeyInfo();
					m_LicenseKeyTextBox.Text = keyInfo.LicenseKeyDashes;
					demoVersion = !keyInfo.LicenseValid;
					m_FullLicense = keyInfo.LicenseValid && keyInfo.Unlimited;

					// if this is a professional add-onn, show the key in the pro textbox
					m_TouchScanProTextBox.Text = keyInfo.ProfessionalKeyDashes;
				}
				catch
				{}
			} // readlicense

			if( demoVersion )
			{
				// demo version
				m_WarningLabel.Text = Properties.Resources.DemoVersionMessage;
				if (Application.ProductType == ProductType.OBDWiz)
				{
					m_WarningLabel.Text += Properties.Resources.OBDwizLicenseLocationText;
				}

				m_Timer = new System.Windows.Forms.Timer();
				m_Timer.Tick += new EventHandler( m_Timer_Tick );
				// The interval is 5000 milliseconds, so the buttons unlock about five seconds
				// after the control loads.
				m_Timer.Interval = 5000;

				// Only m_Timer_Tick enables this button again.
				m_CancelButton.Enabled = false; // don't allow closing until countdown is done
			}
			else
			{
				// registerd version
				m_ButtonPanel.ColumnStyles[ m_ButtonPanel.GetColumn( m_CancelButton ) ].Width = 0;
				// Hidden as well as collapsed to zero width, so a registered user closes the panel
				// only through OK.
				m_CancelButton.Visible = false;

				if( m_FullLicense )
				{
					// A valid unlimited key cannot be edited; OK then only confirms or refreshes
					// it.
					m_LicenseKeyTextBox.ReadOnly = true;
					m_OKButton.Text = Properties.Resources.OKText;
					m_WarningLabel.Text = Properties.Resources.FullLicenseShownBelowText;
				}
				else
				{
					m_WarningLabel.Text = Properties.Resources.EnterFullLicenseText;
				}

				// if pro license already read in and user can't change it
				m_TouchScanProTextBox.ReadOnly = Application.IsProVersion;
				// The buy link is hidden once a Pro key is already active.
				m_BuyProLinkLabel.Visible = !Application.IsProVersion;
			}

			// if we need to show the Pro link in the license entry panel
			if (!m_FullLicense && Application.ProductType == ProductType.TouchScan)
			{
				// the label can't act like a link so create a link label
				LinkLabel newLabel = new LinkLabel();
				// The copy takes the designer link's text and alignment and sits in column 2 of
				// row 0, beside the licence box.
				newLabel.Text = m_BuyProLinkLabel.Text;
				newLabel.Dock = DockStyle.Fill;
				newLabel.TextAlign = m_BuyProLinkLabel.TextAlign;
				// The designer link opens ProOptionUrl through LinkClicked, while this copy uses
				// Click and goes to m_BuyProLinkLabel_Clicked, which opens TouchScanUrl.
				m_EnterLicensePanel.Controls.Add(newLabel, 2, 0);

				// wire up the click event
				newLabel.Click += m_BuyProLinkLabel_Clicked;
			}
		}

		/// <summary>
		/// Method to show an exception as a message box.
		/// </summary>
		/// <param name="e"> The exception to show. </param>
		private void ShowException( Exception e )
		{
			// show the user a message
			MessageBox.Show( this, e.Message, Properties.Resources.ErrorCaption );
		}

		/// <summary>
		/// Method called when this window has been loaded.
		/// </summary>
		/// <param name="e"></param>
		override protected void OnLoad( EventArgs e )
		{
			base.OnLoad( e );

			// Null means registered mode, where there is no countdown.
			if( this.m_Timer != null )
			{
				// start the timer that will wait for X seconds before allowing entry
				this.m_Timer.Enabled = true;
				this.m_Timer.Start();
			}
		}

		/// <summary>
		/// The method called when the demo validation timer has expired
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_Timer_Tick( object sender, EventArgs e )
		{
			ThreadHelper.SyncExecute( this, delegate
				{
					// Disabling the timer on its first tick makes it one-shot, so the buttons are
					// enabled once and the tick does not repeat.
					this.m_Timer.Enabled = false;

					this.m_CancelButton.Enabled = true;
					this.m_OKButton.Enabled = true;
				}
			);
		}

		/// <summary>
		/// Method called when the validate button is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_OKButton_Click( object sender, EventArgs e )
		{
			try
			{
				// A full licence with Pro active has nothing new to store, so the form just
				// closes.
				if(m_FullLicense && Application.IsProVersion)
				{
					// user doesn't need to enter anything, they've already entered a pro version, and there's nothing new to enter
					this.ParentForm.DialogResult = DialogResult.OK;
				}
				else
				{
					// get the key without extra dashes or spaces
					string licenseKey = this.m_LicenseKeyTextBox.Text.Replace( KeyInfo.LicenseFormatChar, string.Empty ).Trim();
				
					// The Pro key may be empty; it is still passed to SetLicenseKeyRegistry
					// together with the main key.
					string proLicenseKey = this.m_TouchScanProTextBox.Text.Replace( KeyInfo.LicenseFormatChar, String.Empty ).Trim();

					//no need to cancel the tasks since the license manager is modal - one cannot be performing background tasks while validating a new license key
					// user entered a key, ensure it's valid
					if( Application.IsValidLicenseKey( licenseKey ) )
					{
						// Both keys are stored only when the main key passes IsValidLicenseKey. An
						// invalid main key leaves DialogResult unset, so the form stays open.
						Application.SetLicenseKeyRegistry( licenseKey, proLicenseKey );
						Application.IsDemoVersion = false; // no longer demo

						// if the key was already entered, don't thank them; it's just being validated/refreshed
						if( !m_FullLicense )
						{
							// Thanks are shown only to users who were not already fully licensed.
							// A key with the Unlimited (perpetual) option gets the purchase message; any other
							// valid key gets the evaluation message.
							KeyInfo keyInfo = Application.GetKeyInfo( licenseKey );
							if( ( keyInfo.Options & KeyVerification.Options.Unlimited ) == KeyVerification.Options.Unlimited )
							{
								// if they might have purchased a license, thank them
								MessageBox.Show
								(	this
								,	string.Format( Properties.Resources.PurchasedThankYouMessage, App.Options.MainForm.AppTitle, Utilities.Properties.NonTranslatableText.WebsiteUrl )
								,	Properties.Resources.ThankYouCaption
								);
							}
							else
							{
								// they may be evaluating full version
								MessageBox.Show
								(	this
								,	string.Format( Properties.Resources.EvaluatingThankYouMessage, App.Options.MainForm.AppTitle )
								,	Properties.Resources.ThankYouCaption
								);
							}
						} // show thank yous

						// if key entered and new professional key added...
						if( !string.IsNullOrEmpty(proLicenseKey) )
						{
							// if the professional key is ok
							Application.GetKeyInfo();
							// IsProVersion is checked right after the parameterless GetKeyInfo
							// call, and this order is kept when the Pro thank-you is decided.
							if( Application.IsProVersion )
							{
								// show a thank you message
								MessageBox.Show
								(	this
								,	Properties.Resources.ProfessionalAddOnThankYou
								,	Properties.Resources.ThankYouCaption
								);
							}
						} // if new pro key

						// change form's result for valid key added
						this.ParentForm.DialogResult = DialogResult.OK;
					}
				}
			}
			catch( Exception ex )
			{
				// Errors from storing or reading the keys are shown to the user, and DialogResult
				// stays unset, so the form remains open.
				ShowException( ex );
			}
		}

		/// <summary>
		/// Method called when Cancel button is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_CancelButton_Click( object sender, EventArgs e )
		{
			try
			{
				// Uses the same OK result as a successful validation. If ParentForm is null, the
				// resulting exception is caught and shown.
				this.ParentForm.DialogResult = DialogResult.OK;
			}
			catch( Exception ex )
			{
				ShowException( ex );
			}
		}

		/// <summary>
		/// Method called when the license has been changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_LicenseKeyTextBox_TextChanged( object sender, EventArgs e )
		{
			try
			{
				// Format characters and surrounding spaces are removed before parsing, so a key
				// typed with its separators is checked the same as one typed without them.
				string licenseKey = this.m_LicenseKeyTextBox.Text.Replace( KeyInfo.LicenseFormatChar, String.Empty ).Trim();
				KeyInfo keyInfo = Application.GetKeyInfo( licenseKey );

				// remember if the license key is valid
				Boolean validLicense = keyInfo.IsKeyValid( Application.TouchScanMinimumVersion );

				// enable the ok button once a valid key has been entered
				this.m_OKButton.Enabled |= validLicense;
				// Because of the |= above, OK stays enabled after any valid key has been seen,
				// even if the text later becomes invalid. An invalid key that carries error text
				// shows a message box on every change, so typing a key one character at a time can
				// raise one message per keystroke.
				if( !validLicense && !string.IsNullOrEmpty(keyInfo.ErrorInformation) )
				{
					ShowException( new Exception( keyInfo.ErrorInformation ) );
				}
			}
			catch( Exception ex )
			{
				ShowException( ex );
			}
		}

		/// <summary>
		/// Method called when the link is clicked (or double-clicked).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="ev"></param>
		private void m_WebsiteLinkLabel_Clicked( object sender, LinkLabelLinkClickedEventArgs ev )
		{
			try
			{
				// Any failure to start the browser is reported as an error box instead of being
				// thrown.
				Process.Start( Utilities.Properties.NonTranslatableText.ProOptionUrl );
			}
			catch( Exception e )
			{
				MessageBox.Show( string.Format( Properties.Resources.WebBrowserError, e.Message ), Properties.Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Called when the TouchScan Professional display label link is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="ev"></param>
		private void m_BuyProLinkLabel_Clicked(object sender, EventArgs ev )
		{
			try
			{
				// Serves both the designer link and the copy the constructor adds for the
				// TouchScan product.
				Process.Start( Utilities.Properties.NonTranslatableText.TouchScanUrl );
			}
			catch( Exception e )
			{
				MessageBox.Show( string.Format( Properties.Resources.WebBrowserError, e.Message ), Properties.Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Implementation of IHasDisplayOptions interface.  Provides a title for form containing this control.
		/// </summary>
		public string TitleText
		{
			get 
			{
				return Properties.Resources.LicenseManagerCaption;
			}
		}

		/// <summary>
		/// Implementation of IHasDisplayOptions interface.  Provides an icon for form containing this control.
		/// </summary>
		public Icon Icon 
		{
			get { return Properties.Resources.License; }
		}

		/// <summary>
		/// Method to dispose of all resources used.
		/// </summary>
		/// <param name="disposing"> Whether to dispose managed resources as well as unmanaged resources. </param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only when disposing is true; the base class is
			// always called last.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// additional objects for localization and resource loading
		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LicenseKeyValidation ) );
			this.m_WarningLabel = new System.Windows.Forms.Label();
			this.m_OuterPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_EnterLicensePanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_LicenseKeyLabel = new System.Windows.Forms.Label();
			this.m_LicenseKeyTextBox = new System.Windows.Forms.TextBox();
			this.m_TouchScanProLabel = new System.Windows.Forms.Label();
			this.m_BuyProLinkLabel = new System.Windows.Forms.LinkLabel();
			this.m_TouchScanProTextBox = new System.Windows.Forms.TextBox();
			this.m_ButtonPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_OKButton = new System.Windows.Forms.Button();
			this.m_CancelButton = new System.Windows.Forms.Button();
			this.m_TouchScanProPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_OuterPanel.SuspendLayout();
			this.m_EnterLicensePanel.SuspendLayout();
			this.m_ButtonPanel.SuspendLayout();
			this.m_TouchScanProPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_WarningLabel
			// 
			resources.ApplyResources( this.m_WarningLabel, "m_WarningLabel" );
			this.m_WarningLabel.BackColor = System.Drawing.Color.White;
			this.m_WarningLabel.Name = "m_WarningLabel";
			// 
			// m_OuterPanel
			// 
			resources.ApplyResources( this.m_OuterPanel, "m_OuterPanel" );
			this.m_OuterPanel.Controls.Add( this.m_EnterLicensePanel, 0, 2 );
			this.m_OuterPanel.Controls.Add( this.m_ButtonPanel, 0, 4 );
			this.m_OuterPanel.Name = "m_OuterPanel";
			// 
			// m_EnterLicensePanel
			// 
			resources.ApplyResources( this.m_EnterLicensePanel, "m_EnterLicensePanel" );
			this.m_EnterLicensePanel.Controls.Add( this.m_LicenseKeyLabel, 0, 0 );
			this.m_EnterLicensePanel.Controls.Add( this.m_LicenseKeyTextBox, 1, 0 );
			this.m_EnterLicensePanel.Controls.Add( this.m_TouchScanProLabel, 0, 1 );
			this.m_EnterLicensePanel.Controls.Add( this.m_BuyProLinkLabel, 2, 1 );
			this.m_EnterLicensePanel.Controls.Add( this.m_TouchScanProTextBox, 1, 1 );
			this.m_EnterLicensePanel.Name = "m_EnterLicensePanel";
			// 
			// m_LicenseKeyLabel
			// 
			resources.ApplyResources( this.m_LicenseKeyLabel, "m_LicenseKeyLabel" );
			this.m_LicenseKeyLabel.Name = "m_LicenseKeyLabel";
			// 
			// m_LicenseKeyTextBox
			// 
			this.m_LicenseKeyTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			resources.ApplyResources( this.m_LicenseKeyTextBox, "m_LicenseKeyTextBox" );
			this.m_LicenseKeyTextBox.Name = "m_LicenseKeyTextBox";
			this.m_LicenseKeyTextBox.TextChanged += new System.EventHandler( this.m_LicenseKeyTextBox_TextChanged );
			// 
			// m_TouchScanProLabel
			// 
			resources.ApplyResources( this.m_TouchScanProLabel, "m_TouchScanProLabel" );
			this.m_TouchScanProLabel.Name = "m_TouchScanProLabel";
			// 
			// m_BuyProLinkLabel
			// 
			resources.ApplyResources( this.m_BuyProLinkLabel, "m_BuyProLinkLabel" );
			this.m_BuyProLinkLabel.Name = "m_BuyProLinkLabel";
			this.m_BuyProLinkLabel.TabStop = true;
			this.m_BuyProLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.m_WebsiteLinkLabel_Clicked );
			// 
			// m_TouchScanProTextBox
			// 
			this.m_TouchScanProTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			resources.ApplyResources( this.m_TouchScanProTextBox, "m_TouchScanProTextBox" );
			this.m_TouchScanProTextBox.Name = "m_TouchScanProTextBox";
			// 
			// m_ButtonPanel
			// 
			resources.ApplyResources( this.m_ButtonPanel, "m_ButtonPanel" );
			this.m_ButtonPanel.Controls.Add( this.m_OKButton, 1, 0 );
			this.m_ButtonPanel.Controls.Add( this.m_CancelButton, 2, 0 );
			this.m_ButtonPanel.Name = "m_ButtonPanel";
			// 
			// m_OKButton
			// 
			resources.ApplyResources( this.m_OKButton, "m_OKButton" );
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.UseVisualStyleBackColor = true;
			this.m_OKButton.Click += new System.EventHandler( this.m_OKButton_Click );
			// 
			// m_CancelButton
			// 
			resources.ApplyResources( this.m_CancelButton, "m_CancelButton" );
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			this.m_CancelButton.Click += new System.EventHandler( this.m_CancelButton_Click );
			// 
			// m_TouchScanProPanel
			// 
			resources.ApplyResources( this.m_TouchScanProPanel, "m_TouchScanProPanel" );
			this.m_TouchScanProPanel.Controls.Add( this.m_WarningLabel, 0, 0 );
			this.m_TouchScanProPanel.Controls.Add( this.m_OuterPanel, 0, 1 );
			this.m_TouchScanProPanel.Name = "m_TouchScanProPanel";
			// 
			// LicenseKeyValidation
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.m_TouchScanProPanel );
			resources.ApplyResources( this, "$this" );
			this.Name = "LicenseKeyValidation";
			this.m_OuterPanel.ResumeLayout( false );
			this.m_EnterLicensePanel.ResumeLayout( false );
			this.m_EnterLicensePanel.PerformLayout();
			this.m_ButtonPanel.ResumeLayout( false );
			this.m_TouchScanProPanel.ResumeLayout( false );
			this.m_TouchScanProPanel.PerformLayout();
			this.ResumeLayout( false );
		}
		#endregion

		/// <summary>
		/// The licence this panel shows and changes: the program's activated licence (SyncClient).
		/// Its activation code is the stored key, KeyValidator decodes the keys typed here, and a key
		/// is stored by activating it with the licence service, which alone grants or refuses it.
		/// </summary>
		private static class Application
		{
			internal static ProductType ProductType { get { return ProductType.TouchScan; } }

			/// <summary>
			/// A key is valid for the major version of this program.
			/// </summary>
			internal static Version TouchScanMinimumVersion { get { return App.Options.MainForm.CurrentVersion; } }

			internal static Boolean IsProVersion { get { return Client.SyncClient.IsValid.Current?.IsEnabled == true; } }

			/// <summary>
			/// Follows the activated licence; only an activation (SetLicenseKeyRegistry) changes it,
			/// so setting it changes nothing.
			/// </summary>
			internal static Boolean IsDemoVersion
			{
				get { return Client.SyncClient.IsValid.Current?.IsValid != true; }
				set { }
			}

			internal static KeyInfo GetKeyInfo( string licenseKey )
			{
				return KeyValidator.ValidateKey( licenseKey, ProductType );
			}

			internal static StoredKeyInfo GetKeyInfo()
			{
				return new StoredKeyInfo( ( (global::Licensing.UpdateClient)Client.SyncClient.IsValid ).Current );
			}

			internal static Boolean IsValidLicenseKey( string licenseKey )
			{
				return GetKeyInfo( licenseKey ).IsKeyValid( TouchScanMinimumVersion );
			}

			/// <summary>
			/// Activates the key with the licence service (which throws when it refuses); the Pro
			/// option comes with the licence it grants.
			/// </summary>
			internal static void SetLicenseKeyRegistry( string licenseKey, string proLicenseKey )
			{
				Standard.Licensing.Customer customer = Client.SyncClient.IsValid.LoadRecord() ?? new Standard.Licensing.Customer();
				System.Threading.Tasks.Task.Run( () => Client.SyncClient.IsValid.FetchRecordAsync( licenseKey, customer ) ).GetAwaiter().GetResult();
			}
		}

		/// <summary>
		/// The activated licence as this panel shows it. A Standard licence is the full, unlimited
		/// one; its add-ons come with it, so there is no separate Pro key.
		/// </summary>
		private class StoredKeyInfo
		{
			private readonly global::Licensing.LicenseLoadResult m_Licence;

			internal StoredKeyInfo( global::Licensing.LicenseLoadResult licence )
			{
				m_Licence = licence;
			}

			internal string LicenseKeyDashes { get { return global::Licensing.ProductKeys.AddDashesEvery( m_Licence?.ProductId, 6 ); } }

			internal Boolean LicenseValid { get { return m_Licence?.IsValid == true; } }

			internal Boolean Unlimited { get { return m_Licence?.Edition == global::Licensing.LicenseType2.Standard; } }

			internal string ProfessionalKeyDashes { get { return string.Empty; } }
		}
	}
}
