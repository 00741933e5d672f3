/*
 * Converts between byte arrays and hex text, and compares arrays element by element. The two
 * parsers trim their input and replace the aL() separator with BQ() before reading fixed-width
 * groups, while BytesToGroupedHex can insert aL() after every split bytes.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace App.Security
{
    static class HexConverter
    {
        /// <summary>
        /// 字符串转字节数组
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] EncodeUtf8(string value) {
            byte[] barr = Encoding.UTF8.GetBytes(value);
            return barr;
        }

        /// <summary>
        /// 字符串转16进制字节数组
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static byte[] HexToBytes(string hexString) {
            hexString = hexString.Trim();
            hexString = hexString.Replace(BindingNames.ResourceKeys.aL(), BindingNames.ResourceKeys.BQ());
            List<byte> arr = new List<byte>();
            // Characters are read in pairs, so the cleaned string needs an even length: an odd one
            // makes hexString[i + 1] index past the end and throw, and a non-hex pair makes
            // byte.Parse throw.
            for (int i = 0; i < hexString.Length; i += 2)
            {
                char chr1 = hexString[i];
                char chr2 = hexString[i + 1];
                string chr = new string(new char[] { chr1, chr2 });
                byte b = byte.Parse(chr, System.Globalization.NumberStyles.HexNumber);
                arr.Add(b);
            }
            return arr.ToArray();
        }
        public static string BytesToHex(byte[] bytes) {
            // Split 0 disables grouping, giving one unbroken run.
            return  BytesToGroupedHex(bytes, 0);
        }

        public static string BytesToGroupedHex(byte[] bytes, int split) {
            var hex = new StringBuilder();
            for (var i = 0; i < bytes.Length; ++i)
            {
                var b = bytes[i];
                var hv = b.ToString(BindingNames.ResourceKeys.bB());
                hex.Append(hv);
                // With split 2 and four bytes, a separator follows the second and fourth byte;
                // split 0 or less adds none, and TrimEnd then drops trailing '-' characters.
                if (split > 0 && (i + 1) % split == 0)
                {
                    hex.Append(BindingNames.ResourceKeys.aL());
                }
            }
            var v = hex.ToString();
            return v.TrimEnd(new char[] { '-' });
        }

        /// <summary>
        /// 字符串转16进制字节数组
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static byte[] HexQuadToBytes(string hexString) {
            hexString = hexString.Trim();
            hexString = hexString.Replace(BindingNames.ResourceKeys.aL(), BindingNames.ResourceKeys.BQ());
            List<byte> arr = new List<byte>();
            for (int i = 0; i < hexString.Length; i += 4)
            {
                char chr1 = hexString[i];
                char chr2 = hexString[i + 1];
                char chr3 = hexString[i + 2];
                char chr4 = hexString[i + 3];
                string chr = new string(new char[] { chr1,chr2,chr3,chr4});
                ushort b = ushort.Parse(chr, System.Globalization.NumberStyles.HexNumber);
                // BitConverter.GetBytes follows the machine's byte order, so on a little-endian
                // device "1234" yields {0x34, 0x12}; the length must be a multiple of four or
                // indexing throws.
                arr.AddRange(BitConverter.GetBytes(b));
            }
            return arr.ToArray();
        }

        public static bool ArraysEqual(Array barry1, Array barry2)
        {
            // Reference equality comes first, so two nulls or one array passed twice count as
            // equal.
            if (barry1 == barry2)
            {
                return true;
            }
            else if (barry1 == null)
            {
                return false;
            }
            else if (barry2 == null)
            {
                return false;
            }
            else if (barry1.Length != barry2.Length)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < barry1.Length; i++)
                {
                    // GetValue boxes each element and object.Equals compares type as well as
                    // value, so a byte 1 and an int 1 count as different.
                    if (!Equals(barry1.GetValue(i), barry2.GetValue(i)))
                    {
                        return false;
                    }
                }
                return true;
            }
        }
    }
}
