/*
 * Provides WebClient helpers: GZip compression of a byte array, and a client whose HTTP requests
 * decompress gzip and deflate responses automatically. A virtual hook lets subclasses adjust each
 * HTTP request, and the timeout subclass uses it to set a per-request timeout.
 */
namespace IxreVik.MyMvc
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Net;

    [Obsolete("建议改用 HttpClient")]
    public static class WebClientHelper
    {
        public static byte[] ZipData(byte[] origData)
        {
            MemoryStream source = new MemoryStream(origData);
            MemoryStream target = new MemoryStream();
            // Disposing the GZipStream writes the gzip trailer into target. MemoryStream.ToArray
            // still works after the stream is closed, so the complete output is returned.
            using (GZipStream zip = new GZipStream(target, CompressionMode.Compress))
            {
                source.CopyTo(zip);
            }
            return target.ToArray();
        }
    }

    [Obsolete("建议改用 HttpClient")]
    public class WebClientSupportZip : WebClient
    {
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            HttpWebRequest httpRequest = request as HttpWebRequest;
            // Non-HTTP requests, such as file: URIs, are returned unchanged and the hook is not
            // called.
            if (httpRequest != null)
            {
                httpRequest.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;
                SetHttpWebRequest(httpRequest);
            }
            return request;
        }

        protected virtual void SetHttpWebRequest(HttpWebRequest webRequest)
        {
        }
    }

    [Obsolete("建议改用 HttpClient")]
    public class WebClientSupportZipWithTimeout : WebClientSupportZip
    {
        private int Timeout { get; set; }

        public WebClientSupportZipWithTimeout(int timeout)
        {
            Timeout = timeout;
        }

        protected override void SetHttpWebRequest(HttpWebRequest webRequest)
        {
            // The value is in milliseconds, as HttpWebRequest.Timeout expects.
            webRequest.Timeout = Timeout;
        }
    }
}
