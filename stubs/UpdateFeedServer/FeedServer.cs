// Stand-in for the update server the updater (012 Flex.Deployment.Updater) reads its feed from:
// serves the feed and the files it names from a folder on 127.0.0.1, honouring "Range: bytes=N-".
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateFeedServer
{
    public class FeedServer : IDisposable
    {
        /// <summary>
        /// Written in a served .xml file where the server's own address belongs, so a feed names its
        /// files whatever port the server runs on.
        /// </summary>
        public const string ServerPlaceholder = "{server}";

        private readonly HttpListener _listener = new HttpListener();
        private volatile bool _stopped;

        public FeedServer(string folder, int port)
        {
            Folder = Path.GetFullPath(folder);
            Port = port;
            _listener.Prefixes.Add(BaseUrl + "/");
        }

        public string Folder { get; }
        public int Port { get; }
        public string BaseUrl => "http://127.0.0.1:" + Port;

        /// <summary>
        /// False makes the server answer every request with 200 and the whole file, as a server
        /// without range support does.
        /// </summary>
        public bool HonourRange { get; set; } = true;

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (!_stopped)
                {
                    try
                    {
                        var context = _listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Handle(context));
                    }
                    catch (Exception) when (_stopped)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private void Handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var path = Path.Combine(Folder, Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/')));
                if (!File.Exists(path))
                {
                    response.StatusCode = 404;
                    return;
                }
                var bytes = File.ReadAllBytes(path);
                if (path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                    bytes = Encoding.UTF8.GetBytes(File.ReadAllText(path).Replace(ServerPlaceholder, BaseUrl));

                long start = 0;
                var range = context.Request.Headers["Range"];
                if (HonourRange && range != null && range.StartsWith("bytes="))
                {
                    start = long.Parse(range.Substring(6).Split('-')[0]);
                    if (start >= bytes.Length)
                    {
                        response.StatusCode = 416;
                        response.AddHeader("Content-Range", "bytes */" + bytes.Length);
                        return;
                    }
                    response.StatusCode = 206;
                    response.AddHeader("Content-Range", $"bytes {start}-{bytes.Length - 1}/{bytes.Length}");
                }
                response.ContentLength64 = bytes.Length - start;
                response.OutputStream.Write(bytes, (int)start, (int)(bytes.Length - start));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("UpdateFeedServer: " + e.Message);
            }
            finally
            {
                try { response.Close(); } catch (Exception) { }
            }
        }

        public void Dispose()
        {
            _stopped = true;
            _listener.Close();
        }
    }
}
