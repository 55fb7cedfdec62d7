/*
 * Shows a vehicle's identification values and in-use performance counters read from the scan tool
 * in two bound grids, and saves, reloads and exports them. Initialize must run before anything
 * else, since it supplies the context, status display and scan tool that the other members use. A
 * read starts when the page becomes active while connected and not yet read, when a connection
 * appears while the page is active, or from the retrieve button. RetrieveData performs the read on
 * its calling thread and routes every UI change through ThreadHelper.SyncExecute with this
 * control. Results are kept in RetrievedData, whose setter enables the save and report buttons,
 * and initialDataRequest records whether a read has succeeded since the last disconnect.
 */
namespace WelmeBex.OBD2.Applications
{
   using System;
   using System.Drawing;
   using System.Globalization;
   using System.IO;
   using System.Text;
   using System.Windows.Forms;
   using System.Xml;
   using Infragistics.Win;
   using Infragistics.Win.Misc;
   using Infragistics.Win.UltraWinTabControl;
   using WelmeBex.Common;
   using WelmeBex.Interfaces;
   using WelmeBex.Utilities;
   using WelmeBex.Utilities.Html;

   /// <summary>
   /// Display general vehicle information.
   /// </summary>
   public partial class VehicleInformation : UserControl, ISupportColorThemes
   {
      #region Fields

      /// <summary>
      /// Version written to saved files.
      /// </summary>
      private const string VersionNumber = "1.00";

      /// <summary>
      /// Filter used by the save and load dialogs.
      /// </summary>
      private static readonly string fileFilter = string.Format("{0}|*.{1}", Properties.Resources.Service09XmlDescription, Properties.Resources.Service09XmlFileExtension);

      /// <summary>
      /// Set true only at the end of a RetrieveData that did not throw, and cleared on disconnect;
      /// while false, activating the page when connected starts a read.
      /// </summary>
      private bool initialDataRequest;
      /// <summary>
      /// These three are null until Initialize assigns them, so any member that touches them
      /// earlier throws a NullReferenceException, including a change of PageActive.
      /// </summary>
      private IErrorDisplay statusDisplay;
      private ScanTool scanTool;
      private IContext context;
      /// <summary>
      /// Created in the constructor with InvokeStatusImage as its callback; RetrieveData turns it
      /// on for the length of a read.
      /// </summary>
      private App.Options.AnimationTimer statusAnimation;
      /// <summary>
      /// Backing value of PageActive; OnConnectionStatusChanged also reads it to decide whether to
      /// read as soon as a connection appears.
      /// </summary>
      private bool tabActive;
      /// <summary>
      /// Null until a read finishes or a file is loaded; assigned through RetrievedData so the save
      /// and report buttons follow it.
      /// </summary>
      private Service09Results retrievedData;

      #endregion Fields

      #region Constructors
      
      /// <summary>
      /// Constructs an instance of the VehicleInformation class.
      /// </summary>
      public VehicleInformation()
      {
         // Setup the form.
         this.InitializeComponent();

         // Hide the status.
         this.SetStatus(null);

         // Create the busy animation shown in the status label.
         this.statusAnimation = App.Options.AnimationTimer.Create(this.InvokeStatusImage);

         // Set the control text.
         this.vehicleInfoLabel.Text = WelmeBex.Resources.General.Strings.GeneralInformationText;
         this.perfTrackingLabel.Text = WelmeBex.Resources.General.Strings.InPerformanceTrackingText;
      }

      #endregion Constructors

      #region Properties

      /// <summary>
      /// Gets the path of the documents folder
      /// </summary>
      private string FolderPath
      {
         get
         {
            // Comes from the context, so it is only usable after Initialize.
            return this.context.MyDocumentsPath;
         }
      }

