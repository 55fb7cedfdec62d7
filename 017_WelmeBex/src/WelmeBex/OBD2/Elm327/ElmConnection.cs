using System;
using System.IO;
using System.Text;
using System.Threading;
using Communication;

namespace WelmeBex.OBD2.Elm327
{
    /// <summary>
    /// The command channel to an ELM327-style adapter over one of 013's links (serial port or
    /// TCP) or a USB (FTDI) link. A command is written with a CR; the reply is every character up
    /// to the '>' prompt.
    /// A background thread reads the link, so a reply can be waited for with a time limit
    /// whatever the link's own read timeouts do. One command is in flight at a time.
    /// </summary>
    internal class ElmConnection : IDisposable
    {
        private const int WriteTimeout = 5000;

        /// <summary>
        /// The reader waits for the adapter as long as the link is open; -1 (infinite) is not
        /// taken by every link, so the longest time is.
        /// </summary>
        private const int ReadTimeout = int.MaxValue;

        private readonly DeviceConnection link;
        private readonly object sendLock = new object();
        private readonly object receiveLock = new object();
        private readonly StringBuilder received = new StringBuilder();
        private Stream readStream;
        private Stream writeStream;
        private Thread readerThread;
        private volatile bool closed;

        public ElmConnection(DeviceConnection link)
        {
            this.link = link;
        }

        /// <summary>
        /// Called after each exchange with the request, the reply (null when none came) and the
        /// time it was sent.
        /// </summary>
        public Action<string, string, DateTime> Transaction { get; set; }

        public bool IsOpen
        {
            get { return !closed && readerThread != null && link.IsConnected; }
        }

        /// <summary>
        /// Opens the link (whose target is prepared) and starts reading it.
        /// </summary>
        public void Open(int timeoutMilliseconds)
        {
            if (!link.OpenAsync().Wait(timeoutMilliseconds))
            {
                link.CompleteScan();
                throw new TimeoutException();
            }
            link.SetTimeouts(ReadTimeout, WriteTimeout);
            readStream = link.GetReadStream();
            writeStream = link.GetWriteStream();
            closed = false;
            readerThread = new Thread(ReadLoop) { IsBackground = true, Name = "ELM327 reader" };
            readerThread.Start();
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[256];
            try
            {
                while (!closed)
                {
                    int count = readStream.Read(buffer, 0, buffer.Length);
                    if (count <= 0 && readStream is FtdiComm.FtdiStream)
                    {
                        // An FtdiStream never waits: nothing read means nothing came yet.
                        Thread.Sleep(5);
                        continue;
                    }
                    if (count <= 0)
                    {
                        break;
                    }
                    lock (receiveLock)
                    {
                        received.Append(Encoding.ASCII.GetString(buffer, 0, count).Replace("\0", string.Empty));
                        Monitor.PulseAll(receiveLock);
                    }
                }
            }
            catch (Exception)
            {
                // A closed or broken link ends the reader; Send reports it.
            }
            lock (receiveLock)
            {
                closed = true;
                Monitor.PulseAll(receiveLock);
            }
        }

        /// <summary>
        /// Sends one command and returns the reply without the prompt. Throws TimeoutException
        /// when no prompt comes in time and IOException when the link is closed. The exchange is
        /// reported after the lock is left, so a listener may wait on another thread.
        /// </summary>
        public string Send(string command, int timeoutMilliseconds)
        {
            string reply = null;
            DateTime sent;
            lock (sendLock)
            {
                if (closed || readerThread == null)
                {
                    throw new IOException("The adapter is not connected.");
                }
                lock (receiveLock)
                {
                    received.Length = 0;
                }
                sent = DateTime.Now;
                byte[] bytes = Encoding.ASCII.GetBytes(command + "\r");
                writeStream.Write(bytes, 0, bytes.Length);
                writeStream.Flush();

                DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
                lock (receiveLock)
                {
                    while (true)
                    {
                        string text = received.ToString();
                        int prompt = text.IndexOf('>');
                        if (prompt >= 0)
                        {
                            reply = text.Substring(0, prompt);
                            received.Remove(0, prompt + 1);
                            break;
                        }
                        TimeSpan left = deadline - DateTime.UtcNow;
                        if (closed || left <= TimeSpan.Zero)
                        {
                            break;
                        }
                        Monitor.Wait(receiveLock, left);
                    }
                }
            }
            Action<string, string, DateTime> transaction = Transaction;
            if (transaction != null)
            {
                transaction(command, reply, sent);
            }
            if (reply == null)
            {
                if (closed)
                {
                    throw new IOException("The adapter closed the connection.");
                }
                throw new TimeoutException(string.Format("No reply from the adapter to {0}.", command));
            }
            return reply;
        }

        public void Dispose()
        {
            closed = true;
            try
            {
                link.CompleteScan();
            }
            finally
            {
                link.Dispose();
            }
            lock (receiveLock)
            {
                Monitor.PulseAll(receiveLock);
            }
        }
    }
}
