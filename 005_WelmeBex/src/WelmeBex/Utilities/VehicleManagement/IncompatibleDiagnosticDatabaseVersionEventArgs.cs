using System;
using System.Globalization;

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

        /// <summary>
        /// A stored diagnostic of schema storedMajor.storedMinor beside the engine's
        /// schemaMajor.schemaMinor; an update is needed when the stored one is older.
        /// </summary>
        public IncompatibleDiagnosticDatabaseVersionEventArgs(int storedMajor, int storedMinor, int schemaMajor, int schemaMinor)
            : this(string.Format(CultureInfo.InvariantCulture, "Diagnostic schema {0}.{1} is stored, {2}.{3} is installed.", storedMajor, storedMinor, schemaMajor, schemaMinor),
                storedMajor < schemaMajor || (storedMajor == schemaMajor && storedMinor < schemaMinor))
        {
        }

        public string Message { get; private set; }
        public bool DiagnosticDatabaseUpdateNeeded { get; private set; }
    }
}
