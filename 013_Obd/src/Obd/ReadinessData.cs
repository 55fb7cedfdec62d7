/*
 * Abstract base for readiness results. It holds the raw bytes and the seven monitors passed in by
 * subclasses. Subclasses define the monitor count, index lookup, evaluation against a vehicle
 * profile and XML output. ToString lists each monitor returned by GetMonitors on its own line.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using App.StringDecoding;

namespace Obd
{
    public abstract class ReadinessData
    {
        /// <summary>
        /// The array is stored as passed and is protected, so subclasses read the bytes directly.
        /// </summary>
        protected readonly byte[] rawBytes;
        private readonly bool _Variant;
        private readonly ReadinessMonitor _Monitor1;
        private readonly ReadinessMonitor _Monitor2;
        private readonly ReadinessMonitor _Monitor3;
        private readonly ReadinessMonitor _Monitor4;
        private readonly ReadinessMonitor _Monitor5;
        private readonly ReadinessMonitor _Monitor6;
        private readonly ReadinessMonitor _Monitor7;

        public abstract int MonitorCount { get; }

        internal abstract bool Evaluate(VehicleProfile profile, List<string> messages);

        public abstract ReadinessMonitor GetMonitor(int index);

        public abstract List<ReadinessMonitor> GetMonitors();

        public abstract void WriteXml(XmlWriter writer, CultureInfo culture);

        /// <summary>
        /// The bytes are a params array, so subclasses can pass either a built array or separate
        /// bytes.
        /// </summary>
        internal ReadinessData(
            bool variant,
            ReadinessMonitor monitor1,
            ReadinessMonitor monitor2,
            ReadinessMonitor monitor3,
            ReadinessMonitor monitor4,
            ReadinessMonitor monitor5,
            ReadinessMonitor monitor6,
            ReadinessMonitor monitor7,
            params byte[] bytes)
        {
            _Variant = variant;
            _Monitor1 = monitor1;
            _Monitor2 = monitor2;
            _Monitor3 = monitor3;
            _Monitor4 = monitor4;
            _Monitor5 = monitor5;
            _Monitor6 = monitor6;
            _Monitor7 = monitor7;
            rawBytes = bytes;
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            // GetMonitors is abstract, so the subclass decides which monitors appear and in what
            // order, including any extras beyond the seven stored here.
            foreach (ReadinessMonitor monitor in GetMonitors())
            {
                builder.Append(monitor.Name);
                // Each line is the monitor name, then a separator fetched from StringDecoder, then
                // the monitor's status text.
                builder.Append(StringDecoder.DecodeAt716Len4());
                builder.AppendLine(monitor.ToString());
            }

            return builder.ToString();
        }
    }
}
