using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using ServersStandIn;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The update client against the server stand-in (stubs/servers), started on a free
    /// 127.0.0.1 port. The program reads no address setting for these servers, and its stand-in
    /// string table gives them relative addresses, so the HttpClient the clients share is given the
    /// stand-in's address as its base. A client can take a base only before its first request, so
    /// every test class that sends through that client belongs to the collection Servers, whose
    /// fixture sets it first. The client classes are internal, so they are reached through
    /// reflection.
    /// </summary>
    [Collection(Servers)]
    public class ServerStandInsTests
    {
        public const string Servers = "Servers";
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        [CollectionDefinition(Servers)]
        public class ServersCollection : ICollectionFixture<Server>
        {
        }

        public class Server : IDisposable
        {
            public readonly string Folder = Path.Combine(Path.GetTempPath(), "wbx-" + Guid.NewGuid().ToString("N"));
            public readonly StandInServer Listener;
            public readonly Uri Address;

            public Server()
            {
                Directory.CreateDirectory(Folder);
                Listener = new StandInServer(Folder);
                Address = new Uri(string.Format("http://127.0.0.1:{0}/", Listener.Start(0)));
                Type provider = typeof(App.Activation.LicenseInfoForm).Assembly.GetType("App.Updates.HttpClientProvider");
                object http = provider.GetMethod("GetClient", Members).Invoke(null, null);
                http.GetType().GetProperty("BaseAddress").SetValue(http, Address);
            }

            /// <summary>
            /// Puts content in the folder at the path a client asks for when it requests url.
            /// </summary>
            public void Put(string url, byte[] content)
            {
                string path = Path.Combine(Folder, new Uri(Address, url).AbsolutePath.TrimStart('/'));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, content);
            }

            public void Dispose()
            {
                Listener.Dispose();
                Directory.Delete(Folder, true);
            }
        }

        private readonly Server server;

        public ServerStandInsTests(Server server)
        {
            this.server = server;
        }

        private static object Get(Type type, object target, string name)
        {
            return type.GetProperty(name, Members).GetValue(target);
        }

        private static object Call(Type type, object target, string name, params object[] args)
        {
            return type.GetMethod(name, Members).Invoke(target, args);
        }

        [Fact]
        public async Task UpdateCheckFindsTheNewerVersionAndItsMessage()
        {
            Assembly program = typeof(App.Options.UpdateCheckerForm).Assembly;
            Type checker = program.GetType("App.Options.UpdateChecker");
            Type downloader = program.GetType("App.Options.Downloader");
            Type decoder = program.GetType("App.Text.StringDecoder");
            // The release info holds the newer version where the checker looks for it.
            XmlDocument release = new XmlDocument();
            release.AppendChild(release.CreateElement((string)Call(decoder, null, "fky"))).InnerText = "99.0.0.0";
            server.Put((string)Get(checker, null, "ReleaseInfoUrl"), Encoding.UTF8.GetBytes(release.OuterXml));
            server.Put((string)Get(checker, null, "MessageUrl"), Encoding.UTF8.GetBytes("Version 99 is out."));
            Task check = (Task)Call(checker, null, "CheckForUpdatesAsync", true);
            await check;
            object update = Get(check.GetType(), check, "Result");
            Assert.True((bool)Get(downloader, update, "IsUpdateAvailable"));
            Assert.Equal(new Version(99, 0, 0, 0), Get(downloader, update, "LatestVersion"));
            Assert.Equal("Version 99 is out.", Get(downloader, update, "Checksum"));
        }
    }
}