      /// <summary>
      /// Get/Set whether the form is the current active page.
      /// </summary>
      public bool PageActive
      {
         get
         {
            return this.tabActive;
         }

         set
         {
            MethodInvoker initialize = null;

            // Setting the current value again does nothing, so re-activating an already active
            // page never starts a second read.
            if (this.tabActive != value)
            {
               this.tabActive = value;
               // A read is queued only for the first activation after a connection; once
               // initialDataRequest is true, switching pages reuses the shown data. Example:
               // activating while disconnected does nothing here, and the later connection event
               // reads because tabActive is already true.
               if (this.scanTool.Connected && this.tabActive && (!this.initialDataRequest))
               {
                  if (initialize == null)
                  {
                     // TryRetrieveData is queued rather than RetrieveData so a failed read is
                     // shown in the status display instead of escaping the queued task.
                     initialize = new MethodInvoker(this.TryRetrieveData);
                  }

                  // Display the vehicle information.
                  ThreadHelper.AsyncExecute(initialize);
               }
            }
         }
      }

      /// <summary>
      /// Get/Set a Service09Results object.
      /// </summary>
      private Service09Results RetrievedData
      {
         get
         {
            return this.retrievedData;
         }

         set
         {
            // The field is assigned before the delegate runs, so the button states below reflect
            // the new value, including null.
            this.retrievedData = value;
            ThreadHelper.SyncExecute(this, new MethodInvoker(delegate()
            {
               try
               {
                  // vehicleInfoToolStripButton is the save button (its Click runs
                  // OnButtonSaveClick); save and report are both enabled only while there is data
                  // to write.
                  this.vehicleInfoToolStripButton.Enabled = this.retrievedData != null;
                  this.reportToolStripButton.Enabled = this.vehicleInfoToolStripButton.Enabled;
               }
               catch (Exception e)
               {
                  this.DisplayError(e);
               }
            }));
         }
      }
      #endregion Properties

      #region Methods

      /// <summary>
      /// Sets the color of the control.
      /// </summary>
      public void SetColorMode(ColorTheme theme)
      {
         Themer.RecurseControlColorTheme(this, theme);
      }

      /// <summary>
      /// Initializes the control.
      /// </summary>
      public void Initialize(IContext context)
      {
         // Creating the window handle here means it exists before the connection event is
         // subscribed, even if the control has not yet been shown.
         this.CreateHandle();
         this.context = context;
         this.statusDisplay = context.StatusDisplay;
         this.scanTool = context.ScanTool;
         // Each call adds another handler, so calling Initialize twice would run
         // OnConnectionStatusChanged twice per connection change.
         this.scanTool.ConnectionStatusChanged += new System.EventHandler<ConnectionStatusChangedEventArgs>(this.OnConnectionStatusChanged);
         // After this, the button's state follows OnConnectionStatusChanged.
         this.retrieveToolStripButton.Enabled = this.scanTool.Connected;

         // For the touch screen size we must remove some columns.
         if (context.Preferences.Layout.TouchScreenSize)
         {
            // The minimum is lowered before the width, so the width is never set below the current
            // minimum; both reduced values must still be valid column widths.
            this.traceabilityValueColumn.MinimumWidth -= 175;
            this.traceabilityValueColumn.Width -= 175;
         }
      }

      /// <summary>
      /// Display an error
      /// </summary>
      /// <param name="e">Exception to show</param>
      private void DisplayError(Exception e)
      {
         ((IErrorDisplay)this.statusDisplay).DisplayError(e);
      }

      /// <summary>
      /// Retrieve the data and show any error.
      /// </summary>
      private void TryRetrieveData()
      {
         // Used as the queued task from PageActive, where nothing else would catch an exception
         // from the read.
         try
         {
            this.RetrieveData();
         }
         catch (Exception e)
         {
            this.DisplayError(e);
         }
      }

