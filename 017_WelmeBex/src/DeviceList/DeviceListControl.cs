using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex.Resources.General;
using WelmeBex.Resources;
using App.Options;
using App.Text;
using System.Globalization;
using Bluetooth.Addressing;
using Marshalling;

namespace DeviceList
{
    public partial class DeviceListControl : UserControl, IApplyResources, IRefreshable, IImageReceiver
    {
        #region Private Fields

        /// <summary>
        /// the supporting operations and data of the host
        /// </summary>
        private IHostContext SetupMethods;

        /// <summary>
        /// whether a search for devices is running
        /// </summary>
        private bool Busy;

        /// <summary>
        /// the image settings received for the control
        /// </summary>
        private WelmeBex.OBD2.Applications.ColorTheme CurrentImage;

        /// <summary>
        /// the device chosen for the transport, read from the preferences on first use
        /// </summary>
        private ConnectionLink SelectedConnection;

        /// <summary>
        /// stands for no chosen device
        /// </summary>
        private static readonly ConnectionLink EmptyConnection = new ConnectionLink(new DeviceEntry(string.Empty, new DeviceAddress(0UL), false));

        #endregion

        #region Constructors

        /// <summary>
        /// default constructor
        /// </summary>
        public DeviceListControl()
        {
            InitializeComponent();

            // Replaces the designer's fixed header and group box texts with localized ones.
            ApplyResourceStrings();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// setup method to pass in supporting operations and launch an async operation to find available devices
        /// </summary>
        /// <param name="SetupMethods">passed in supporting operations</param>
        public void AttachContext(IHostContext SetupMethods)
        {
            this.SetupMethods = SetupMethods;

            ConnectionLink CurrentAddress = CurrentConnection;

            // if a device is already selected
            if (!CurrentAddress.Entry.Address.Equals(EmptyConnection.Entry.Address))
            {
                // A device already chosen is shown on its own without a scan; a scan then only
                // happens through Refresh.
                Set_Up(new DeviceEntry[] { CurrentAddress.Entry });
            }
            else
            {
                FindBluetoothLE();
            }

        }

        /// <summary>
        /// apply the localized strings to the controls
        /// </summary>
        public void ApplyResourceStrings()
        {
            AvailableDevicesSelection.HeaderText = Strings.SelectedText;
            AvailableDevicesName.HeaderText = Strings.DescriptionText;
            AvailableDevicesAddress.HeaderText = Strings.AddressText;
            AvailableDevicesIsPaired.HeaderText = "Paired";
            AvailableDevicesGroupBox.Text = Strings.DevicesText;
        }

        /// <summary>
        /// refresh the data grid
        /// </summary>
        public void ResetGrid()
        {
            AvailableDevices.ResetBindings(false);
        }

        /// <summary>
        /// launch an async operation to find devices
        /// </summary>
        private void FindBluetoothLE()
        {
            // Set before the scan starts so the grid is disabled and a click cannot change the
            // connection while rows are replaced.
            IsBusy = true;

            // launch request on the thread pool
            Task.Run(() => FindAvailableDevices());
        }

        /// <summary>
        /// display the discovered devices in the data grid
        /// </summary>
        private void Set_Up(DeviceEntry[] DiscoveredBluetooth)
        {
            // Runs on the UI thread because the scan result arrives from the thread pool and the
            // grid and binding source may only be touched there.
            TaskRunner.RunOnUiThread(() =>
            {

                try
                {

                    // suspend the binding and data grid update
                    AvailableDevices.SuspendBinding();

                    try
                    {
                        // clear the binding
                        AvailableDevices.Clear();

                        // Add the items
                        foreach (DeviceEntry CurrentAddressMethod in DiscoveredBluetooth)
                        {
                            DeviceEntry TempAddressMethod = CurrentAddressMethod;

                            // determine if the device is currently selected
                            bool Selected = CurrentAddressMethod.Address.Equals(CurrentConnection.Entry.Address);

                            // if the device is currently selected
                            if (Selected)
                            {
                                // update the device
                                TempAddressMethod = CurrentConnection.Entry;
                                // The stored device object is kept as the row's record and only
                                // its pairing state and name are refreshed from the scan, so the
                                // current connection and the grid row share one instance.
                                CurrentConnection.Entry.IsPaired = CurrentAddressMethod.IsPaired;
                                CurrentConnection.Entry.Description = CurrentAddressMethod.Description;
                            }
                            // if this is the only device
                            else if (DiscoveredBluetooth.Length == 1)
                            {
                                // indicate the device is being currently selected
                                Selected = true;

                                // select the device
                                CurrentConnection = new ConnectionLink(TempAddressMethod);
                            }

                            // add the item
                            AvailableDevices.Add(new DeviceRow(TempAddressMethod)
                            {
                                Selected = Selected
                            });
                        }

                    }
                    finally
                    {
                        // resume the binding and data grid update
                        AvailableDevices.ResumeBinding();
                        // Cleared in the finally block so the panel leaves its busy state even
                        // when filling the grid throws; a failure after this point still reaches
                        // the outer catch.
                        IsBusy = false;
                    }

                }
                catch (Exception Exp)
                {
                    ErrorHandler(Exp);
                }

            });

        }

        /// <summary>
        /// receive the image settings for the control
        /// </summary>
        /// <param name="Image">the image settings</param>
        public void Receive(WelmeBex.OBD2.Applications.ColorTheme Image)
        {
            CurrentImage = Image;

            // While a search runs the busy colours take precedence; the stored image is applied by
            // UpdateBusyDisplay once the search ends.
            if (!IsBusy)
            {
                WelmeBex.OBD2.Applications.Themer.RecurseControlColorTheme(this, Image);
            }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// the device chosen for the transport; the preferences keep its address (the paired
        /// device), its name and pairing state come from the last search
        /// </summary>
        private ConnectionLink CurrentConnection
        {
            get
            {
                if (SelectedConnection == null)
                {
                    ulong Address;
                    SelectedConnection = ulong.TryParse(SetupMethods.DataSource.ScanSettings.Identity.GetAddress(), NumberStyles.None, CultureInfo.InvariantCulture, out Address)
                        ? new ConnectionLink(new DeviceEntry(string.Empty, new DeviceAddress(Address), false))
                        : EmptyConnection;
                }

                return SelectedConnection;
            }
            set
            {
                SelectedConnection = value;
                SetupMethods.DataSource.ScanSettings.Identity = new PairedDevice(value.Entry.Description, value.Entry.Address.AddressAsUlong.ToString(CultureInfo.InvariantCulture), DeviceKind.None);
            }
        }

        /// <summary>
        /// the list is ready when no search for devices is running
        /// </summary>
        public bool IsReady
        {
            get
            {
                return !Busy;
            }
        }

        /// <summary>
        /// determines if a search for devices is running
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return Busy;
            }
            set
            {
                // Only a real change raises BusyChanged and redraws, so setting the same value
                // twice has no effect.
                if (Busy != value)
                {
                    Busy = value;
                    OnBusyChanged(new BusyChangedEventArgs(value));
                    // The busy flag and the event change on the calling thread, which may be the
                    // thread pool, while the display update is handed to the UI thread.
                    TaskRunner.RunOnUiThread(() => UpdateBusyDisplay());
                }
            }
        }

