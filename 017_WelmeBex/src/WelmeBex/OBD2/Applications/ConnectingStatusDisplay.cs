/*
 * Shows the progress of a connection attempt by listening to the scan tool's connection events,
 * which the constructor subscribes to. Each handler runs its control updates through
 * ThreadHelper.SyncExecute. Comment-level debug messages are added to the list, a Connected status
 * changes the title, and CommunicatingWithECU closes the dialog. The OK button works as cancel at
 * first: it sets a flag that goes back to the scan tool in the next debug message's Cancel
 * property, and that message closes the dialog. After SetErrorOccurred, the same button closes the
 * dialog directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelmeBex;
using WelmeBex.Interfaces;
using WelmeBex.Common;

namespace WelmeBex.OBD2.Applications
{
   public class ConnectingStatusDisplay : UserControl, IHasDisplayOptions
   {
      private IContext mContext;
      /// <summary>
      /// Set by the OK button. DebugMessageHandler copies it into each message's Cancel property
      /// and closes the dialog when it is set.
      /// </summary>
      private bool mCancelConnect;
      /// <summary>
      /// Once SetErrorOccurred has run, this makes the OK button close the dialog instead of
      /// requesting cancellation.
      /// </summary>
      private bool mErrorOccured;
      private App.Options.AnimationTimer mConnectingStatusAnimation;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TableLayoutPanel titleLayout;
      private System.Windows.Forms.Label titleLabel;
      private System.Windows.Forms.TableLayoutPanel layoutAndButtons;
      private System.Windows.Forms.Panel buttonPanel;
      private System.Windows.Forms.Button okButton;
      private System.Windows.Forms.TableLayoutPanel panel1;
      private System.Windows.Forms.ListView statusText;
      private System.Windows.Forms.ColumnHeader columnHeader1;
      private System.Windows.Forms.PictureBox iconBox;

      public ConnectingStatusDisplay(IContext context)
      {
         InitializeComponent();

         mContext = context;
         // Both handlers touch controls only inside SyncExecute delegates.
         mContext.ScanTool.ConnectionDebugMessageAvailable += new System.EventHandler<WelmeBex.OBD2.Interfaces.ConnectingEventArgs>(DebugMessageHandler);
         mContext.ScanTool.ConnectionStatusChanged += new System.EventHandler<WelmeBex.OBD2.ConnectionStatusChangedEventArgs>(EventHandler);
         titleLabel.Text = Properties.Resources.ConnectingToInterfaceText;
         // The delegate gets each frame from the animation and shows it in iconBox. Enabled on the
         // next line starts the cycle.
         mConnectingStatusAnimation = new App.Options.AnimationTimer(new Image[] { Properties.Resources.ConnectingA32x32, Properties.Resources.ConnectingB32x32 }, delegate(Image e) { HandleAnimationTick(e); }, 1000);
         mConnectingStatusAnimation.Running = true;
      }

      private void HandleAnimationTick(Image e)
      {
         iconBox.BackgroundImage = e;
      }

      public void Close()
      {
         // Closes the hosting popup first, then disposes this control. Disposing also disposes the
         // animation.
         PopupDialogForm.CloseDialog(this);
         Dispose();
      }

      public void SetErrorOccurred(string errorMessage)
      {
         // An empty or null message still switches the dialog into error mode; it just adds no
         // list entry.
         MethodInvoker errorInvoker = delegate
         {
            try
            {
               if (!string.IsNullOrEmpty(errorMessage))
               {
                  statusText.Items.Add(new ListViewItem(errorMessage));
               }

               // The animation is stopped before the error icon is set, so a later tick cannot
               // replace that icon.
               mConnectingStatusAnimation.Running = false;
               iconBox.BackgroundImage = Properties.Resources.Error.ToBitmap();

               titleLabel.Text = Properties.Resources.ErrorConnectingCaption;
               okButton.Text = Properties.Resources.OKText;
               mErrorOccured = true;
            }
            catch (Exception e)
            {
               HandleException(e);
            }
         };
         WelmeBex.Common.ThreadHelper.SyncExecute(this, errorInvoker);
      }

      private void HandleException(Exception e)
      {
         // Exceptions from UI updates and button handling end up here and are shown through the
         // context's status display.
         mContext.StatusDisplay.DisplayError(e);
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         try
         {
            // The connection dialog is marked open only when an owning form is found, and the mark
            // is cleared when that form closes. Any exception is swallowed, so loading the control
            // never fails here.
            Form owningForm = WelmeBex.PopupDialogForm.FindOwningForm(this);
            if (owningForm != null)
            {
               ApplicationState.SetConnectionDialogState(true);

               owningForm.FormClosed += delegate(object sender, FormClosedEventArgs fe)
              {
                 try
                 {
                    ApplicationState.SetConnectionDialogState(false);
                 }
                 catch { }
              };
            }
         }
         catch { }      
      }

      private void okButtonClickHandle(object e, EventArgs args)
      {
         try
         {
            // Without an error, a click only sets the cancel flag. The cancel takes effect when
            // the next debug message arrives.
            if (mErrorOccured)
            {
               Close();
            }
            mCancelConnect = true;
            // Disabling the button stops further clicks.
            okButton.Enabled = false;
         }
         catch (Exception ex)
         {
            HandleException(ex);
         }
      }

      private void EventHandler(object e, WelmeBex.OBD2.ConnectionStatusChangedEventArgs args)
      {
         WelmeBex.Common.ThreadHelper.SyncExecute(this, delegate()
         {
            try
            {
               // Any status other than these two is ignored.
               if (args.ConnectionStatus == WelmeBex.Interfaces.ConnectionStatus.ConnectedToECU)
               {
                  Close();
               }
               else if (args.ConnectionStatus == WelmeBex.Interfaces.ConnectionStatus.ConnectedToInterface)
               {
                  titleLabel.Text = Properties.Resources.ConnectingToECUText;
               }
            }
            catch (Exception ex)
            {
               HandleException(ex);
            }
         });
      }

      private void DebugMessageHandler(object e, WelmeBex.OBD2.Interfaces.ConnectingEventArgs args)
      {
         // Cancel is set on the calling thread before the UI work, so the flag reaches the event
         // source in the same args object.
         args.Cancel = mCancelConnect;
         WelmeBex.Common.ThreadHelper.SyncExecute(this, delegate()
         {
            try
            {
               if (mCancelConnect)
               {
                  Close();
               }
               else if (args.DebugLevel == WelmeBex.OBD2.Interfaces.MessageDebugLevel.Comment && !string.IsNullOrEmpty(args.Message))
               {
                  statusText.Items.Add(new ListViewItem(args.Message));
               }
            }
            catch (Exception ex)
            {
               HandleException(ex);
            }
         });
      }

      public string TitleText
      {
         get
         {
            // A fixed caption for the host. It does not follow the changes made to titleLabel.
            return Properties.Resources.ConnectingText;
         }
      }

      public Icon Icon
      {
         get
         {
            // No icon is given to the host.
            return null;
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
         // The animation is disposed on every call, whatever the disposing flag is.
         mConnectingStatusAnimation.Dispose();
         // A disposed display takes no more of the scan tool's events (a later disconnect would
         // call it).
         mContext.ScanTool.ConnectionDebugMessageAvailable -= DebugMessageHandler;
         mContext.ScanTool.ConnectionStatusChanged -= EventHandler;
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectingStatusDisplay));
         this.layoutAndButtons = new System.Windows.Forms.TableLayoutPanel();
         this.panel1 = new System.Windows.Forms.TableLayoutPanel();
         this.titleLabel = new System.Windows.Forms.Label();
         this.statusText = new System.Windows.Forms.ListView();
         this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
         this.titleLayout = new System.Windows.Forms.TableLayoutPanel();
         this.buttonPanel = new System.Windows.Forms.Panel();
         this.okButton = new System.Windows.Forms.Button();
         this.iconBox = new System.Windows.Forms.PictureBox();
         this.layoutAndButtons.SuspendLayout();
         this.panel1.SuspendLayout();
         this.titleLayout.SuspendLayout();
         this.buttonPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
         this.SuspendLayout();
         // 
         // layoutAndButtons
         // 
         resources.ApplyResources(this.layoutAndButtons, "layoutAndButtons");
         this.layoutAndButtons.Controls.Add(this.panel1, 0, 0);
         this.layoutAndButtons.Controls.Add(this.statusText, 0, 1);
         this.layoutAndButtons.Name = "layoutAndButtons";
         // 
         // panel1
         // 
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Controls.Add(this.titleLabel, 1, 0);
         this.panel1.Controls.Add(this.iconBox, 0, 0);
         this.panel1.Name = "panel1";
         // 
         // titleLabel
         // 
         resources.ApplyResources(this.titleLabel, "titleLabel");
         this.titleLabel.BackColor = System.Drawing.Color.White;
         this.titleLabel.Name = "titleLabel";
         // 
         // statusText
         // 
         this.statusText.BackColor = System.Drawing.Color.WhiteSmoke;
         this.statusText.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
         resources.ApplyResources(this.statusText, "statusText");
         this.statusText.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.statusText.MultiSelect = false;
         this.statusText.Name = "statusText";
         this.statusText.UseCompatibleStateImageBehavior = false;
         this.statusText.View = System.Windows.Forms.View.Details;
         // 
         // columnHeader1
         // 
         resources.ApplyResources(this.columnHeader1, "columnHeader1");
         // 
         // titleLayout
         // 
         resources.ApplyResources(this.titleLayout, "titleLayout");
         this.titleLayout.Controls.Add(this.layoutAndButtons, 0, 0);
         this.titleLayout.Controls.Add(this.buttonPanel, 0, 1);
         this.titleLayout.Name = "titleLayout";
         // 
         // buttonPanel
         // 
         this.buttonPanel.Controls.Add(this.okButton);
         resources.ApplyResources(this.buttonPanel, "buttonPanel");
         this.buttonPanel.Name = "buttonPanel";
         // 
         // okButton
         // 
         resources.ApplyResources(this.okButton, "okButton");
         this.okButton.Name = "okButton";
         this.okButton.UseVisualStyleBackColor = true;
         this.okButton.Click += new System.EventHandler(this.okButtonClickHandle);
         // 
         // iconBox
         // 
         this.iconBox.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.iconBox, "iconBox");
         this.iconBox.Name = "iconBox";
         this.iconBox.TabStop = false;
         // 
         // ConnectingStatusDisplay
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.titleLayout);
         this.Name = "ConnectingStatusDisplay";
         this.layoutAndButtons.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.titleLayout.ResumeLayout(false);
         this.buttonPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