      /// <summary>
      /// Retrieve the data.
      /// </summary>
      private void RetrieveData()
      {
         Service09Results service09;
         MethodInvoker backgroundTask = null;
         MethodInvoker foregroundTask = null;

         try
         {
            if (backgroundTask == null)
            {
               // Puts the control into its busy state: shows the reading text, clears any old
               // image, disables retrieve so the button cannot start a second read, and starts the
               // animation.
               backgroundTask = new MethodInvoker(delegate()
               {
                  try
                  {
                     this.SetStatus(Properties.Resources.ReadingDataText);
                     // SetStatus with text leaves the image alone, so it is cleared here before
                     // the animation takes over.
                     this.InvokeStatusImage(null);
                     this.retrieveToolStripButton.Enabled = false;
                     this.statusAnimation.Running = true;
                  }
                  catch (Exception e)
                  {
                     this.DisplayError(e);
                  }
               });
            }

            // Issued before the read below so the busy state is set while the adapter is queried.
            ThreadHelper.SyncExecute(this, backgroundTask);

            // Retrieve the data.
            service09 = this.scanTool.ReadService09Results();

            // Display the information.
            this.InvokeVehicleInformation(service09.VehicleInformation);
            // Both grids are refreshed before RetrievedData is set, so the save and report buttons
            // come on only after the new rows have been put in the grids.
            this.InvokePerformanceTracking(service09.TrackingCounters);

            // Skipped, along with the flag below, when the read throws, so the previous data stays
            // and a later activation tries again.
            this.RetrievedData = service09;

            // Mark the data as retrieved.
            this.initialDataRequest = true;
         }
         finally
         {
            // The finally runs whether or not the read threw, so the busy state is always undone;
            // an exception then continues to the caller, which reports it.
            if (foregroundTask == null)
            {
               foregroundTask = new MethodInvoker(delegate()
               {
                  try
                  {
                     // The animation is stopped before the status is cleared so it cannot put a
                     // frame back after SetStatus(null) has removed the image.
                     this.statusAnimation.Running = false;
                     this.SetStatus(null);
                     // Re-enabled after both success and failure, so the user can always retry.
                     this.retrieveToolStripButton.Enabled = true;
                  }
                  catch (Exception e)
                  {
                     this.DisplayError(e);
                  }
               });
            }

            ThreadHelper.SyncExecute(this, foregroundTask);
         }
      }

      /// <summary>
      /// Invokes the display of technical information.
      /// </summary>
      /// <param name="information">Vehicle information to invoke.</param>
      private void InvokeVehicleInformation(WelmeBex.OBD2.VehicleInformation information)
      {
         // Refills the identification grid with one VIN row, then one row per calibration ID and
         // per calibration verification number in collection order. The first constructor argument
         // lands in the name column, which binds ECU, and the second in the value column.
         ThreadHelper.SyncExecute(this, delegate()
         {
            try
            {
               // Suspend information data binding UI updates until the method exits.
               this.technicalInfoBindingSource.SuspendBinding();

               // Remove all the information list items.
               this.technicalInfoBindingSource.Clear();

               // Null information leaves the grid empty after the clear above.
               if (information != null)
               {
                  // Add the VIN number.
                  this.technicalInfoBindingSource.Add(new ECUValueString(Properties.Resources.VINNumberText, information.VehicleIdentificationNumber));

                  // Add the calibration IDs.
                  foreach (ECUValueString current in information.CalibrationIds)
                  {
                     // Without an ECU the resource text is shown as it stands; with one, the text
                     // is used as a format string with the ECU as {0} and the value as {1}, so an
                     // ECU named A yields that text with A in place of {0}.
                     if (string.IsNullOrEmpty(current.ECU))
                     {
                        this.technicalInfoBindingSource.Add(new ECUValueString(WelmeBex.Resources.General.Strings.CalibrationIDText, current.Value));
                     }
                     else
                     {
                        this.technicalInfoBindingSource.Add(new ECUValueString(string.Format(WelmeBex.Resources.General.Strings.CalibrationIDText, current.ECU, current.Value), current.Value));
                     }
                  }

                  // Add the calibration verification numbers.
                  foreach (ECUValueString current in information.CalibrationVerificationNumbers)
                  {
                     // Verification numbers follow the same labelling rule as the calibration IDs
                     // above.
                     if (string.IsNullOrEmpty(current.ECU))
                     {
                        this.technicalInfoBindingSource.Add(new ECUValueString(WelmeBex.Resources.General.Strings.CalibrationVerificationNumberText, current.Value));
                     }
                     else
                     {
                        this.technicalInfoBindingSource.Add(new ECUValueString(string.Format(WelmeBex.Resources.General.Strings.CalibrationVerificationNumberText, current.ECU, current.Value), current.Value));
                     }
                  }
               }
            }
            catch (Exception e)
            {
               // The error is reported and the rows added so far stay in the grid, because
               // ResumeBinding still runs.
               this.DisplayError(e);
            }
            finally
            {
               // Resume information data UI updates.
               this.technicalInfoBindingSource.ResumeBinding();
            }
         });
      }

