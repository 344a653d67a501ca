/*
 * Creates HttpWebRequest and WebClient instances with Proxy set to null, so their requests go
 * straight to the server instead of through a configured proxy.
 */
using System.Net;

namespace minoTec.Utility
{
    public static class NetworkHelper
    {
        public static HttpWebRequest CreateHttpWebRequest(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Proxy = null;
            return request;
        }

        public static WebClient CreateWebClient()
        {
            return new WebClient
            { Proxy = null };
        }
    }
}
