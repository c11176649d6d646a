/*
 * Extends WebClient to hand out keep-alive HttpWebRequests under a chosen cache level.
 */
using System;
using System.Net;
using System.Net.Cache;

namespace Flex.Deployment.Updater
{
    /// <summary>
    /// Sub-classed WebClient allowing for control of the underlying HttpWebRequest.
    /// </summary>
    public class HttpWebClient : WebClient
    {
        public WebRequest GetWebRequest(Uri address,
            HttpRequestCacheLevel cacheLevel = HttpRequestCacheLevel.Revalidate)
        {
            // Non-HTTP addresses get a new request from the base class, unchanged.
            if (!(base.GetWebRequest(address) is HttpWebRequest request))
                return base.GetWebRequest(address);

            // This sets the process-wide default for HttpWebRequest, not this request's own
            // CachePolicy.
            HttpWebRequest.DefaultCachePolicy = new HttpRequestCachePolicy(cacheLevel);
            request.KeepAlive = true;
            return request;
        }
    }
}
