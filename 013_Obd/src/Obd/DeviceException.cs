/*
 * Coded exception tied to a wired or wireless transport and to a toggle option. Unless a message
 * and code are passed in, both come from the option: its enum name becomes the message, and its
 * numeric value, formatted with the invariant culture, becomes the code. The internal constructors
 * that take a bool map true to Wireless and false to Wired, then chain to the public constructors.
 */
using System;
using Adapters;

namespace Obd
{
    public partial class DeviceException : CodedException
    {
        private readonly TransportKind _Transport;
        private readonly ToggleOption _Option;

        /// <summary>
        /// This wireless flag must match what the caller means, because it becomes the stored
        /// transport kind.
        /// </summary>
        internal DeviceException(Exception innerException, bool isWireless, ToggleOption option)
            : this(innerException, isWireless ? TransportKind.Wireless : TransportKind.Wired, option)
        {
        }

        public DeviceException(Exception innerException, TransportKind transport, ToggleOption option)
            : base(BuildMessage(option), BuildCode(option), innerException)
        {
            _Transport = transport;
            _Option = option;
        }

        internal DeviceException(bool isWireless, ToggleOption option)
            : this(isWireless ? TransportKind.Wireless : TransportKind.Wired, option)
        {
        }

        public DeviceException(TransportKind transport, ToggleOption option)
            : base(BuildMessage(option), BuildCode(option))
        {
            _Transport = transport;
            _Option = option;
        }

        public DeviceException(string message, string code, TransportKind transport, ToggleOption option)
            : base(message, code)
        {
            _Transport = transport;
            _Option = option;
        }

        /// <summary>
        /// The option's own name stands for its message (no text for it is left), and its number
        /// for its code.
        /// </summary>
        private static string BuildMessage(ToggleOption option)
        {
            return option.ToString();
        }

        private static string BuildCode(ToggleOption option)
        {
            // For example, an option whose value is 5 yields the code "5" whatever the current
            // culture is.
            return ((int)option).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
