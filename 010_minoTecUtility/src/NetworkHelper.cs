using System.Net;

namespace minoTec.Utility
{
    public static class NetworkHelper
    {
        public static HttpWebRequest CreateHttpWebRequest(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // A null proxy makes the request connect directly, bypassing the system proxy
            // settings.
            request.Proxy = null;
            return request;
        }

        public static WebClient CreateWebClient()
        {
            WebClient webClient = new WebClient
            { Proxy = null };
            return webClient;
        }
    }
}
