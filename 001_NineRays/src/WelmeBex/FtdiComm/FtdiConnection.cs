/*
 * The link to a USB adapter through FTDI's D2XX driver: opening it opens the FTDI device of the
 * chosen serial number at the adapter's rate, which is then read and written through an
 * FtdiStream. When the device can't be opened (none attached, or another program holds it) the
 * open fails with an IOException that names the driver's status.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Communication;
using Events;

namespace WelmeBex.FtdiComm
{
    internal class FtdiConnection : DeviceConnection
    {
        const string openFailureMsg = "No USB adapter could be opened (FTDI {0}). Check that the adapter is plugged in.";

        private readonly string serialNumber;
        private readonly uint baudRate;
        private FTDI device;
        private FtdiStream stream;
        private int readTimeout;
        private int writeTimeout;

        public FtdiConnection(EventSource logger, string serialNumber, int baudRate) : base(logger)
        {
            this.serialNumber = serialNumber;
            this.baudRate = (uint)baudRate;
        }

        public override void Dispose()
        {
            CompleteScan();
        }

        internal override bool IsConnected
        {
            get { return stream != null; }
        }

        internal override int ReadTimeout
        {
            get { return readTimeout; }
        }

        internal override int WriteTimeout
        {
            get { return writeTimeout; }
        }

        /// <summary>
        /// The device is the one of the serial number the link was made with.
        /// </summary>
        internal override void PrepareTarget(DescribedTarget target)
        {
        }

        protected override Task ActionSendAsync(CancellationToken cancelActionToken)
        {
            cancelActionToken.ThrowIfCancellationRequested();
            FTDI ftdi = new FTDI();
            FTDI.FT_STATUS status = ftdi.OpenBySerialNumber(serialNumber);
            if (status == FTDI.FT_STATUS.FT_OK)
            {
                status = ftdi.SetBaudRate(baudRate);
            }
            if (status != FTDI.FT_STATUS.FT_OK)
            {
                ftdi.Close();
                throw new IOException(string.Format(openFailureMsg, status));
            }
            device = ftdi;
            stream = new FtdiStream(ftdi);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Both directions share the one FtdiStream, which never waits for data.
        /// </summary>
        internal override Stream GetReadStream()
        {
            return stream;
        }

        internal override Stream GetWriteStream()
        {
            return stream;
        }

        /// <summary>
        /// Nothing to set up: the device is opened with the link.
        /// </summary>
        internal override void SetInstance()
        {
        }

        /// <summary>
        /// The device has its own stream and takes none from outside.
        /// </summary>
        internal override bool TryUseStream(Stream stream)
        {
            return false;
        }

        /// <summary>
        /// Kept only: FtdiStream reads what the device holds and does not wait.
        /// </summary>
        internal override void SetTimeouts(int readTimeoutInMilliseconds, int writeTimeoutInMilliseconds)
        {
            readTimeout = readTimeoutInMilliseconds;
            writeTimeout = writeTimeoutInMilliseconds;
        }

        /// <summary>
        /// Closes the device if it is open; the link can be opened again.
        /// </summary>
        internal override void CompleteScan()
        {
            if (device != null)
            {
                device.Close();
            }
            device = null;
            stream = null;
        }
    }
}