      /// <summary>
      /// Invokes the display of tracking counters.
      /// </summary>
      /// <param name="counters">Counter averages to invoke.</param>
      private void InvokePerformanceTracking(InPerformanceTrackingCounters counters)
      {
         // Replaces the counter grid's rows with the given counters in enumeration order; its
         // columns bind each counter's Name, ECU and Value.
         ThreadHelper.SyncExecute(this, delegate()
         {
            try
            {
               // Suspend plugin data binding UI updates until the method exits.
               this.performanceTrackingBindingSource.SuspendBinding();

               // Remove all the counter data binding objects.
               this.performanceTrackingBindingSource.Clear();

               // Null counters leave the grid empty after the clear above.
               if (counters != null)
               {
                  foreach (InPerformanceTrackingCounter counter in counters)
                  {
                     this.performanceTrackingBindingSource.Add(counter);
                  }
               }
            }
            catch (Exception e)
            {
               this.DisplayError(e);
            }
            finally
            {
               // Resume plugin data UI updates.
               this.performanceTrackingBindingSource.ResumeBinding();
            }
         });
      }

      /// <summary>
      /// Invokes the method to set the status of the control.
      /// </summary>
      /// <param name="status">Status to display.</param>
      private void SetStatus(string status)
      {
         // Null and empty are treated alike, hiding the label and removing its image; this also
         // runs from the constructor before the animation exists.
         if (string.IsNullOrEmpty(status))
         {
            this.statusLabel.Visible = false;
            this.InvokeStatusImage(null);
         }
         else
         {
            this.statusLabel.Visible = true;
            this.statusLabel.Text = status;
            this.statusLabel.ToolTipText = status;
         }
      }

      /// <summary>
      /// Invoke the method to set the current status image.
      /// </summary>
      /// <param name="image">Image to display.</param>
      private void InvokeStatusImage(System.Drawing.Image image)
      {
         // Sets the image directly; it is both the way SetStatus clears the image and the callback
         // the animation was created with.
         this.statusLabel.Image = image;
      }

      /// <summary>
      /// Read the information from a file.
      /// </summary>
      /// <returns>The information read, or null when the file holds none.</returns>
      private Service09Results Load(string filename)
      {
         // Returns null when the document has no service 09 element at the top level; a missing
         // file, malformed XML or a missing language attribute throws instead.
         Service09Results results = null;
         XmlDocument xmlDocument;
         XmlNode topElement;
         CultureInfo culture;

         // Open a stream for the file.
         using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
         {
            // Create a new XmlDocument instance.
            xmlDocument = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            xmlDocument.XmlResolver = null;
            
            // Load from the file stream.
            xmlDocument.Load(stream);

            // Get the service 09 document.
            topElement = XmlHelper.GetNodeByName(WelmeBex.Common.OBD2XmlValues.Service09ElementName, xmlDocument.ChildNodes);

            if (topElement != null)
            {
               // Determine the CultureInfo.
               culture = CultureInfo.GetCultureInfo(topElement.Attributes[WelmeBex.Common.OBD2XmlValues.LanguageAttribute].Value);

               // The culture named in the file is passed on so values are parsed the way Save
               // wrote them; Save always writes the invariant culture's name.
               results = Service09Results.FromXml(topElement, culture);
            }
         }

         return results;
      }

      /// <summary>
      /// Lays the two grids side by side while the control is wider than it is tall, and one
      /// above the other otherwise.
      /// </summary>
      private void CornerButtonCheck()
      {
         this.splitContainer.Orientation = this.Width > this.Height ? Orientation.Vertical : Orientation.Horizontal;
      }

      /// <summary>
      /// Overrides the layout mechanism.
      /// </summary>
      /// <param name="e">Object with event data.</param>
      protected override void OnSizeChanged(EventArgs e)
      {
         // Raises the base size handling first, then CornerButtonCheck; an exception from either
         // is reported rather than thrown out of the resize.
         try
         {
            base.OnSizeChanged(e);
            this.CornerButtonCheck();
         }
         catch (Exception ex)
         {
            this.DisplayError(ex);
         }
      }

