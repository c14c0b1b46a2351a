using System;
using System.Net;

namespace Melvatix
{
    /// <summary>
    /// WebClient whose requests wait the given time (in ms) before timing out.
    /// </summary>
    public class ExtendedWebClient : WebClient
    {
        private int timeout;

        public ExtendedWebClient(int timeout)
        {
            this.timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = timeout;
            HttpWebRequest httprequest = request as HttpWebRequest;
            if (httprequest != null)
            {
                httprequest.ReadWriteTimeout = timeout;
            }
            return request;
        }
    }
}
