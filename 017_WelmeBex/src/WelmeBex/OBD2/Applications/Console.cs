/*
 * Lets the user type one diagnostic request, or replay a text file of requests, and shows each
 * request with the scan tool's response in a read-only log that can be cleared or saved. Scan tool
 * calls always run through ThreadHelper.AsyncExecute, and their results are passed back to the UI
 * thread with SyncExecute or SyncExecuteInvoke before any control is touched. SetEnabledStates
 * disables the input controls while a call is in flight and re-enables them from the current
 * connection state when it ends. Connection and pause events from the context keep the toolbar in
 * step, so Initialize must run before any handler can fire.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using WelmeBex.Common;
using WelmeBex.Interfaces;
using WelmeBex.Utilities;
using WelmeBex.Controls;
using ConnectionStatusChangedEventArgs = WelmeBex.OBD2.ConnectionStatusChangedEventArgs;
using System.IO;
namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// Provides console access to the scan tool.
    /// </summary>
    public class Console : System.Windows.Forms.UserControl, ISupportColorThemes
    {
        /// <summary>
        /// Set only by Initialize and used by every handler, so it is null until then.
        /// </summary>
        private IContext m_context;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read-only, so only AppendResponseText and HandleNew change it; its text is what
        /// SaveResponseData writes.
        /// </summary>
        private System.Windows.Forms.RichTextBox m_responsePanel;
        private System.Windows.Forms.ToolStripContainer m_toolStripContainer;
        private System.Windows.Forms.ToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_go;
        private System.Windows.Forms.ToolStripTextBox m_requestEntry;
        private System.Windows.Forms.ToolStripSeparator m_separator1;
        private System.Windows.Forms.ToolStripButton m_new;
        /// <summary>
        /// Its Click runs HandleSave; it stays disabled until at least one response has been
        /// appended, and HandleNew disables it again.
        /// </summary>
        private System.Windows.Forms.ToolStripButton m_stop;
        private System.Windows.Forms.ToolStripSeparator m_separator2;
        private System.Windows.Forms.ToolStripSeparator m_separator3;
        /// <summary>
        /// Its Click runs HandleStop and its Checked state mirrors the pause state, but the
        /// constructor hides it.
        /// </summary>
        private System.Windows.Forms.ToolStripButton m_stopRefresh;
        private System.Windows.Forms.ToolStripButton m_logPlayback;
        /// <summary>
        /// Kept as a field so InitialDirectory carries the last-used folder from one playback to
        /// the next.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog m_fileOpenDialog;
        private System.Windows.Forms.ToolStripSeparator m_moduleSeparator;
        private System.Windows.Forms.ToolStripLabel m_moduleLabel;
        /// <summary>
        /// Filled and shown only in the Pro edition (the licence rules' IsEnabled); its text picks the module that
        /// HandleGo passes to ReadData.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox m_moduleEntry;
        private System.Windows.Forms.TableLayoutPanel m_layoutPanel;
        private System.Windows.Forms.TableLayoutPanel m_warningPanel;
        private System.Windows.Forms.PictureBox m_warningIcon;
        private System.Windows.Forms.Label m_warningLabel;

        /// <summary>
        /// Constructor for the <see cref="WelmeBex.OBD2.Applications.Console"/> class.
        /// </summary>
        public Console()
        {
            InitializeComponent();
            m_warningLabel.Text = Properties.Resources.RawObdCommandWarning;
            // Nothing has been logged yet, so saving starts disabled.
            m_stop.Enabled = false;

            //Force the user to stop the monitoring so that the console can send requests.
            m_stopRefresh.Visible = false;
            m_separator3.Visible = false;
        }

        /// <inheritdoc/>
        public void Initialize( IContext context )
        {
            m_context = context;
            // Matches the controls to the connection state that exists now, because the event
            // subscribed below reports only later changes.
            SetEnabledStates( m_context.ScanTool.Connected );

            //allow control to be updated by other threads
            m_context.ScanTool.ConnectionStatusChanged +=
                new EventHandler<ConnectionStatusChangedEventArgs>( ScanTool_ConnectionStatusChanged );

            // Pausing or resuming from anywhere, not just HandleStop, refreshes the toggle's
            // checked state.
            m_context.PidMonitor.PausedStateChanged += delegate { UpdateControlStates(); };

            // add the values to the ComboBox in the "pro" version only
            if (Client.SyncClient.IsValid.Current?.IsEnabled != true)
            {
                m_moduleSeparator.Visible = false;
                m_moduleLabel.Visible = false;
                m_moduleEntry.Visible = false;
            }
            else
            {
                m_moduleEntry.Items.AddRange(new object[] {
            Properties.Resources.Auto32,
            Properties.Resources.Module32,
            Properties.Resources.Module42,
            Properties.Resources.Module52,
            Properties.Resources.Module62,
            Properties.Resources.Module72});

                // Index 0 is the Auto32 entry, which HandleGo turns into a null module, so
                // requests start out without a module argument.
                m_moduleEntry.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Leaves m_stop (save) alone, so a request in flight never blocks saving the log once it
        /// is enabled.
        /// </summary>
        private void SetEnabledStates( bool active )
        {
            m_go.Enabled = active;
            m_requestEntry.Enabled = active;
            m_logPlayback.Enabled = active;
            m_moduleEntry.Enabled = active;
        }
        /// <inheritdoc/>
        public void SetColorMode( ColorTheme theme )
        {
            //update control itself
            Themer.RecurseControlColorTheme( this, theme );

            //send/receive panel should keep the same combo back <-> fore for all skins
            m_responsePanel.BackColor = System.Drawing.Color.Black;
            // These fixed colours are set after RecurseControlColorTheme; done earlier, the theme
            // pass would overwrite them.
            m_responsePanel.ForeColor = System.Drawing.Color.FromArgb( 192, 192, 192 );
            m_requestEntry.BackColor = System.Drawing.Color.White;
            m_requestEntry.ForeColor = System.Drawing.Color.Black;
        }
        /// <summary>
        /// Runs on a worker thread: each line, empty ones included, goes to ReadData in turn, so
        /// one slow or failing request holds up the rest. A ReadData exception ends the loop and
        /// reaches the caller's catch.
        /// </summary>
        private void ReadScript( string scriptFile )
        {
            using ( FileStream fs = new FileStream( scriptFile, FileMode.Open, FileAccess.Read ) )
            using ( StreamReader sr = new StreamReader( fs ) )
            {
                string line = null;
                while ( (line = sr.ReadLine()) != null )
                {
                    string response = m_context.ScanTool.ReadData( line );
                    // Declared inside the loop so the delegate captures this line's value rather
                    // than the shared loop variable that the next ReadLine overwrites.
                    string responseLine = line;
                    ThreadHelper.SyncExecuteInvoke
                        ( this,
                          delegate {
                              try
                              {
                                  AppendResponseText ( responseLine, response );
                              }
                              catch ( Exception x )
                              {
                                  DisplayException(x);
                              }
                          }
                        );
                }
            }
        }

        /// <summary>
        /// Reads the request text and module selection on the UI thread before going async, so the
        /// worker needs no control access to build the call.
        /// </summary>
        private void HandleGo()
        {
            //noinspection AccessToModifiedClosure
            string request = m_requestEntry.Text;
            string module = null;
            if (Client.SyncClient.IsValid.Current?.IsEnabled == true)
            {
                module = m_moduleEntry.Text;
                // Choosing Auto32 maps to null, and so does an empty combo, so both take the
                // single-argument ReadData overload below.
                if (module == Properties.Resources.Auto32)
                    module = null;
            }
            // Disabled before the async call so a second Enter or click cannot start an
            // overlapping request.
            SetEnabledStates( false );
            ThreadHelper.AsyncExecute
                ( 
                  delegate
                      {
                          try
                          {
                              string data;
                              if (string.IsNullOrEmpty(module))
                              {
                                  data = m_context.ScanTool.ReadData(request);
                              }
                              else
                              {
                                  data = m_context.ScanTool.ReadData(request, module);
                              }

                              ThreadHelper.SyncExecute( this,
                                delegate {
                                  try
                                  {
                                      AppendResponseText ( request, data );
                                      m_stop.Enabled = true;
                                      // Re-enables from the live Connected value, not simply true,
                                      // in case the adapter dropped during the request.
                                      SetEnabledStates( m_context.ScanTool.Connected );
                                  }
                                  catch ( Exception x )
                                  {
                                      DisplayException(x);
                                  }
                              } 
                              );
                          }
                          catch ( Exception x )
                          {
                              DisplayException(x);
                              ThreadHelper.SyncExecute( this,
                                delegate {
                                  SetEnabledStates( m_context.ScanTool.Connected );
                              } );
                          }
                      }
                );
        }

        /// <summary>
        /// Passes request, a newline and response as format arguments 0, 1 and 2 of the
        /// ResponseText resource, so that resource decides the layout and the separator between
        /// exchanges.
        /// </summary>
        private void AppendResponseText(string request, string response)
        {
            m_responsePanel.AppendText ( string.Format ( Properties.Resources.ResponseText,
                                                         request,
                                                         Environment.NewLine, 
                                                         response ));
            // Scrolls to the caret so the newest exchange stays in view.
            m_responsePanel.ScrollToCaret();
        }

        /// <summary>
        /// Cancelling the dialog writes nothing; FileMode.Create truncates an existing file of the
        /// chosen name.
        /// </summary>
        private void SaveResponseData()
        {
            using ( SaveFileDialog dlg = new SaveFileDialog() )
            {
                dlg.InitialDirectory = m_context.MyDocumentsPath;
                dlg.DefaultExt = Properties.Resources.CsvFileExtension;
                dlg.Filter = Properties.Resources.CsvFileFilter;
                dlg.FileName = string.Format( Properties.Resources.DefaultLogFileNameFormat, LogsPage.GetDateTimeStamp( DateTime.Now ) );
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    //write it out
                    using ( FileStream fs = new FileStream( dlg.FileName, FileMode.Create ) )
                    using ( StreamWriter sw = new StreamWriter( fs ) )
                    {
                        // Every ResponseLineEnd in the log becomes SaveFileLineEnd before writing,
                        // and WriteLine adds one more line break at the end.
                        sw.WriteLine(m_responsePanel.Text.Replace(Properties.Resources.ResponseLineEnd, Properties.Resources.SaveFileLineEnd));
                    }
                }
            }
        }
        private void DisplayException( Exception x )
        {
            m_context.StatusDisplay.DisplayError( x );
        }

        /// <summary>
        /// May be raised off the UI thread, so the state change is marshalled before it touches
        /// controls.
        /// </summary>
        private void ScanTool_ConnectionStatusChanged( object sender, ConnectionStatusChangedEventArgs e )
        {
            ThreadHelper.SyncExecute( this,
                                      delegate
                                      {
                                          try
                                          {
                                              SetEnabledStates( e.Connected );
                                          }
                                          catch ( Exception x )
                                          {
                                              DisplayException ( x );
                                          }
                                      } );
        }

        private void m_go_Click( object sender, EventArgs e )
        {
            try
            {
                HandleGo();
            }
            catch ( Exception x )
            {
                 DisplayException(x);
            }
        }

 

        private void HandleRequestKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only Enter ('\r') sends; other keys pass through to the text box unchanged.
                if (e.KeyChar == '\r')
                    HandleGo();
            }
            catch ( Exception x )
            {
                 DisplayException(x);
            }
        }

 
        private void HandleNew(object sender, EventArgs e)
        {
            try
            {
                m_responsePanel.Clear();
                m_stop.Enabled = false;
            }
            catch ( Exception x )
            {
                 DisplayException(x);
            }
        }

        private void HandleSave(object sender, EventArgs e)
        {
            try
            {
                SaveResponseData();
            }
            catch ( Exception x )
            {
                DisplayException(x);
            }
        }

        /// <summary>
        /// Toggles the monitor; the button's checked state is updated later through
        /// PausedStateChanged and UpdateControlStates, not here.
        /// </summary>
        private void HandleStop(object sender, EventArgs e)
        {
            try
            {
                if ( m_context.PidMonitor.IsPaused )
                    m_context.PidMonitor.Resume();
                else
                    m_context.PidMonitor.Pause();
            }
            catch ( Exception x )
            {
                 DisplayException(x);
            }
        }

        private void UpdateControlStates()
        {
            // Marshalled because PausedStateChanged can arrive from whichever thread changed the
            // monitor's state.
            ThreadHelper.SyncExecute( this,
                                      delegate
                                          {
                                              try
                                              {
                                                  m_stopRefresh.Checked = m_context.PidMonitor.IsPaused;
                                              }
                                              catch ( Exception x )
                                              {
                                                  DisplayException( x );
                                              }
                                          } );
        }

        private void HandleLogPlayback( object sender, EventArgs e )
        {
            MethodInvoker invoker = null;
            try
            {
                // Falls back to the documents folder only the first time; afterwards the folder of
                // the last chosen file is kept.
                if ( string.IsNullOrEmpty( m_fileOpenDialog.InitialDirectory ) )
                    m_fileOpenDialog.InitialDirectory = m_context.MyDocumentsPath;
                if (m_fileOpenDialog.ShowDialog( this ) == DialogResult.OK )
                {
                    m_fileOpenDialog.InitialDirectory = Path.GetDirectoryName( m_fileOpenDialog.FileName );

                    // Disabled before playback starts so requests typed by hand cannot interleave
                    // with the script.
                    SetEnabledStates( false );

                    //noinspection AccessToModifiedClosure
                    invoker = delegate {
                        try
                        {
                            ReadScript( m_fileOpenDialog.FileName );
                        }
                        catch ( Exception x )
                        {
                            DisplayException( x );
                        }
                        finally
                        {
                            // Runs whether ReadScript finishes or throws, so the controls and the
                            // save button always come back after playback, gated on the current
                            // connection.
                            ThreadHelper.SyncExecute( this,
                                                      delegate 
                                                      {
                                                          m_stop.Enabled = true;
                                                          SetEnabledStates( m_context.ScanTool.Connected );
                                                      } );
                        }
                    };
                    ThreadHelper.AsyncExecute( invoker);
                }
            }
            catch ( Exception x )
            {
                DisplayException(x);
            }
        }

        /// <inheritdoc/>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only when disposing is true and it is not null; base.Dispose
            // always runs.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the toolbar in this left-to-right order: new, save, separator, pause toggle,
        /// separator, playback, separator, request box, go, then the module separator, label and
        /// combo. Below the toolbar, the warning row goes above the response log (rows 0 and 1).
        /// Layout stays suspended until every child has been added and the resource values applied.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Console ) );
            this.m_toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.m_responsePanel = new System.Windows.Forms.RichTextBox();
            this.m_toolStrip = new System.Windows.Forms.ToolStrip();
            this.m_new = new System.Windows.Forms.ToolStripButton();
            this.m_stop = new System.Windows.Forms.ToolStripButton();
            this.m_separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_stopRefresh = new System.Windows.Forms.ToolStripButton();
            this.m_separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_logPlayback = new System.Windows.Forms.ToolStripButton();
            this.m_separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_requestEntry = new System.Windows.Forms.ToolStripTextBox();
            this.m_go = new System.Windows.Forms.ToolStripButton();
            this.m_moduleSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.m_moduleLabel = new System.Windows.Forms.ToolStripLabel();
            this.m_moduleEntry = new System.Windows.Forms.ToolStripComboBox();
            this.m_fileOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.m_layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_warningPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_warningIcon = new System.Windows.Forms.PictureBox();
            this.m_warningLabel = new System.Windows.Forms.Label();
            this.m_toolStripContainer.ContentPanel.SuspendLayout();
            this.m_toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.m_toolStripContainer.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            this.m_layoutPanel.SuspendLayout();
            this.m_warningPanel.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_warningIcon ) ).BeginInit();
            this.SuspendLayout();
            // 
            // m_toolStripContainer
            // 
            this.m_toolStripContainer.ContentPanel.Controls.Add( this.m_layoutPanel );
            resources.ApplyResources( this.m_toolStripContainer.ContentPanel, "m_toolStripContainer.ContentPanel" );
            resources.ApplyResources( this.m_toolStripContainer, "m_toolStripContainer" );
            this.m_toolStripContainer.Name = "m_toolStripContainer";
            this.m_toolStripContainer.TopToolStripPanel.Controls.Add( this.m_toolStrip );
            // 
            // m_responsePanel
            // 
            resources.ApplyResources( this.m_responsePanel, "m_responsePanel" );
            this.m_responsePanel.Name = "m_responsePanel";
            this.m_responsePanel.ReadOnly = true;
            // 
            // m_toolStrip
            // 
            resources.ApplyResources( this.m_toolStrip, "m_toolStrip" );
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size( 32, 32 );
            this.m_toolStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.m_new,
            this.m_stop,
            this.m_separator3,
            this.m_stopRefresh,
            this.m_separator2,
            this.m_logPlayback,
            this.m_separator1,
            this.m_requestEntry,
            this.m_go,
            this.m_moduleSeparator,
            this.m_moduleLabel,
            this.m_moduleEntry} );
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Stretch = true;
            // 
            // m_new
            // 
            this.m_new.Image = Properties.Resources.New32x32;
            resources.ApplyResources( this.m_new, "m_new" );
            this.m_new.Name = "m_new";
            this.m_new.Click += new System.EventHandler( this.HandleNew );
            // 
            // m_stop
            // 
            this.m_stop.Image = Properties.Resources.Save32x32;
            resources.ApplyResources( this.m_stop, "m_stop" );
            this.m_stop.Name = "m_stop";
            this.m_stop.Click += new System.EventHandler( this.HandleSave );
            // 
            // m_separator3
            // 
            this.m_separator3.Name = "m_separator3";
            resources.ApplyResources( this.m_separator3, "m_separator3" );
            // 
            // m_stopRefresh
            // 
            this.m_stopRefresh.Image = Properties.Resources.Pause32x32;
            resources.ApplyResources( this.m_stopRefresh, "m_stopRefresh" );
            this.m_stopRefresh.Name = "m_stopRefresh";
            this.m_stopRefresh.Click += new System.EventHandler( this.HandleStop );
            // 
            // m_separator2
            // 
            this.m_separator2.Name = "m_separator2";
            resources.ApplyResources( this.m_separator2, "m_separator2" );
            // 
            // m_logPlayback
            // 
            this.m_logPlayback.Image = Properties.Resources.ConsolePlayFile32x32;
            resources.ApplyResources( this.m_logPlayback, "m_logPlayback" );
            this.m_logPlayback.Name = "m_logPlayback";
            this.m_logPlayback.Click += new System.EventHandler( this.HandleLogPlayback );
            // 
            // m_separator1
            // 
            this.m_separator1.Name = "m_separator1";
            resources.ApplyResources( this.m_separator1, "m_separator1" );
            // 
            // m_requestEntry
            // 
            this.m_requestEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_requestEntry.Name = "m_requestEntry";
            resources.ApplyResources( this.m_requestEntry, "m_requestEntry" );
            this.m_requestEntry.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.HandleRequestKeyPress );
            // 
            // m_go
            // 
            this.m_go.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_go.Image = Properties.Resources.ConsoleRead32x32;
            resources.ApplyResources( this.m_go, "m_go" );
            this.m_go.Name = "m_go";
            this.m_go.Click += new System.EventHandler( this.m_go_Click );
            // 
            // m_moduleSeparator
            // 
            this.m_moduleSeparator.Name = "m_moduleSeparator";
            resources.ApplyResources( this.m_moduleSeparator, "m_moduleSeparator" );
            // 
            // m_moduleLabel
            // 
            this.m_moduleLabel.Name = "m_moduleLabel";
            resources.ApplyResources( this.m_moduleLabel, "m_moduleLabel" );
            // 
            // m_moduleEntry
            // 
            this.m_moduleEntry.Name = "m_moduleEntry";
            resources.ApplyResources( this.m_moduleEntry, "m_moduleEntry" );
            // 
            // m_layoutPanel
            // 
            resources.ApplyResources( this.m_layoutPanel, "m_layoutPanel" );
            this.m_layoutPanel.Controls.Add( this.m_warningPanel, 0, 0 );
            this.m_layoutPanel.Controls.Add( this.m_responsePanel, 0, 1 );
            this.m_layoutPanel.Name = "m_layoutPanel";
            // 
            // m_warningPanel
            // 
            resources.ApplyResources( this.m_warningPanel, "m_warningPanel" );
            this.m_warningPanel.Controls.Add( this.m_warningIcon, 0, 0 );
            this.m_warningPanel.Controls.Add( this.m_warningLabel, 1, 0 );
            this.m_warningPanel.Name = "m_warningPanel";
            // 
            // m_warningIcon
            // 
            resources.ApplyResources( this.m_warningIcon, "m_warningIcon" );
            this.m_warningIcon.Image = Properties.Resources.Warning24x24;
            this.m_warningIcon.Name = "m_warningIcon";
            this.m_warningIcon.TabStop = false;
            // 
            // m_warningLabel
            // 
            resources.ApplyResources( this.m_warningLabel, "m_warningLabel" );
            this.m_warningLabel.Name = "m_warningLabel";
            // 
            // Console
            // 
            this.Controls.Add( this.m_toolStripContainer );
            this.Name = "Console";
            resources.ApplyResources( this, "$this" );
            this.m_toolStripContainer.ContentPanel.ResumeLayout( false );
            this.m_toolStripContainer.TopToolStripPanel.ResumeLayout( false );
            this.m_toolStripContainer.TopToolStripPanel.PerformLayout();
            this.m_toolStripContainer.ResumeLayout( false );
            this.m_toolStripContainer.PerformLayout();
            this.m_toolStrip.ResumeLayout( false );
            this.m_toolStrip.PerformLayout();
            this.m_layoutPanel.ResumeLayout( false );
            this.m_warningPanel.ResumeLayout( false );
            this.m_warningPanel.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_warningIcon ) ).EndInit();
            this.ResumeLayout( false );
        }
    }
}