      /// <summary>
      /// Save the information to a file.
      /// </summary>
      private void Save(string filename)
      {
         // Without data nothing happens and no file is created, since the stream is opened only
         // after this check.
         if (this.RetrievedData == null)
         {
            return;
         }

         // FileMode.Create replaces an existing file of the same name.
         using (FileStream fileStream = new FileStream(filename, FileMode.Create))
         {
            // Create an xml text writer.
            using (XmlTextWriter xmlWriter = new XmlTextWriter(fileStream, Encoding.UTF8))
            {
               // Set the writer properties.
               xmlWriter.Formatting = global::System.Xml.Formatting.Indented;
               xmlWriter.Indentation = 2;
               xmlWriter.Namespaces = false;

               // Start the xml document.
               xmlWriter.WriteStartDocument();

               // Get the current culture.
               CultureInfo currentCulture;
               // The invariant culture is written to the file and used for the contents, so a
               // saved file reads the same on machines with different regional settings.
               currentCulture = CultureInfo.InvariantCulture;

               // Write the service 09 element header.
               xmlWriter.WriteStartElement(WelmeBex.Common.OBD2XmlValues.Service09ElementName);
               xmlWriter.WriteAttributeString(WelmeBex.Common.OBD2XmlValues.LanguageAttribute, currentCulture.Name);
               // Load reads back the language attribute but never this version.
               xmlWriter.WriteAttributeString(WelmeBex.Common.OBD2XmlValues.VersionAttribute, VersionNumber);

               // Write the contents.
               this.RetrievedData.ToXml(xmlWriter, currentCulture);

               // Closes the service 09 root element after ToXml has written all its children
               // inside it.
               xmlWriter.WriteEndElement();

               // Close the xml document.
               xmlWriter.Close();
            }
         }
      }

      /// <summary>
      /// Save a report.
      /// </summary>
      /// <param name="filename">File name to save.</param>
      private void SaveReport(string filename)
      {
         // Nothing is written and no file is created when there is no data.
         if (this.RetrievedData != null)
         {
            using (FileStream stream = new FileStream(filename, FileMode.Create))
            {
               // A StreamWriter given no encoding writes UTF-8.
               using (StreamWriter streamWriter = new StreamWriter(stream))
               {
                  // Create an html page
                  HTMLPage page = new HTMLPage(Properties.Resources.Service09VehicleInformation);

                  // Add a date time stamp.
                  page.Add(new HTMLLine());
                  // The stamp is local time formatted with the current culture, since
                  // string.Format is given no provider.
                  page.Add(new HTMLLine(string.Format("{0} {1}", global::WelmeBex.Resources.General.Strings.DateText, DateTime.Now)));
                  page.Add(new HTMLLine());

                  // Add the vehicle information
                  page.AddRange(HTMLGenerator.Generate(this.RetrievedData));

                  // Write the html.
                  streamWriter.Write(page.ToHTML());
               }
            }
         }
      }
      #endregion Methods

      #region Events

      /// <summary>
      /// Event fires when the connection status changes
      /// </summary>
      private void OnConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e)
      {
         // The delegate captures e, so the buttons follow the state this event carries: retrieve
         // only while connected, load only while disconnected.
         MethodInvoker method = null;

         try
         {
            if (method == null)
            {
               method = delegate()
               {
                  this.retrieveToolStripButton.Enabled = e.Connected;
                  this.loadToolStripButton.Enabled = !e.Connected;
               };
            }

            ThreadHelper.SyncExecute(this, method);

            // Checks the scan tool's current state rather than e.Connected. When connected and
            // active the read runs here directly, so the code raising the event waits for it; when
            // connected but inactive the flag stays false and the next activation reads; on
            // disconnect the flag is cleared so the first activation after reconnecting reads
            // again.
            if (this.scanTool.Connected)
            {
               if (this.tabActive)
               {
                  this.RetrieveData();
               }
            }
            else
            {
               // Mark the data as invalid.
               this.initialDataRequest = false;
            }
         }
         catch (Exception ex)
         {
            // Read errors arrive here because RetrieveData rethrows after restoring the UI.
            this.DisplayError(ex);
         }
      }

