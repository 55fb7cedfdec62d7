/*
 * Disposable wrapper around a diagnostic session and its unit options. Disposing the wrapper
 * disposes the session.
 */
using System;
using Readiness;
using Units;

namespace Obd
{
    public partial class SessionScope : IDisposable
    {
        private readonly IDiagnosticSession _Session;
        private readonly UnitOptions _Units;

        internal SessionScope(IDiagnosticSession session, UnitOptions units)
        {
            _Session = session;
            _Units = units;
        }

        public void Dispose()
        {
            // Only the session is disposed; the unit options are left as they are.
            _Session.Dispose();
        }
    }
}
