using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

using Flex;
using Flex.Deployment.Updater.Util;

namespace Flex.Deployment.Updater
{
    public class DownloadManager
    {
        /// <summary>
        /// 64 KiB, the upper bound for the read buffer and the file stream buffer.
        /// </summary>
        private const int DefaultBufferLength = 65536;
        private const string ErrorMsg = "Could not download new updates. There is a problem reaching update server.\\nPlease check your internet connection and try again later.";

        private readonly HttpWebClient _webClient;

        /// <summary>
        /// An int, so progress past int.MaxValue bytes (about 2 GiB) overflows.
        /// </summary>
        private int _totalBytesReceived;        
        private long _totalBytesToReceive;

        public DownloadManager(HttpWebClient webClient)
        {
            _webClient = webClient;
        }

        /// <summary>
        /// Downloads to a specified file.
        /// </summary>
        /// <param name="dis">The DownloadInfos.</param>
        /// <param name="ct"></param>
        /// <param name="pts">Can be used to pause the operation</param>         
        public async Task DownloadFileAwaitAsync(IEnumerable<DownloadInfo> dis,
            CancellationToken ct, PauseTokenSource pts)
        {
            // Counters are reset per file so each download reports its own progress and starts
            // with the first-write logic below.
            foreach (var downloadInfo in dis)
            {
                _totalBytesReceived = 0;
                _totalBytesToReceive = 0;
                await DownloadFileAwaitAsync(downloadInfo.DownloadUri, downloadInfo.FilePath, ct, pts, downloadInfo.Type, downloadInfo.Offset);
            }
        }

        /// <summary>
        /// Downloads to a specified file.
        /// </summary>
        /// <param name="requestUri">The fully qualified URI.</param>
        /// <param name="filename">Filename and path of the to be downloaded file.</param>
        /// <param name="ct"></param>
        /// <param name="pts">Can be used to pause the operation</param>        
        private async Task DownloadFileAwaitAsync(Uri requestUri, string filename,
            CancellationToken ct, PauseTokenSource pts, object type, long offset)
        {
            var request = (HttpWebRequest)_webClient.GetWebRequest(
                requestUri, HttpRequestCacheLevel.Revalidate);

            // Requests bytes from offset onward to resume a partial file; an offset of 0 asks for
            // the whole file.
            request.AddRange(offset);
            try
            {                
                using (var response = await request.GetResponseAsync())
                {
                    await DownloadFileAwaitAsync(response, filename, ct, pts, type, offset);
                }
            }
            catch (IOException e)
            {
                // Socket failures are reported as a plain connection error. Other IO errors retry
                // from the bytes already received, but only while the last attempt made progress.
                var innerException = e.InnerException;
                if (innerException is SocketException)
                    throw new WebException(ErrorMsg);

                if (_totalBytesReceived <= offset)
                    throw;
                
                await DownloadFileAwaitAsync(requestUri, filename, ct, pts, type, _totalBytesReceived);
            }
            catch (WebException e) when (e.Status == WebExceptionStatus.ProtocolError)
            {
                var response = e.Response as HttpWebResponse;

                // A 416 response means the requested range starts at or past the end of the file,
                // so the file is taken as already complete and 100% is reported.
                if (response == null || response.StatusCode != HttpStatusCode.RequestedRangeNotSatisfiable)
                    throw;

                OnDownloadFileProgressChanged(new DownloadFileProgressChangedEventArgs(
                    100, null, _totalBytesReceived, _totalBytesToReceive, "", type));
            }                
        }

