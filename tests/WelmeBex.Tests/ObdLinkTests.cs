using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Discovery;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The link to the adapter: the engine's Wi-Fi (TCP) connection, opened against a listener on
    /// this machine that plays the adapter. The connection classes are internal, so they are
    /// reached through reflection. (The serial connection cannot be tried here: Mono's SerialPort
    /// sets the DTR line on open, which a pty refuses.)
    /// </summary>
    public class ObdLinkTests
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        [Fact]
        public async Task WifiLinkCarriesBytesBothWaysAndCloses()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                object link = NewLink("Discovery.DeviceScanner");
                Call(link, "PrepareTarget", new IpEndpoint(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port));
                Task<TcpClient> accepted = listener.AcceptTcpClientAsync();
                await (Task)Call(link, "OpenAsync");
                Call(link, "SetTimeouts", 3000, 3000);
                Assert.True(IsConnected(link));

                using (TcpClient adapter = await accepted)
                {
                    NetworkStream adapterStream = adapter.GetStream();
                    Stream write = (Stream)Call(link, "GetWriteStream");
                    byte[] request = Encoding.ASCII.GetBytes("ATZ\r");
                    write.Write(request, 0, request.Length);
                    Assert.Equal("ATZ\r", ReadUntil(adapterStream, '\r'));

                    byte[] answer = Encoding.ASCII.GetBytes("ELM327 v1.5\r\r>");
                    adapterStream.Write(answer, 0, answer.Length);
                    Assert.Equal("ELM327 v1.5\r\r>", ReadUntil((Stream)Call(link, "GetReadStream"), '>'));
                }

                Call(link, "CompleteScan");
                Assert.False(IsConnected(link));
                ((IDisposable)link).Dispose();
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// Adapter auto-detect over Wi-Fi: the scan tries the endpoint the Wi-Fi setting gives
        /// first, keeps it when the caller says so (so it never goes on to the fixed address the
        /// code names) and leaves the link closed for the real connection.
        /// </summary>
        [Fact]
        public async Task WifiScanKeepsTheSetEndpointAndClosesTheLink()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            IpEndpoint saved = IpEndpoint.Default;
            try
            {
                IpEndpoint.Default = new IpEndpoint(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                object link = NewLink("Discovery.DeviceScanner");
                int asked = 0;
                Func<bool> keep = () => { asked++; return IsConnected(link); };
                Adapters.StatusMessageHandler log = (status, isDebugMessage) => { };
                IpEndpoint found = await (Task<IpEndpoint>)Call(link, "ScanAsync", log, keep);
                Assert.Same(IpEndpoint.Default, found);
                Assert.Equal(1, asked);
                Assert.False(IsConnected(link));
            }
            finally
            {
                IpEndpoint.Default = saved;
                listener.Stop();
            }
        }

        /// <summary>
        /// A connection error: with nothing listening, opening the link throws and leaves it closed.
        /// </summary>
        [Fact]
        public async Task WifiLinkWithNoAdapterFailsToOpen()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            object link = NewLink("Discovery.DeviceScanner");
            Call(link, "PrepareTarget", new IpEndpoint(IPAddress.Loopback, port));
            await Assert.ThrowsAsync<SocketException>(() => (Task)Call(link, "OpenAsync"));
            Assert.False(IsConnected(link));
        }

        private static object NewLink(string typeName)
        {
            Assembly engine = typeof(IpEndpoint).Assembly;
            object events = Activator.CreateInstance(engine.GetType("Events.EventSource"), Members, null, new object[] { new SessionLogging.Session() }, null);
            return Activator.CreateInstance(engine.GetType(typeName), events);
        }

        private static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Members).Invoke(target, args);
        }

        private static bool IsConnected(object link)
        {
            return (bool)link.GetType().GetProperty("IsConnected", Members).GetValue(link);
        }

        private static string ReadUntil(Stream stream, char last)
        {
            StringBuilder text = new StringBuilder();
            byte[] buffer = new byte[64];
            while (text.Length == 0 || text[text.Length - 1] != last)
            {
                int count = stream.Read(buffer, 0, buffer.Length);
                Assert.NotEqual(0, count);
                text.Append(Encoding.ASCII.GetString(buffer, 0, count));
            }
            return text.ToString();
        }
    }
}
