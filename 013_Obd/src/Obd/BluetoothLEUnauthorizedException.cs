/*
 * Reports a Bluetooth LE connection refused for lack of authorization. Both constructors fix the
 * connection type and the error kind, so callers pass only a message, a code and optionally an
 * inner exception.
 */
using System;
using Adapters;

namespace Obd
{
    public class BluetoothLEUnauthorizedException : CodedConnectionException
    {
        public BluetoothLEUnauthorizedException(string message, string code)
            : base(message, code, ConnectionType.BluetoothLE, ConnectionError.BluetoothNotAuthorized)
        {
        }

        public BluetoothLEUnauthorizedException(string message, string code, Exception innerException)
            : base(message, code, ConnectionType.BluetoothLE, innerException, ConnectionError.BluetoothNotAuthorized)
        {
        }
    }
}
