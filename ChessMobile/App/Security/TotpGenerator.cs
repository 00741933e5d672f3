using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Security.Cryptography;

namespace App.Security
{
    internal static class TotpGenerator
    {
        /// <summary>
        /// Pow is 10^Digits, 1000000 for six digits. This works despite the field order only
        /// because Digits is a const; as a static readonly declared further down it would still be
        /// 0 here, Pow would be 1 and every code would be "000000".
        /// </summary>
        private static readonly int Pow = (int)Math.Pow(10, Digits);

        private static readonly DateTime Jan1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// verification code time interval (in seconds)
        /// </summary>
        private const int CodeInterval = 30;

        /// <summary>
        /// the default number of verification code digits
        /// </summary>
        private const int Digits = 6;

        #region public methods

        /// <summary>
        /// initialization key
        /// </summary>
        public static byte[] GenerateSecret()
        {
            // 10 random bytes, an 80-bit secret.
            var key = new byte[10];
            var rng = System.Security.Cryptography.RandomNumberGenerator.Create();
            rng.GetBytes(key);
            return key;
        }

        /// <summary>
        /// current time interval
        /// </summary>
        public static long GetTimeCounter()
        {
            // Whole seconds since the Unix epoch in UTC; dividing by 30 gives the step number,
            // e.g. 1000000000 s gives counter 33333333.
            var i = (long)Math.Floor((DateTime.UtcNow - Jan1970).TotalSeconds);
            return i / CodeInterval; //  30 second as a measure
        }

        /// <summary>
        /// downloads the QR image for the key
        /// </summary>
        public static byte[] DownloadQrImage(string account, byte[] key, int creNum, int ifaNum)
        {
            string actionUrl = BuildQrUrl(account, key, creNum, ifaNum);
            byte[] sn = HttpGet(actionUrl);
            return sn;
        }

        public static string BuildQrUrl(string account, byte[] key, int creNum, int ifaNum)
        {
            string secret_enc = x.A(key);
            // The account text is URL-encoded as a whole so its reserved characters do not break
            // the outer URL.
            string secret_urlencode = WebUtility.UrlEncode(string.Format(BindingNames.ResourceKeys.bt(), account, secret_enc));
            string format = BindingNames.ResourceKeys.bU();
            // The format receives creNum as {0}, ifaNum as {1} and the encoded account text as
            // {2}.
            string actionUrl = string.Format(format, creNum, ifaNum, secret_urlencode);
            return actionUrl;
        }

        public static string BuildKeyUrl(string account, byte[] key)
        {
            string secret_enc = x.A(key);
            // Returns the same text BuildQrUrl embeds, but without URL encoding.
            string secret_urlencode = string.Format(BindingNames.ResourceKeys.bt(), account, secret_enc);
            return secret_urlencode;
        }

        private static byte[] HttpGet(string url)
        {
            using (var wc = new WebClient())
            {
                // Blocking download; failures surface as WebException.
                return wc.DownloadData(url);
            }
        }
        #endregion

        #region current and neighbouring codes
        /// <summary>
        /// Obtains the code of the current time interval
        /// </summary>
        public static string ComputeCode(byte[] key)
        {
            return ComputeHotp(key, GetTimeCounter());
        }

        /// <summary>
        /// Gets the codes of the intervals from -offset up to offset - 1 around the current one
        /// </summary>
        /// <param name="key"></param>
        /// <param name="offset"></param>
        public static List<string> ComputeWindow(byte[] key, int offset)
        {
            if (offset < 0)
            {
                return new List<string>();
            }
            var lst = new List<string>();
            long Intervals = GetTimeCounter();
            // Offset 2 gives counters T-2 to T+1, four codes in that order; offset 0 gives an
            // empty list, as does any negative offset.
            for (int i = -offset; i < offset; ++i)
            {
                lst.Add(ComputeHotp(key, Intervals + i));
            }
            return lst;
        }
        #endregion

        #region code calculation

        /// <summary>
        /// calculated verification code
        /// </summary>
        /// <param name="key"></param>
        /// <param name="time"></param>
        public static string ComputeHotp(byte[] key, long time)
        {
            // Time will change every 30 seconds
            var data = BitConverter.GetBytes(time);
            // bit inversion of 8 bytes, otherwise the reverse order will be generated
            if (BitConverter.IsLittleEndian)
                Array.Reverse(data);
            var hmac = new HMACSHA1(key).ComputeHash(data);

            // The low 4 bits of the last byte pick a start from 0 to 15; 15 + 4 = 19 stays inside
            // the 20-byte SHA-1 result.
            var offset = hmac[hmac.Length - 1] & 0x0F;
            var value = new byte[4];
            Buffer.BlockCopy(hmac, offset, value, 0, 4);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(value);
            var number = BitConverter.ToInt32(value, 0);
            // Clearing the top bit keeps the value non-negative, e.g. 0x50EF7F19 = 1357872921,
            // which gives 872921 below.
            var finalValue = number & 0x7FFFFFFF;
            // PadLeft keeps leading zeros, so 4567 becomes "004567".
            return (finalValue % Pow).ToString(CultureInfo.InvariantCulture).PadLeft(Digits, '0');
        }
        #endregion
    }
}
