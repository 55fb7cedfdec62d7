/*
 * Drives an adapter connection through its whole life. StartAsync resets session and reset state,
 * selects the connection kind with ogj, opens Connection and turns failures into
 * CodedConnectionException. OpenAsync then runs ogk and the configuration steps and records the
 * target and filter settings, DisconnectAsync clears the connection flags before ogl and ogn, and
 * Dispose tears everything down while swallowing errors. ConnectContext looks for a target over
 * serial first and Wi-Fi second. StartAsync sets isBusy and the finally blocks of OpenAsync and
 * DisconnectAsync clear it; the nested message, option and state types carry request text, retry
 * counts and flags.
 */
namespace Adapters
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using Adapters;
    using App.StringDecoding;
    using Communication;
    using Discovery;
    using DtcTables;
    using Events;
    using Obd;
    using Serial.Ports;

    /// <summary>
    /// An adapter that implements the ELM327 protocol
    /// </summary>
	internal partial class ObdAdapter : AdapterBase
    {
        private const char MessageSeparator = '|';
        private const int BatchSize = 10;
        protected DeviceConnection Connection;
		private const int ReceiveBufferSize = 128;
        private StreamBuffer streamBuffer;
        private Stream inputStream;
        private Stream outputStream;
        private CharBufferEncoder frameEncoder;
        internal enum AdapterMessageType { ElmCommand, ElmQuery, Vehicle }
        private bool isReady;
        private ConnectionType currentConnectionType;
        private DescribedTarget currentTarget;
        private AdapterModel adapterModel;
		/// <summary>
		/// sessionState and resetState are created once per adapter and reset in place by
		/// StartAsync rather than replaced, so the same instances persist across restarts.
		/// </summary>
		protected readonly SessionState sessionState = new SessionState();
        private readonly ResetState resetState = new ResetState();
        private readonly ReadinessRequest readinessRequest = new ReadinessRequest();
        internal ObdAdapter(EventSource source) : base(source)
        {
        }
        /// <summary>
        /// Each teardown step has its own empty catch, so a failure in oev cannot stop the
        /// connection from being disposed, and neither step lets an exception escape Dispose.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                this.oev(false, false);
            }
            catch
            {
            }
            try
            {
                // The field is cleared before Dispose runs, so Connection is left null even when
                // Dispose throws and the error is swallowed.
                var connection = this.Connection;
                this.Connection = null;
                connection?.Dispose();
            }
            catch
            {
            }
            // Releasing memory.
            this.streamBuffer = null;
            this.inputStream = null;
            this.outputStream = null;
        }
        #region Adapter-Specific Constant Properties
        /// <summary>
        /// Timeout and size defaults. OpenReadSize and OpenWriteSize are the 8000 and 2000 passed
        /// to Resize in OpenAsync.
        /// </summary>
        private static readonly int ConnectTimeout = 5000;
        private static readonly int ShortTimeout = 1000;
        private static readonly int OpenReadSize = 8000;
        private static readonly int OpenWriteSize = 2000;
        private static readonly int DefaultDelay = 2000;
        private static readonly char CarriageReturn = '\r';
        /// <summary>
        /// The byte values 13 and 62 of the carriage return and '&gt;' characters.
        /// </summary>
        private static readonly byte CarriageReturnByte = (byte)CarriageReturn;
        private static byte PromptByte = (byte)'>';
        #endregion
        internal class MessageRequest
        {
            /// <summary>
            /// Message type
            /// </summary>
            private readonly AdapterMessageType messageType;
            private readonly string text;
            internal MessageRequest(string text, AdapterMessageType messageType)
            {
                this.text = text;
                this.messageType = messageType;
            }
        }
        internal class BoolMessage : ObdAdapter.MessageBase
        {
            private readonly bool flag;
            internal BoolMessage(ObdAdapter.MessageRequest request, bool flag) : base(request)
            {
                this.flag = flag;
            }
        }
        internal class TextMessage : ObdAdapter.MessageBase
        {
            private readonly string text;
            internal TextMessage(ObdAdapter.MessageRequest request, string text) : base(request)
            {
                this.text = text;
            }
        }
        internal class QueryMessage : ObdAdapter.MessageBase
        {
            private readonly string query;
            internal QueryMessage(ObdAdapter.MessageRequest request, string query) : base(request)
            {
                this.query = query;
            }
        }
        /// <summary>
        /// Every message type stores the MessageRequest it answers, and the subclasses add a flag,
        /// a text or a query payload.
        /// </summary>
        internal abstract class MessageBase
        {
            private readonly ObdAdapter.MessageRequest request;
            protected MessageBase(ObdAdapter.MessageRequest request)
            {
                this.request = request;
            }
        }
        internal static class MessageDefaults
        {
            /// <summary>
            /// This field is not readonly, so a change affects only options and flags constructed
            /// after it. Existing structs keep the retry count they copied.
            /// </summary>
            internal static int defaultRetries = 3;
        }
        /// <summary>
        /// The overloads differ in their third argument. MessageOptions(true, false, 5) stores
        /// retries 5 with thirdOption false, while MessageOptions(true, false, true) stores
        /// thirdOption true and takes retries from defaultRetries, which is 3 by default.
        /// </summary>
        internal struct MessageOptions
        {
            private readonly bool firstOption;
            private readonly int retries;
            private readonly bool secondOption;
            private readonly bool thirdOption;
            internal MessageOptions(bool firstOption, bool secondOption, int retries)
            {
                this.firstOption = firstOption;
                this.secondOption = secondOption;
                this.retries = retries;
                this.thirdOption = false;
            }
            internal MessageOptions(bool firstOption, bool secondOption)
            {
                this.firstOption = firstOption;
                this.secondOption = secondOption;
                this.retries = MessageDefaults.defaultRetries;
                this.thirdOption = false;
            }
            internal MessageOptions(bool firstOption, bool secondOption, bool thirdOption)
            {
                this.firstOption = firstOption;
                this.secondOption = secondOption;
                this.thirdOption = thirdOption;
                this.retries = MessageDefaults.defaultRetries;
            }
        }
        /// <summary>
        /// Works like MessageOptions without the third flag: the two-argument form copies
        /// defaultRetries, and the three-argument form stores the count it is given.
        /// </summary>
        internal struct MessageFlags
        {
            private readonly bool firstOption;
            private readonly bool secondOption;
            private readonly int retries;
            internal MessageFlags(bool firstOption, bool secondOption)
            {
                this.firstOption = firstOption;
                this.secondOption = secondOption;
                this.retries = MessageDefaults.defaultRetries;
            }
            internal MessageFlags(bool firstOption, bool secondOption, int retries)
            {
                this.firstOption = firstOption;
                this.secondOption = secondOption;
                this.retries = retries;
            }
        }
        internal partial class SessionState
        {
            private bool isResponseComplete;
            private bool isCommandAcknowledged;
            private bool isErrorOnly;
            private FramingMode framingMode;
            private double lastValue;
            private int messageCount;
            private string lastResponse;
            private ProtocolMode protocolMode;
            private bool isDeterminate;
            private bool isOverflow;
            private int receivedCount;
            private int checksum;
            private readonly ObdAdapter.ConfigState configState = new ObdAdapter.ConfigState();
            /// <summary>
            /// yru runs on construction and again from StartAsync, so a new state and a restarted
            /// one go through the same reset.
            /// </summary>
            internal SessionState()
            {
                this.yru();
            }
        }
        private partial class ResetState
        {
            private bool isPending;
            /// <summary>
            /// Same pattern as SessionState: yry runs here and again at each StartAsync.
            /// </summary>
            internal ResetState()
            {
                this.yry();
            }
        }
        internal class AdapterCommandInfo
        {
            private readonly string command;
            private readonly string detail;
            private readonly string payload;
            private AdapterCommandInfo(string payload, string command, string detail = null)
            {
                this.payload = payload;
                this.command = command;
                this.detail = detail;
            }
        }
        internal partial class ConfigState
        {
            private bool isAll;
            private bool isOutput;
            /// <summary>
            /// ysn runs at construction, and each SessionState owns exactly one ConfigState.
            /// </summary>
            internal ConfigState()
            {
                this.ysn();
            }
        }
        private static class ResourceStrings
        {
            internal static readonly string ConnectingLabel;
            internal static readonly string WifiLabel;
            internal static readonly string SerialLabel;
            internal static readonly string J2534Label;
            internal static readonly string StatusLabel;
            internal static readonly string ErrorLabel;
            internal static readonly string TimeoutLabel;
            internal static readonly string VersionLabel;
            internal static readonly string ModeLabel;
            internal static readonly string PortLabel;
            /// <summary>
            /// Runs once before first use of any label. A non-string result from an accessor fails
            /// the cast and makes the class unusable for the rest of the process.
            /// </summary>
            static ResourceStrings()
            {
                ConnectingLabel = (string)StringDecoder.agug();
                WifiLabel = (string)StringDecoder.aguh();
                SerialLabel = (string)StringDecoder.agui();
                J2534Label = (string)StringDecoder.aguj();
                StatusLabel = (string)StringDecoder.aguk();
                ErrorLabel = (string)StringDecoder.agul();
                TimeoutLabel = (string)StringDecoder.agum();
                VersionLabel = (string)StringDecoder.agun();
                ModeLabel = (string)StringDecoder.aguo();
                PortLabel = (string)StringDecoder.agup();
            }
        }
        private sealed partial class ConnectContext
        {
            public ObdAdapter Owner;
            public StatusMessageHandler Request;
            public CancellationToken Cancellation;
            /// <summary>
            /// Tries serial first, then Wi-Fi, and returns the first target found, or null when
            /// neither scan finds one. ogj switches Connection to the kind being scanned, and the
            /// casts through object throw InvalidCastException if Connection is not then of the
            /// expected type.
            /// </summary>
            internal async Task<DescribedTarget> FindTargetAsync()
            {
                this.Owner.ogj(ConnectionType.SerialPort);
                SerialPortSettings serialTarget = ((SerialPortConnection)(object)this.Owner.Connection).Scan(this.Request, new Func<bool>(this.ytb), this.Cancellation);
                if (serialTarget != null)
                {
                    return serialTarget;
                }
                // A cancellation that arrives during the serial scan ends the search here instead
                // of starting the Wi-Fi scan, which is not given the token.
                this.Cancellation.ThrowIfCancellationRequested();
                this.Owner.ogj(ConnectionType.Wifi);
                IpEndpoint wifiTarget = await ((DeviceScanner)(object)this.Owner.Connection).ScanAsync(this.Request, new Func<bool>(this.ytb)).ConfigureAwait(false);
                if (wifiTarget != null)
                {
                    return wifiTarget;
                }
                return null;
            }
        }
        /// <summary>
        /// Connects through ogk, then configures in this order: ojd only when the target's adpk is
        /// set, ogp with the settings, ogz, a buffer resize to 8000 and 2000, and an ohy call with
        /// Label11 and 2000. currentTarget and admr are recorded only after all of these succeed.
        /// </summary>
        internal async Task OpenAsync(ConnectionType connectionType, DescribedTarget connectionInfo, FilterOptions settings)
        {
            try
            {
                await this.ogk(connectionType, connectionInfo, true).ConfigureAwait(false);
                try
                {
                    if (connectionInfo.adpk)
                    {
                        this.ojd(connectionInfo);
                    }
                    this.ogp(settings);
                    this.ogz();
                    this.Resize(OpenReadSize, OpenWriteSize);
                    this.ohy(AdapterLabels.Label11, null, 2000);
                    this.currentTarget = connectionInfo;
                    base.admr = settings;
                }
                catch (Exception error)
                {
                    // A failure after ogk has connected goes to ogq and is then rethrown with its
                    // stack intact. A failure inside ogk skips ogq.
                    this.ogq(error, connectionType, true);
                    throw;
                }
            }
            finally
            {
                // Runs on success and failure alike, so the adapter never stays busy after
                // OpenAsync returns or throws.
                this.isReady = false;
                this.isBusy = false;
            }
        }
        internal async Task DisconnectAsync(ConnectionType connectionType, DescribedTarget connectionInfo, bool useRetry)
        {
            try
            {
                // The flags are cleared before ogl runs, so they stay false even if ogl or ogn
                // fails.
                this.admx = false;
                this.admy = false;
                base.adna = false;
                await this.ogl(connectionType, connectionInfo).ConfigureAwait(false);
                try
                {
                    this.ogn(connectionType, useRetry);
                }
                catch (Exception error)
                {
                    // Only failures in ogn reach oje, which is awaited before the original
                    // exception is rethrown.
                    await this.oje(error, connectionType, connectionInfo, useRetry);
                    throw;
                }
            }
            finally
            {
                this.isBusy = false;
            }
        }
        /// <summary>
        /// Resets state and clears the recorded target and settings before touching the connection.
        /// isBusy is set here and stays set whether this method returns or throws; OpenAsync and
        /// DisconnectAsync clear it.
        /// </summary>
        internal async Task StartAsync(ConnectionType connectionType, DescribedTarget connectionInfo)
        {
            this.isReady = false;
            this.sessionState.yru();
            this.resetState.yry();
            this.currentTarget = null;
            base.admr = null;
            this.ogj(connectionType);
            this.isBusy = true;
            this.ofe();
            this.Connection.PrepareTarget(connectionInfo);
            // Posts a status line made of advy, the text from DecodeAt716Len4 and the target's
            // Describe() text.
            this.config.mmn(string.Concat(aw.ErrorCodes.advy, (string)StringDecoder.DecodeAt716Len4(), connectionInfo.Describe()));
            try
            {
                await this.Connection.OpenAsync().ConfigureAwait(false);
            }
            catch (Exception error)
            {
                try
                {
                    // CompleteScan runs inside its own empty catch, so its failure cannot replace
                    // the original open error.
                    this.Connection.CompleteScan();
                }
                catch
                {
                }
                this.config.mmq(error);
                this.config.mmn(aw.ErrorCodes.advq);
                // Coded and cancellation errors pass through unchanged. Any other error is wrapped
                // with ErrorOccurredOpeningCommunications and kept as the inner exception.
                if (error is CodedConnectionException || error is ConnectCanceledException)
                {
                    throw;
                }
                throw new CodedConnectionException(ModuleCommands.__n8f11b05da785e43e713d0377.__na4d874ec64b19288b081899c(error), this.adnx, connectionType, error, ConnectionError.ErrorOccurredOpeningCommunications);
            }
            // An open that returns without error but leaves the connection unconnected is reported
            // as FailedToOpenCommunicationsWithAdapter.
            if (!this.Connection.IsConnected)
            {
                this.config.mmn(aw.ErrorCodes.advq);
                throw new CodedConnectionException(aw.ErrorCodes.advq, this.adnx, connectionType, ConnectionError.FailedToOpenCommunicationsWithAdapter);
            }
            this.ogm();
        }
    }
}
