/*
 * Opens a J2534 connection and releases it on disposal, and also declares the J2534 target
 * description and a text frame record. OpenAsync checks the connection type and target, runs ooe,
 * awaits omq, then marks the connection and installs a buffered session provider.
 */
namespace Adapters
{
    using System;
    using System.Threading.Tasks;
    using Adapters;
    using App.StringDecoding;
    using Communication;
    using DtcTables;
    using Events;
    using Sessions;

    internal partial class J2534Adapter : StreamPipeline
    {
        /// <summary>
        /// Cleared at each OpenAsync before the open sequence starts.
        /// </summary>
        private bool isStarted;
        private double measuredValue;
        /// <summary>
        /// The poll interval defaults to 400, and the read and write timeouts below default to 2000
        /// each.
        /// </summary>
        private int pollInterval = 400;
        private readonly FreezeFrameRequest freezeFrameRequest = new FreezeFrameRequest();
        private int readTimeout = 2000;
        private int writeTimeout = 2000;
        internal J2534Adapter(EventSource source) : base(source)
        {
        }
        /// <summary>
        /// The cast to IDisposable lets a null omj reach the ?. check and skip Dispose. Clearing
        /// the field afterward makes a second Dispose do nothing.
        /// </summary>
        public override void Dispose()
        {
            ((IDisposable)this.omj)?.Dispose();
            this.omj = null;
        }
        private class CommandMessage
        {
            private readonly bool isText;
            private readonly byte[] payload;
            internal CommandMessage(bool isText, params byte[] payload)
            {
                this.isText = isText;
                this.payload = payload;
            }
        }
		internal async Task OpenAsync(ConnectionType connectionType, DescribedTarget connectionInfo)
        {
            if (connectionType != ConnectionType.J2534)
            {
                throw new InvalidOperationException((string)StringDecoder.agtv());
            }
            // The as cast yields null both for a null target and for a target of another type, so
            // both cases end in ArgumentException.
            J2534ConnectionInfo info = connectionInfo as J2534ConnectionInfo ?? throw new ArgumentException((string)StringDecoder.agtw());
            this.ooe();
            this.isStarted = false;
            await this.omq(info).ConfigureAwait(false);
            // Set only after omq completes, so a failed open leaves admx as it was.
            this.admx = true;
            // Notify user that the Interface Cable has been successfully connected.
            this.config.mmn(WelmeBex.Resources.General.Strings.InterfaceConnectedText);
            this.oeq(new BufferedSessionProvider());
            this.ood();
        }
    }
    public partial class J2534ConnectionInfo : DescribedTarget
    {
        public J2534ConnectionInfo(ModuleCommands.__n9eefa461c6e7babd740914c9 device)
        {
            ooh = device;
        }
    }
}
namespace Communication
{
    internal struct TextFrame
    {
        private readonly string text;
        private readonly bool isChecked;
        private readonly bool isPaired;
        internal TextFrame(string text, bool isChecked, bool isPaired)
        {
            this.text = text;
            this.isChecked = isChecked;
            this.isPaired = isPaired;
        }
    }
}
