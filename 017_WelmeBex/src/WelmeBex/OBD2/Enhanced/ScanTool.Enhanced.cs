using System;
using System.Threading;
using WelmeBex.OBD2.Enhanced;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The scan tool's enhanced (manufacturer) diagnostics. They run in the engine of the enhanced
    /// definitions (VM); the program ships no enhanced definition database, so VM stays null and
    /// the enhanced scans find nothing.
    /// </summary>
    public partial class ScanTool
    {
        /// <summary>
        /// The engine running the enhanced definitions on the vehicle; null without them.
        /// </summary>
        public DiagnosticVirtualMachine VM { get; private set; }

        /// <summary>
        /// The kind of bus the vehicle was found on.
        /// </summary>
        public ProtocolType ProtocolType
        {
            get
            {
                switch (protocol)
                {
                    case CommunicationProtocol.ISO15765_4CAN_11_500:
                    case CommunicationProtocol.ISO15765_4CAN_29_500:
                        return ProtocolType.CANFast;
                    default:
                        return IsCANProtocol(protocol) ? ProtocolType.CANSlow : ProtocolType.Other;
                }
            }
        }

        /// <summary>
        /// How the vehicle is reached: through the adapter (ELM) while connected.
        /// </summary>
        public ConnectionMethodType ConnectionMethod
        {
            get { return Connected ? ConnectionMethodType.ELM : ConnectionMethodType.None; }
        }

        /// <summary>
        /// The progress of a scan for supported enhanced parameters.
        /// </summary>
        public event EventHandler<SupportedPidsProgress> SupportedPidsScanProgress;

        public void RaiseSupportedPidsScanProgress(SupportedPidsProgress progress)
        {
            var handler = SupportedPidsScanProgress;
            if (handler != null)
            {
                handler(this, progress);
            }
        }

        /// <summary>
        /// Scans the vehicle's enhanced modules for the parameters they answer to, in the VM.
        /// </summary>
        public void ScanForEnhancedDiagnosticSupportedPids(Action<SupportedPidsProgress> progressReporter, CancellationToken cancellationToken = new CancellationToken())
        {
            // The VM is null: no enhanced definitions are installed.
        }

        /// <summary>
        /// Reads the vehicle's health information through the VM.
        /// </summary>
        public void ScanForVehicleHealthInformation()
        {
            // The VM is null: no enhanced definitions are installed.
        }

        /// <summary>
        /// Updates which enhanced diagnostics the vehicle supports from the VM.
        /// </summary>
        public void UpdateVehicleEnhancedDiagnosticSupport()
        {
            // The VM is null: no enhanced definitions are installed.
        }
    }
}