        private async Task DownloadFileAwaitAsync(WebResponse response, string filename,
            CancellationToken ct, PauseTokenSource pts, object type, long offset)
        {
            // The cast truncates lengths over int.MaxValue. A length of -1 means unknown, in which
            // case the buffer falls back to 64 KiB.
            var contentLength = (int)response.ContentLength;
            var length = (contentLength == -1 || contentLength > DefaultBufferLength)
                ? DefaultBufferLength
                : contentLength;

            // A server that ignores the range answers 200 with the whole file, which is then
            // written from the start instead of appended.
            if (offset > 0 && (response as HttpWebResponse)?.StatusCode != HttpStatusCode.PartialContent)
            {
                offset = 0;
                _totalBytesReceived = 0;
            }

            // only set the _totalBytesToReceive if it's the first write
            if (_totalBytesReceived == 0)
            {
                // The total is the remaining length plus the offset already on disk. For example,
                // offset 400 and ContentLength 600 give a total of 1000, with progress starting at
                // 400.
                _totalBytesToReceive = response.ContentLength + offset;
                _totalBytesReceived = (int)offset;
            }

            // A non-zero count means a resume or retry, so the file is appended to instead of
            // truncated.
            using (var fileStream = new FileStream(filename, _totalBytesReceived == 0
                ? FileMode.Create : FileMode.Append, FileAccess.Write,
                FileShare.None, length, useAsync: true))
            {
                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream == null)
                        throw new ArgumentNullException(nameof(responseStream));

                    if (responseStream.CanTimeout)
                        responseStream.ReadTimeout = int.MaxValue;

                    //// buffer uses the length captured from the response headers. 
                    //// this allows for a single call to the write methods in the
                    //// most circumstances           
                    var buffer = new byte[length];

                    var sw = Stopwatch.StartNew();

                    while (true)
                    {
                        var bytesReceived = await responseStream.ReadAsync(buffer, 0, length, ct);

                        if (bytesReceived <= 0)
                            break;

                        await fileStream.WriteAsync(buffer, 0, bytesReceived, ct);

                        _totalBytesReceived += bytesReceived;

                        var percentage = GetProgressPercentage(_totalBytesToReceive, _totalBytesReceived);
                        // Speed is averaged over this response only but uses the total byte count,
                        // so resumed bytes inflate it.
                        var speed = GetDownloadSpeed(_totalBytesReceived, sw.Elapsed.TotalSeconds);
                        // notify the event handler of changes
                        OnDownloadFileProgressChanged(new DownloadFileProgressChangedEventArgs(
                            percentage, null, _totalBytesReceived, _totalBytesToReceive, speed, type));
                        // Pausing happens after each chunk is written, so a paused download keeps
                        // the data it has on disk.
                        await pts.WaitWhilePausedAsync();
                        ct.ThrowIfCancellationRequested();
                    }
                }
            }
        }

        /// <summary>
        ///     Wrapper used for loading and parsing xml files where the file source is on the network.
        /// </summary>
        /// <param name="requestUri">Full URI pointing to the xml file which is to be parsed.</param>
        /// <param name="setting">Settings to use when creating the xml reader which will be used to parse the xml.</param>
        /// <returns>An XMLDocument built from the contents of the xml file on the requestUri.</returns>
        public XmlDocument XmlDocumentRead(Uri requestUri, XmlReaderSettings setting)
        {
            var request = (HttpWebRequest)_webClient.GetWebRequest(requestUri,               
                HttpRequestCacheLevel.NoCacheNoStore);
            try
            {
                using (var response = request.GetResponse())
                {
                    using (var responseStream = response.GetResponseStream())
                    {
                        if (responseStream == null)
                            throw new WebException(ErrorMsg);
                        
                        var readerSettings = setting?.Clone() ?? new XmlReaderSettings();
                        // A null resolver stops the feed from pulling in external entities or
                        // DTDs.
                        readerSettings.XmlResolver = null;

                        var doc = new XmlDocument { PreserveWhitespace = false };
                        doc.Load(XmlReader.Create(responseStream, readerSettings));

                        return doc;
                    }
                }
            }
            catch (IOException e)
            {
                var innerException = e.InnerException;
                if (innerException is SocketException)
                    throw new WebException(ErrorMsg);

                throw;
            }
        }

        public event DownloadFileProgressChangedEventHandler DownloadFileProgressChanged;

        private void OnDownloadFileProgressChanged(DownloadFileProgressChangedEventArgs e)
        {
            DownloadFileProgressChanged?.Invoke(this, e);
        }

        /// <summary>
        /// A negative total means the length is unknown, so 0 is shown. Rounds up to one decimal
        /// place and then truncates to an int; for example, 333 of 1000 gives 33.3, which becomes
        /// 33.
        /// </summary>
        private static int GetProgressPercentage(long totalBytesToReceive, long bytesReceived)
        {
            if (totalBytesToReceive < 0)
                return 0;

            if (totalBytesToReceive == 0)
                return 100;

            // Used Math.Min to ensure never shows 101+.
            return Math.Min(100, (int)(Math.Ceiling(100.0 * bytesReceived /
                                           totalBytesToReceive * 10) / 10));
        }

        private static string GetDownloadSpeed(long receivedBytes, double elapsedTotalSeconds)
        {
            // Whole seconds are used, so no speed is shown during the first second, which avoids
            // dividing by zero.
            var wholeSeconds = (long)elapsedTotalSeconds;

            if (wholeSeconds <= 0)
                return "";

            return PrettySize.ToString(receivedBytes / wholeSeconds, 2) + "/s";
        }
    }
}
