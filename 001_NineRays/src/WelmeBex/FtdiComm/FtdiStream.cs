/*
 * Wraps an FTDI device as a forward-only Stream. Writes go straight to the device. Reads first
 * drain a local byte list, then pull everything the device currently has queued into that list.
 * The list is shared by Read, IsDataAvailable and ClearInputBuffer, so bytes fetched but not yet
 * returned still count as available and are dropped on a clear. Every device call hands its status
 * to CheckCommFailure, which turns an I/O error into an IOException and closes the device if it no
 * longer answers an ID query.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WelmeBex.FtdiComm
{
    public class FtdiStream : Stream
    {
        FTDI device;

        const string readFailureMsg = "An IO error occurred reading data from the FTDI device.";
        const string writeFailureMsg = "An IO error occurred writing data to the FTDI device.";

        /// <summary>
        /// Bytes already fetched from the device but not yet returned to a caller; consumed from
        /// the front so the received order is kept.
        /// </summary>
        private List<byte> workingData = new List<byte>();

        internal FtdiStream(FTDI d)
        {
            device = d;
        }

        #region Stream Members
        #region Overridden properties
        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        /// <summary>
        /// Write hands each buffer to the device call at once, so nothing is held here to flush.
        /// </summary>
        public override void Flush()
        {
        }

        public override long Length
        {
            get { throw new System.NotSupportedException(); }
        }

        public override long Position
        {
            get
            {
                throw new System.NotSupportedException();
            }
            set
            {
                throw new System.NotSupportedException();
            }
        }
        #endregion

        /// <summary>
        /// The local list is cleared first, so IsDataAvailable only asks the device whether its
        /// receive queue needs purging.
        /// </summary>
        public void ClearInputBuffer()
        {
            workingData.Clear();
            if (IsDataAvailable())
            {
                device.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
            }
        }

        /// <summary>
        /// Local leftovers count as available without querying the device.
        /// </summary>
        public bool IsDataAvailable()
        {
            if (workingData.Count > 0)
            {
                return true;
            }
            uint bytesAvailable = 0;
            FTDI.FT_STATUS status = device.GetRxBytesAvailable(ref bytesAvailable);
            CheckCommFailure(status, true);
            return bytesAvailable != 0;
        }

        /// <summary>
        /// Never waits for data: returns fewer than count bytes, or zero, when the device has
        /// nothing more queued. Example: 3 bytes buffered and count 5 copies those 3, moves offset
        /// up by 3 and count down to 2, then fetches the device queue and recurses for up to 2
        /// more.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            int bytesRead = 0;
            if (workingData.Count > 0)
            {
                if (workingData.Count >= count)
                {
                    workingData.CopyTo(0, buffer, offset, count);
                    workingData.RemoveRange(0, count);
                    return count;
                }
                else
                {
                    workingData.CopyTo(0, buffer, offset, workingData.Count);
                    bytesRead = workingData.Count;
                    offset += bytesRead;
                    count -= bytesRead;
                    workingData.Clear();
                }
            }
            uint bytesAvailable = 0;
            FTDI.FT_STATUS status = device.GetRxBytesAvailable(ref bytesAvailable);
            CheckCommFailure(status, true);
            if (bytesAvailable > 0)
            {
                uint bytesRead1 = 0;
                byte[] localBuffer = new byte[bytesAvailable];
                status = device.Read(localBuffer, bytesAvailable, ref bytesRead1);
                CheckCommFailure(status, true);
                workingData.AddRange(localBuffer);
                // The recursive call serves from the refilled list and asks the device again only
                // if the list still falls short of count.
                return bytesRead + Read(buffer, offset, count);
            }
            return bytesRead;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new System.NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new System.NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            uint bytesWritten = 0;
            byte[] localBuffer;
            // With offset 0 the caller's array goes out as is, with count limiting how many bytes
            // are sent; otherwise the slice is copied so it starts at index 0.
            if (offset == 0)
            {
                localBuffer = buffer;
            }
            else
            {
                localBuffer = new byte[count];
                Array.Copy(buffer, offset, localBuffer, 0, count);
            }
            FTDI.FT_STATUS status = device.Write(localBuffer, count, ref bytesWritten);
            CheckCommFailure(status, false);
        }
        #endregion

        /// <summary>
        /// Only FT_IO_ERROR is acted on; any other status returns silently. A failing GetDeviceID
        /// is taken to mean the device is gone, so its handle is closed before throwing; read
        /// selects the message.
        /// </summary>
        private void CheckCommFailure(FTDI.FT_STATUS status, bool read)
        {
            if (status == FTDI.FT_STATUS.FT_IO_ERROR)
            {
                uint dId = 0;
                FTDI.FT_STATUS idStatus = device.GetDeviceID(ref dId);
                if (idStatus == FTDI.FT_STATUS.FT_OK)
                {
                    // The device is still there, so must be some other IO error
                    if (read)
                    {
                        throw new System.IO.IOException(readFailureMsg);
                    }
                    throw new System.IO.IOException(writeFailureMsg);
                }
                else
                {
                    // The device has been removed, so close the connection and throw
                    // an exception
                    device.Close();
                    if (read)
                    {
                        throw new System.IO.IOException(readFailureMsg);
                    }
                    throw new System.IO.IOException(writeFailureMsg);
                }
            }
        }
    }
}
