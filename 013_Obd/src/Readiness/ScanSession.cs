using System;
using Obd;
using Persistence;

namespace Readiness
{
    /// <summary>Reads DTCs through an adapter within a session.</summary>
    internal partial class ScanSession : IDiagnosticSession, IDisposable
    {
        /// <summary>
        /// Keys used by this session; their role is not shown here.
        /// </summary>
        private const string DtcKey = "Dtc";

        /// <summary>The adapter to communicate through.</summary>
        private readonly IFuelInfo adapter;

        /// <summary>The database in use, if any.</summary>
        private DatabaseManager database;

        private static bool initialized;

        private const string CsKey = "cs";

        private const string ElKey = "el";

        /// <summary>Initializes a new instance of the <see cref="ScanSession" /> class.</summary>
        internal ScanSession(IFuelInfo adapter, SessionLogging.Session session)
        {
            this.adapter = adapter;
            jyn = session;
        }

        /// <summary>
        /// Disposing twice is harmless because the database field is cleared after its first
        /// disposal.
        /// </summary>
        public void Dispose()
        {
            database?.Dispose();
            database = null;
        }
    }
}