        /// <summary>
        /// raised when the busy state changes
        /// </summary>
        public event EventHandler<BusyChangedEventArgs> BusyChanged;

        #endregion

        #region Protected Methods

        /// <summary>
        /// raise the busy changed event
        /// </summary>
        /// <param name="Args">the event arguments</param>
        protected void OnBusyChanged(BusyChangedEventArgs Args)
        {
            // Copied to a local so a handler removed on another thread between the null check and
            // the call cannot cause a null reference.
            EventHandler<BusyChangedEventArgs> Handler = BusyChanged;

            if (Handler != null)
            {
                Handler(this, Args);
            }
        }

        #endregion

        #region Private Event Methods

        /// <summary>
        /// process data grid event
        /// </summary>
        private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // if this is the column which indicates the device to select
                if ((e.ColumnIndex == AvailableDevicesSelection.Index) && (e.RowIndex >= 0))
                {

                    // suspend the binding and data grid update
                    AvailableDevices.SuspendBinding();

                    try
                    {
                        // The connection is replaced before the check marks change, so a failure
                        // in the cast or the constructor leaves every row's mark as it was.
                        CurrentConnection = new ConnectionLink(((DeviceRow)AvailableDevices[e.RowIndex]).Record);

                        // Check or uncheck everything else now
                        for (int Index = 0; Index < AvailableDevicesDataGridView.Rows.Count; Index++)
                        {
                            bool IsOptionSelected = false;

                            // if the row is the one which is being selected
                            if (Index == e.RowIndex)
                            {
                                IsOptionSelected = true;
                            }

                            ((DeviceRow)AvailableDevicesDataGridView.Rows[Index].DataBoundItem).Selected = IsOptionSelected;
                        }
                    }
                    finally
                    {
                        AvailableDevices.ResumeBinding();
                    }

                    // update the data grid
                    AvailableDevicesDataGridView.Refresh();

                }
            }
            catch (Exception Exp)
            {
                // display the error
                ErrorHandler(Exp);
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// method to query available devices
        /// </summary>
        private void FindAvailableDevices()
        {
            try
            {
                // FindDevices blocks on the thread pool; its result goes to Set_Up, which clears
                // the busy state itself, so only the failure path clears it here.
                Set_Up(DeviceScanner.FindDevices());
            }
            catch (Exception Exp)
            {
                // display the error
                ErrorHandler(Exp);

                // Without this the panel would stay disabled and highlighted after a failed scan,
                // since Set_Up is never reached.
                IsBusy = false;
            }
        }

        /// <summary>
        /// display an exception error
        /// </summary>
        /// <param name="Exp">the exception to display</param>
        private void ErrorHandler(Exception Exp)
        {
            // Relies on AttachContext having run; an error before then reaches a null context.
            SetupMethods.ErrorNotifier.DisplayError(Exp);
        }

        /// <summary>
        /// show or clear the busy state of the control
        /// </summary>
        private void UpdateBusyDisplay()
        {
            if (Busy)
            {
                AvailableDevicesGroupBox.Text = (string)StringDecoder.DecodeText008();
                AvailableDevicesDataGridView.Enabled = false;
                AvailableDevicesGroupBox.BackColor = Color.LightGreen;
                AvailableDevicesGroupBox.ForeColor = SystemColors.ControlText;
                return;
            }

            AvailableDevicesGroupBox.Text = Strings.DevicesText;
            AvailableDevicesDataGridView.Enabled = true;

            // Received image settings restore the look after a search; without them only the back
            // colour is reset, and the fore colour keeps the value set while busy.
            if (CurrentImage != null)
            {
                WelmeBex.OBD2.Applications.Themer.RecurseControlColorTheme(this, CurrentImage);
                return;
            }

            AvailableDevicesGroupBox.BackColor = SystemColors.Control;
        }

        #endregion

        #region IRefreshable

        /// <summary>
        /// update the page
        /// </summary>
        public new void Refresh()
        {
            // Hides Control.Refresh; calling Refresh through a Control reference only repaints and
            // does not start a scan.
            FindBluetoothLE();
        }

        #endregion

    }

    /// <summary>
    /// class to bind to the data grid
    /// </summary>
    internal class DeviceRow
    {
        #region Constructors

        /// <summary>
        /// default constructor
        /// </summary>
        /// <param name="Method">the device to pass in</param>
        public DeviceRow(DeviceEntry Method)
        {
            Record = Method;
            Selected = false;
        }

        #endregion

        #region Public Members

        /// <summary>
        /// the device of this row
        /// </summary>
        public DeviceEntry Record { get; private set; }

        /// <summary>
        /// device name
        /// </summary>
        public string Name
        {
            get
            {
                return Record.Description;
            }
        }

        /// <summary>
        /// device address
        /// </summary>
        public ulong Address
        {
            get
            {
                // Shown as a number, so the address column sorts and displays as an integer rather
                // than in a separated form.
                return Record.Address.AddressAsUlong;
            }
        }

        /// <summary>
        /// device is paired
        /// </summary>
        public string IsPaired
        {
            get
            {
                if (Record.IsPaired)
                {
                    return Strings.YesText;
                }

                return Strings.NoText;
            }
        }

        /// <summary>
        /// determines if the device is currently selected
        /// </summary>
        public bool Selected { get; set; }

        #endregion
    }
}
