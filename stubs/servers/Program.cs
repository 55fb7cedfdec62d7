/*
 * Stand-in for the three web services the program talks to, on one HTTP listener bound to
 * 127.0.0.1 only:
 * - the licence server (Licensing.UpdateClient: activation and refresh through FetchRecordAsync,
 *   release through ValidateAsync; Client.SyncClient.PostAsync). It ALWAYS refuses: every POST is
 *   answered 400 with a licence container (Signature = the reason, Code = InvalidActivationCode) in
 *   the media type the request came in, which is what UpdateClient reads as a refused activation.
 *   It makes no licence and knows no key. No POST of the program arrives, though: that media type
 *   is a hidden text, so the program fails to build the request (README.md, stubs/servers).
 * - the update server (App.Options.UpdateChecker: the release-info XML and the message text;
 *   Downloader: the installer) and the add-on content service (App.Updates.DocumentDownloader: the
 *   manifest and the packages). Every GET is answered from the folder named on the command line:
 *   the file at the request's path (the query is not read), with its length, so the client can show
 *   download progress; 404 when there is none. The folder is laid out under the paths the program
 *   asks for; content/ holds an example set.
 *
 * Usage: servers FOLDER [PORT]   (PORT defaults to 8080; 0 takes a free port; the first line
 * printed names the address.)
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace ServersStandIn
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2 || !Directory.Exists(args[0]))
            {
                Console.WriteLine("Usage: servers FOLDER [PORT]");
                return 1;
            }
            var server = new StandInServer(args[0]);
            int port = server.Start(args.Length > 1 ? int.Parse(args[1]) : 8080);
            Console.WriteLine("Licence, update and content stand-in listening on http://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    /// <summary>
    /// The listener: refuses every POST as the licence server does and serves every GET from the
    /// content folder.
    /// </summary>
    public class StandInServer : IDisposable
    {
        private readonly string folder;
        private readonly HttpListener listener = new HttpListener();

        public StandInServer(string folder)
        {
            this.folder = Path.GetFullPath(folder);
        }

        /// <summary>
        /// Starts listening on 127.0.0.1:port (0 takes a free port) and returns the port.
        /// </summary>
        public int Start(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Task.Run(() => Listen());
            return port;
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            try
            {
                if (request.HttpMethod == "POST")
                    Refuse(request, response);
                else if (request.HttpMethod == "GET" || request.HttpMethod == "HEAD")
                    Serve(request, response);
                else
                    response.StatusCode = 405;
                Console.WriteLine("{0} {1} -> {2}", request.HttpMethod, request.Url.PathAndQuery, response.StatusCode);
            }
            catch (Exception e)
            {
                Console.WriteLine("{0} {1} -> {2}", request.HttpMethod, request.Url.PathAndQuery, e.Message);
            }
            finally
            {
                response.Close();
            }
        }

        /// <summary>
        /// The licence server's refusal. The client sends its licence documents in its own
        /// validation media type and reads a 400 in that same type as the server's verdict: the
        /// container's Signature is the reason it shows, Code the ActivationError.
        /// </summary>
        private static void Refuse(HttpListenerRequest request, HttpListenerResponse response)
        {
            using (var body = new StreamReader(request.InputStream))
                body.ReadToEnd();
            var text = new MemoryStream();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("LicenseContainer");
                writer.WriteElementString("Signature", "The licence server refuses this request: it activates, refreshes and releases no licence.");
                writer.WriteElementString("Code", "InvalidActivationCode");
                writer.WriteEndElement();
            }
            byte[] bytes = text.ToArray();
            response.StatusCode = 400;
            response.ContentType = string.IsNullOrEmpty(request.ContentType) ? "application/xml" : request.ContentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// The update and content services: the file at the request's path under the folder.
        /// </summary>
        private void Serve(HttpListenerRequest request, HttpListenerResponse response)
        {
            string relative = Uri.UnescapeDataString(request.Url.AbsolutePath).TrimStart('/');
            string path = Path.GetFullPath(Path.Combine(folder, relative));
            if (!path.StartsWith(folder + Path.DirectorySeparatorChar) || !File.Exists(path))
            {
                response.StatusCode = 404;
                return;
            }
            response.StatusCode = 200;
            response.ContentType = ContentTypeOf(path);
            using (var file = File.OpenRead(path))
            {
                response.ContentLength64 = file.Length;
                if (request.HttpMethod == "GET")
                    file.CopyTo(response.OutputStream);
            }
        }

        private static string ContentTypeOf(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".xml":
                    return "text/xml";
                case ".txt":
                    return "text/plain";
                case ".htm":
                case ".html":
                    return "text/html";
                case ".zip":
                    return "application/zip";
                default:
                    return "application/octet-stream";
            }
        }
    }
}
