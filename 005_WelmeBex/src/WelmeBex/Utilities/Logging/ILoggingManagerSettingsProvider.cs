/*
 * Supplies the read-only settings a logging manager needs: whether logging is on, what triggers
 * and controls it, the sample time as an int, where log files go and whether that directory is
 * available, and the active vehicle.
 */
using WelmeBex.Utilities.VehicleManagement;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Logging
{
    public interface ILoggingManagerSettingsProvider
    {
        bool IsEnabled { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        LoggingTrigger Trigger { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        LoggingControl Control { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        int SampleTime { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string LogfileDirectory { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool IsLogfileDirectoryAvailable { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        Vehicle ActiveVehicle { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
