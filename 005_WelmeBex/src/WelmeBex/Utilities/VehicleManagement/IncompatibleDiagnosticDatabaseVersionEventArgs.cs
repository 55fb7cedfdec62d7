using System;

namespace WelmeBex.Utilities.VehicleManagement
{
    /// <summary>
    /// Raised when the diagnostic database version does not match. The flag tells whether an update
    /// is needed.
    /// </summary>
    public class IncompatibleDiagnosticDatabaseVersionEventArgs : EventArgs
    {
        public IncompatibleDiagnosticDatabaseVersionEventArgs(string message, bool diagnosticDatabaseUpdateNeeded)
        {
            Message = message;
            DiagnosticDatabaseUpdateNeeded = diagnosticDatabaseUpdateNeeded;
        }

        public string Message { get; private set; }
        public bool DiagnosticDatabaseUpdateNeeded { get; private set; }
    }
}
