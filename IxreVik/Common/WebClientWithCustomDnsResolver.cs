/*
 * A WebClient whose every request is wrapped in WebRequestWithCustomDnsResolve, together with the
 * client's resolver and the request the base class built, so that request's method, credentials
 * and headers carry over.
 */
using System;
using System.Net;

namespace IxreVik.Common
{
    public class WebClientWithCustomDnsResolver : WebClient
    {
        private Func<string, string> _dnsResolve;

        public WebClientWithCustomDnsResolver(Func<string, string> dnsResolve)
        {
            _dnsResolve = dnsResolve;
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            var request = base.GetWebRequest(uri);
            return new WebRequestWithCustomDnsResolve(uri, _dnsResolve, request);
        }
    }
}
