using System;
using Obd;

namespace Readiness
{
    /// <summary>Wraps a <see cref="ScanSession" /> for an adapter.</summary>
    internal partial class ScanScope : IDiagnosticSession, IDisposable
    {
        /// <summary>The adapter to communicate through.</summary>
        private readonly IFuelInfo adapter;

        /// <summary>The session used to read DTCs.</summary>
        private readonly ScanSession scanSession;

        /// <summary>Initializes a new instance of the <see cref="ScanScope" /> class.</summary>
        internal ScanScope(IFuelInfo adapter, SessionLogging.Session session)
        {
            // The wrapped session gets the same adapter and session as this scope, so both talk
            // through one connection.
            this.adapter = adapter;
            kcm = session;
            scanSession = new ScanSession(adapter, session);
        }

        #region Methods
        
        /// <summary>
        /// Disposal is passed on to the wrapped session, which releases its database.
        /// </summary>
        public void Dispose() => scanSession.Dispose();

        #endregion
    }
}
