/*
 * Stand-in for FTDI's D2XX .NET wrapper class FTDI, which no package registry serves and whose
 * native ftd2xx driver is not here. It holds only the members FtdiStream, FtdiConnection and
 * ScanTool.GetUsbDevices call, in the namespace FtdiStream names, and answers as the wrapper does
 * when no FTDI device is attached: none is listed, opening finds none (FT_DEVICE_NOT_FOUND), so no
 * device is ever open and every other call moves no bytes and reports FT_DEVICE_NOT_OPENED.
 */
namespace WelmeBex.FtdiComm
{
    public class FTDI
    {
        /// <summary>
        /// The result of every device call.
        /// </summary>
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3,
            FT_IO_ERROR = 4
        }

        /// <summary>
        /// Which device queue a purge empties.
        /// </summary>
        public enum FT_PURGE
        {
            FT_PURGE_RX = 1
        }

        /// <summary>
        /// One attached device as the driver lists it.
        /// </summary>
        public class FT_DEVICE_INFO_NODE
        {
            public uint ID;
            public string SerialNumber;
            public string Description;
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = 0;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            return FT_STATUS.FT_DEVICE_NOT_FOUND;
        }

        public FT_STATUS SetBaudRate(uint BaudRate)
        {
            return FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS Purge(FT_PURGE purgeMask)
        {
            return FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint rxQueue)
        {
            rxQueue = 0;
            return FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            numBytesRead = 0;
            return FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            return FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS GetDeviceID(ref uint deviceID)
        {
            deviceID = 0;
            return FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS Close()
        {
            return FT_STATUS.FT_DEVICE_NOT_OPENED;
        }
    }
}
