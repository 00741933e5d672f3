using System.Text;

namespace App.Security
{
    /// <summary>
    /// Base32 (RFC 4648, alphabet A-Z and 2-7) without '=' padding, the text form of a TOTP secret.
    /// </summary>
    internal static class x
    {
        private const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        public static string A(byte[] data)
        {
            var sb = new StringBuilder((data.Length * 8 + 4) / 5);
            int buffer = 0, bits = 0;
            foreach (byte b in data)
            {
                // At most 4 bits are left over from the byte before, so 12 bits are enough.
                buffer = ((buffer << 8) | b) & 0xFFF;
                bits += 8;
                while (bits >= 5)
                {
                    bits -= 5;
                    sb.Append(Alphabet[(buffer >> bits) & 31]);
                }
            }
            if (bits > 0)
            {
                sb.Append(Alphabet[(buffer << (5 - bits)) & 31]);
            }
            return sb.ToString();
        }
    }
}
