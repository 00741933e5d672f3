/*
 * Sends HTTP and HTTPS requests to an address returned by a pluggable resolver, while the original
 * host name is kept for the Host header and for certificate checks. The constructor resolves the
 * host and builds an inner HttpWebRequest whose URI host is the resolved value. It then swaps that
 * request's private header collection for a HighPriorityHeaderCollection that forces Host to the
 * original host and port, and records the original name in a weak table. A process-wide
 * certificate callback, installed by the static constructor, reads that table to accept a name
 * mismatch when the certificate covers the original name. The overrides forward to the inner
 * request, and the synchronous response path follows 301 and 302 redirects by building a new
 * request of the same kind.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace IxreVik.Common
{
    /// <summary>
    /// WebClient whose requests resolve host names through the native lookup in rust_public_helper.
    /// </summary>
    public class WebClientWithMyDnsResolver : WebClientWithCustomDnsResolver
    {
        public WebClientWithMyDnsResolver() : base(WebRequestWithMyDnsResolve.DnsResolve)
        {
        }
    }

    public class WebRequestWithMyDnsResolve : WebRequestWithCustomDnsResolve
    {
        /// <summary>
        /// Returns whatever the native lookup gives for the host; the constructor puts that string
        /// straight into the request URI as its host, so it must be usable as a host, such as an IP
        /// address.
        /// </summary>
        internal static string DnsResolve(string host)
        {
            var ip = rust_public_helper.ffi_dns_lookup(host);
            return ip;
        }

        /// <summary>
        /// No base request is passed, so the headers copied into the replacement collection come
        /// from the fresh inner request itself.
        /// </summary>
        public WebRequestWithMyDnsResolve(Uri uri) : base(uri, DnsResolve)
        {
        }

        public static WebRequestWithMyDnsResolve CreateWebRequest(Uri uri)
        {
            var request = new WebRequestWithMyDnsResolve(uri);
            return request;
        }

        public static WebRequestWithMyDnsResolve CreateWebRequest(string url)
        {
            var uri = new Uri(url);
            return CreateWebRequest(uri);
        }
    }

    public class WebRequestWithCustomDnsResolve : WebRequest
    {
        /// <summary>
        /// The request that actually goes over the wire; its URI host is the resolved address, not
        /// the name the caller asked for.
        /// </summary>
        internal HttpWebRequest _httpWebRequest;

        /// <summary>
        /// Kept so the redirect path in GetResponse resolves the next host the same way.
        /// </summary>
        private Func<string, string> _dnsResolve;

        /// <summary>
        /// Maps each inner request to the host name it was created for; weak keys let entries go
        /// away with their requests, and the certificate callback looks up its sender here.
        /// </summary>
        private static readonly ConditionalWeakTable<HttpWebRequest, string> s_originalHosts = new ConditionalWeakTable<HttpWebRequest, string>();

        public static void InitiateSSLTrust()
        {
            try
            {
                // 请求地址的 host 被替换成了 IP, 证书名称必然不匹配, 对这里创建的请求改用原始 host 名称校验证书.
                ServicePointManager.ServerCertificateValidationCallback =
                    new RemoteCertificateValidationCallback(
                        (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) =>
                        {
                            if (sslPolicyErrors == SslPolicyErrors.None)
                            {
                                return true;
                            }

                            // Any error other than a lone name mismatch, such as an untrusted
                            // chain or a mismatch combined with a chain error, is rejected,
                            // because the flags are compared as a whole value.
                            if (sslPolicyErrors != SslPolicyErrors.RemoteCertificateNameMismatch)
                            {
                                return false;
                            }

                            string originalHost;
                            var httpRequest = sender as HttpWebRequest;
                            // A mismatch is accepted only for requests recorded in
                            // s_originalHosts, and then only if the certificate names the original
                            // host.
                            return httpRequest != null && certificate != null
                                && s_originalHosts.TryGetValue(httpRequest, out originalHost)
                                && CertificateMatchesHost(certificate, originalHost);
                        }
                    );
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        private static bool CertificateMatchesHost(X509Certificate certificate, string host)
        {
            // Wraps a plain X509Certificate so its extensions can be read.
            var cert2 = certificate as X509Certificate2 ?? new X509Certificate2(certificate);
            foreach (var extension in cert2.Extensions)
            {
                if (extension.Oid == null || extension.Oid.Value != "2.5.29.17")
                {
                    continue;
                }

                // The formatted SAN text is split on commas and line breaks, so "DNS
                // Name=a.example.com, DNS Name=*.example.com" gives two entries; '=' or ':'
                // separates type from value, so both "DNS Name=x" and "DNS:x" forms are read.
                foreach (var part in extension.Format(false).Split(new[] { ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var entry = part.Trim();
                    var sep = entry.IndexOfAny(new[] { '=', ':' });
                    // For "DNS Name=api.example.com", sep is 8 and the compared name is
                    // "api.example.com"; entries whose text does not start with DNS, such as IP
                    // addresses, never match.
                    if (sep > 0 && entry.StartsWith("DNS", StringComparison.OrdinalIgnoreCase)
                        && NameMatchesHost(entry.Substring(sep + 1), host))
                    {
                        return true;
                    }
                }
            }

            // When no SAN entry matches, this falls back to the DNS name GetNameInfo reports for
            // the certificate.
            return NameMatchesHost(cert2.GetNameInfo(X509NameType.DnsName, false), host);
        }

        private static bool NameMatchesHost(string name, string host)
        {
            // A null or empty value on either side never matches.
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(host))
            {
                return false;
            }

            // Trailing dots are dropped, so "example.com." and "example.com" compare equal; case
            // is ignored.
            name = name.Trim().TrimEnd('.');
            host = host.TrimEnd('.');
            if (string.Equals(name, host, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (name.StartsWith("*.", StringComparison.Ordinal))
            {
                // A wildcard covers exactly one leftmost label: for "*.example.com", host
                // "a.example.com" gives dot 1 and ".example.com" on both sides, while
                // "a.b.example.com" compares ".b.example.com" and fails, and a bare "example.com"
                // fails too.
                var dot = host.IndexOf('.');
                return dot > 0 && string.Equals(name.Substring(1), host.Substring(dot), StringComparison.OrdinalIgnoreCase);
            }

            return false;
        }

        static WebRequestWithCustomDnsResolve()
        {
            // Runs once, before the first instance or static member is used, so the callback is in
            // place before any request is created here.
            InitiateSSLTrust();
        }

        public WebRequestWithCustomDnsResolve(Uri uri, Func<string, string> dnsResolve, WebRequest baseRequest = null)
        {
            _dnsResolve = dnsResolve;
            var hostHeaderValue = uri.Host + ":" + uri.Port;
            var originalHost = uri.Host;
            var ip = _dnsResolve(uri.Host);
            uri = WebRequestWithCustomDnsResolve.ReplaceHost(uri, ip);

            // Schemes other than http and https do not produce an HttpWebRequest and end here with
            // an exception.
            var request = WebRequest.Create(uri) as HttpWebRequest;
            if (request == null)
            {
                throw new Exception("Only support http/https.");
            }

            // Recorded before any connection exists, so the certificate callback can find the name
            // during the TLS handshake.
            s_originalHosts.Add(request, originalHost);

            if (baseRequest != null)
            {
                // Only method and credentials are copied as properties; the base request's headers
                // are carried over through the private field below.
                request.Method = baseRequest.Method;
                request.Credentials = baseRequest.Credentials;
            }

            var type = typeof(HttpWebRequest);
            // The header collection is reached through its private field, looked up by its .NET
            // Framework name first and then by its Mono name.
            var headerField = type.GetField("_HttpRequestHeaders", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField);
            if (headerField == null)
            {
                // Mono
                headerField = type.GetField("_webHeaderCollection", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField);
            }

            WebHeaderCollection webHeaderCollection;
            if (baseRequest != null)
            {
                // With a base request, its headers, including those a WebClient set on it, are the
                // ones copied; otherwise the inner request's own headers are.
                webHeaderCollection = headerField.GetValue(baseRequest) as WebHeaderCollection;
            }
            else
            {
                webHeaderCollection = headerField.GetValue(request) as WebHeaderCollection;
            }

            var kv = new Dictionary<string, string>();
            kv["Host"] = hostHeaderValue;
            // HighPriorityHeaderCollection writes Host from kv when its ToString builds the header
            // text, so the sent Host is the original name and port while the connection goes to
            // the resolved address.
            var copy = new HighPriorityHeaderCollection(webHeaderCollection, kv);
            headerField.SetValue(request, copy);
            _httpWebRequest = request;
            // Automatic redirects are off so 301 and 302 responses come back to GetResponse, which
            // follows them with a new request that passes through the resolver and Host
            // replacement again.
            _httpWebRequest.AllowAutoRedirect = false;
        }

        #region override WebRequest
        public override Uri RequestUri => _httpWebRequest.RequestUri;

        public override long ContentLength
        {
            get { return _httpWebRequest.ContentLength; }
            set { _httpWebRequest.ContentLength = value; }
        }

        public override int Timeout
        {
            get { return _httpWebRequest.Timeout; }
            set { _httpWebRequest.Timeout = value; }
        }

        public override string Method
        {
            get { return _httpWebRequest.Method; }
            set { _httpWebRequest.Method = value; }
        }

        public override ICredentials Credentials
        {
            get { return _httpWebRequest.Credentials; }
            set { _httpWebRequest.Credentials = value; }
        }

        public override bool UseDefaultCredentials
        {
            get { return _httpWebRequest.UseDefaultCredentials; }
            set { _httpWebRequest.UseDefaultCredentials = value; }
        }

        public override string ConnectionGroupName
        {
            get { return _httpWebRequest.ConnectionGroupName; }
            set { _httpWebRequest.ConnectionGroupName = value; }
        }

        public override WebHeaderCollection Headers
        {
            get { return _httpWebRequest.Headers; }
            set { _httpWebRequest.Headers = value; }
        }

        public override IWebProxy Proxy
        {
            get { return _httpWebRequest.Proxy; }
            set { _httpWebRequest.Proxy = value; }
        }

        public override string ContentType { get { return _httpWebRequest.ContentType; } set { _httpWebRequest.ContentType = value; } }

        public override bool PreAuthenticate
        {
            get { return _httpWebRequest.PreAuthenticate; }
            set { _httpWebRequest.PreAuthenticate = value; }
        }

        public override void Abort()
        {
            _httpWebRequest.Abort();
        }

        public static Uri ReplaceHost(Uri original, string newHostName)
        {
            // Scheme, port, path and query of the original URI are kept; only the host is
            // replaced.
            var builder = new UriBuilder(original);
            builder.Host = newHostName;
            return builder.Uri;
        }

        public override WebResponse GetResponse()
        {
            var httpWebResponse = _httpWebRequest.GetResponse() as HttpWebResponse;
            // Only 302 and 301 are followed; other 3xx responses are returned as they are.
            if (httpWebResponse.StatusCode == HttpStatusCode.Redirect || httpWebResponse.StatusCode == HttpStatusCode.Moved)
            {
                // 以后是应该是能通过把 AllowAutoRedirect 设为 false 再 follow 302.
                // 这里目前是用了一个比较赖的方案解决这个问题, 就是重新启动个新的 HttpWebRequest, 把302地址传进去.
                var url1 = httpWebResponse.Headers["Location"];
                httpWebResponse.Close();
                string originalHost;
                s_originalHosts.TryGetValue(_httpWebRequest, out originalHost);
                var uri1 = new Uri(ReplaceHost(this.RequestUri, originalHost), url1);
                var newUriBuilder = new UriBuilder(uri1);
                if (this.RequestUri.Scheme?.ToLower() == "https")
                {
                    newUriBuilder.Scheme = this.RequestUri.Scheme;
                    if (uri1.IsDefaultPort)
                    {
                        newUriBuilder.Port = -1;
                    }
                }

                // The follow-up is built without a base request, so it carries none of this
                // request's method, credentials or custom headers; its own GetResponse follows
                // further redirects recursively.
                var custom = new WebRequestWithCustomDnsResolve(newUriBuilder.Uri, _dnsResolve);
                var response = custom.GetResponse();
                return response;
            }

            return httpWebResponse;
        }

        public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
        {
            // The async path hands the inner request's result straight to EndGetResponse below.
            return _httpWebRequest.BeginGetResponse(callback, state);
        }

        public override WebResponse EndGetResponse(IAsyncResult asyncResult)
        {
            var httpWebResponse = _httpWebRequest.EndGetResponse(asyncResult) as HttpWebResponse;
            // Redirects are not followed asynchronously; the response is closed and the caller
            // gets an exception naming the location.
            if (httpWebResponse.StatusCode == HttpStatusCode.Redirect || httpWebResponse.StatusCode == HttpStatusCode.Moved)
            {
                var redirectTo = httpWebResponse.Headers["Location"];
                httpWebResponse.Close();
                throw new NotSupportedException("异步调用暂不支持会重定向的网页 by WebRequestWithCustomDnsResolve, redirect location=" + redirectTo);
            }

            return httpWebResponse;
        }

        public override System.IO.Stream GetRequestStream()
        {
            // Request bodies are written directly to the inner request.
            return _httpWebRequest.GetRequestStream();
        }

        public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state)
        {
            return _httpWebRequest.BeginGetRequestStream(callback, state);
        }

        public override System.IO.Stream EndGetRequestStream(IAsyncResult asyncResult)
        {
            return _httpWebRequest.EndGetRequestStream(asyncResult);
        }

        #endregion

    }
}
