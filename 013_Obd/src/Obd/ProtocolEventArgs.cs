/*
 * Event data that carries the unit options.
 */
using System;
using Units;

namespace Obd
{
    public class ProtocolEventArgs : EventArgs
    {
        private readonly UnitOptions _Options;

        public ProtocolEventArgs(UnitOptions options)
        {
            _Options = options;
        }
    }
}
