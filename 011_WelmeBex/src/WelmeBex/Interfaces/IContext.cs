using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.Interfaces
{
    /// <summary>
    /// The services the program's host hands to each page, view and dialog in its Initialize or
    /// constructor: the adapter, the PID monitor and fuel calculator fed by it, the preferences,
    /// the status bar for errors and the folders the files are kept in.
    /// </summary>
    public interface IContext
    {
        ScanTool ScanTool { get; }

        /// <summary>
        /// Gets the error message status bar for displaying error messages
        /// </summary>
        IErrorDisplay StatusDisplay { get; }

        Preferences Preferences { get; }

        PIDMonitor PidMonitor { get; }

        FuelCalculator FuelCalculator { get; }

        VehicleManagementBase VehicleManagement { get; }

        IWindowManager WindowManager { get; }

        /// <summary>
        /// Raises the Windows device-change notices that the port and USB lists reload on.
        /// </summary>
        MessageDispatcher MessageDispatcher { get; }

        string MyDocumentsPath { get; }

        string ApplicationDataDirectory { get; }

        /// <summary>
        /// The full path of a file kept under the application data directory, for settings that
        /// are the user's alone; fileName may hold a subfolder, which is created if missing.
        /// </summary>
        string GetPrivateLocalFilePath(string fileName);
    }
}
