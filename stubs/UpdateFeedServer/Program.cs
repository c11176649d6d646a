// Stand-in for the update server (see FeedServer.cs): UpdateFeedServer.exe <port> [<folder>].
using System;
using System.IO;
using System.Threading;

namespace UpdateFeedServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: UpdateFeedServer.exe <port> [<folder>]  (folder defaults to the feed/ beside the exe)");
                return 1;
            }
            var folder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "feed");
            using (var server = new FeedServer(folder, port))
            {
                server.Start();
                Console.WriteLine($"Serving {server.Folder} at {server.BaseUrl}/ (feed: {server.BaseUrl}/deploymentConfigs.xml); Ctrl+C stops.");
                new ManualResetEvent(false).WaitOne();
            }
            return 0;
        }
    }
}