      /// <summary>
      /// Occurs when the retrieve button is clicked.
      /// </summary>
      private void OnButtonRetrieveClick(object sender, EventArgs e)
      {
         MethodInvoker method = null;

         try
         {
            // Clears the previous error so an old message does not remain beside the new result.
            this.statusDisplay.ClearError();
            if (method == null)
            {
               method = new MethodInvoker(delegate()
               {
                  try
                  {
                     this.RetrieveData();
                  }
                  catch (Exception exception)
                  {
                     this.DisplayError(exception);
                  }
               });
            }

            // The read is handed to ThreadHelper.AsyncExecute rather than run inline in the click
            // handler; its delegate catches and reports read errors itself.
            ThreadHelper.AsyncExecute(method);
         }
         catch (Exception ex)
         {
            this.DisplayError(ex);
         }
      }

      /// <summary>
      /// Occurs when the load button is clicked.
      /// </summary>
      private void OnButtonLoadClick(object sender, EventArgs e)
      {
         try
         {
            this.context.StatusDisplay.ClearError();

            // Open a file dialog.
            using (System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
               // Setup the open file dialog.
               openFileDialog.InitialDirectory = this.FolderPath;
               // The dialog opens in the context's documents folder with the service 09 file
               // filter text as the suggested name.
               openFileDialog.FileName = Properties.Resources.Service09XmlFileFilter;
               openFileDialog.DefaultExt = Properties.Resources.Service09XmlFileExtension;
               openFileDialog.Filter = fileFilter;

               // OnConnectionStatusChanged disables this button while connected.
               if (openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
               {
                  // Replacing RetrievedData also updates the save and report buttons, then the
                  // grids are refilled from the loaded results; loading does not set
                  // initialDataRequest.
                  this.RetrievedData = this.Load(openFileDialog.FileName);
                  this.InvokeVehicleInformation(this.RetrievedData != null ? this.RetrievedData.VehicleInformation : null);
                  this.InvokePerformanceTracking(this.RetrievedData != null ? this.RetrievedData.TrackingCounters : null);
               }
            }
         }
         catch (Exception ex)
         {
            this.DisplayError(ex);
         }
      }

      /// <summary>
      /// Occurs when the save button is clicked.
      /// </summary>
      private void OnButtonSaveClick(object sender, EventArgs e)
      {
         try
         {
            this.context.StatusDisplay.ClearError();

            // Open a file dialog.
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
               // Setup the open file dialog.
               saveFileDialog.InitialDirectory = this.FolderPath;
               saveFileDialog.FileName = Properties.Resources.Service09XmlFileFilter;
               saveFileDialog.DefaultExt = Properties.Resources.Service09XmlFileExtension;
               saveFileDialog.Filter = fileFilter;

               // Save writes nothing when no data has been read or loaded.
               if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
               {
                  this.Save(saveFileDialog.FileName);
               }
            }
         }
         catch (Exception ex)
         {
            this.DisplayError(ex);
         }
      }

      /// <summary>
      /// Occurs when the report button is clicked.
      /// </summary>
      private void OnButtonReportClick(object sender, EventArgs e)
      {
         try
         {
            // Unlike save and load, the report dialog sets no starting folder and uses the HTML
            // filter, with the service 09 file filter text as the suggested name.
            this.context.StatusDisplay.ClearError();

            // Open a file dialog.
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
               // Setup the open file dialog.
               saveFileDialog.FileName = Properties.Resources.Service09XmlFileFilter;
               saveFileDialog.Filter = Properties.Resources.HTMLFileFilter;

               if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
               {
                  // An empty name is skipped even after OK.
                  if (!string.IsNullOrEmpty(saveFileDialog.FileName))
                  {
                     // Save the file.
                     this.SaveReport(saveFileDialog.FileName);
                  }
               }
            }
         }
         catch (Exception ex)
         {
            this.DisplayError(ex);
         }
      }
      #endregion Events
   }
}
