/*
 * Converts between bytes and hexadecimal text and compares arrays. Parsing strips the separator
 * string Keys.aL() and reads fixed-width digit groups: pairs become bytes, and quads become 16-bit
 * values. Formatting applies the Keys.bB() format to each byte and can insert that same separator
 * after every groupSize bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Keys = BindingNames.ResourceKeys;

namespace App.Flyouts
{
    /// <summary>
    /// utils for HEX
    /// </summary>
    internal static class HexCodec
    {
        public static byte[] GetUtf8Bytes(string input)
        {

            var output = Encoding.UTF8.GetBytes(input);
            return output;
        }


        /// <summary>
        /// Get HEX string as bytes
        /// </summary>
        /// <param name="hex">String to convert</param>
        /// <returns></returns>
        public static byte[] HexToBytes(string hex)
        {
            hex = hex.Trim();
            // Every occurrence of the Keys.aL() string is replaced by Keys.BQ(); Keys.aL() is also
            // the string BytesToHexGrouped inserts between groups.
            hex = hex.Replace(Keys.aL(), Keys.BQ());

            var bytes = new List<byte>();
            // Steps two characters at a time. Example: "0AFF" gives 0x0A then 0xFF. An odd count
            // left after stripping makes hex[i + 1] run past the end and throw
            // IndexOutOfRangeException.
            for (int i = 0; i < hex.Length; i += 2)
            {
                var high = hex[i];
                var low = hex[i + 1];
                var pair = new String(new char[] { high, low });
                // Accepts hex digits in either case. A non-hex character in a pair, such as the x
                // of a 0x prefix, throws FormatException.
                var value = byte.Parse(pair, System.Globalization.NumberStyles.HexNumber);
                bytes.Add(value);
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Get HEX as string, no line wrap
        /// </summary>
        /// <param name="data">string array to display</param>
        /// <returns></returns>
        public static string BytesToHex(byte[] data)
        {
            return BytesToHexGrouped(data, 0);
        }

        /// <summary>
        /// Get HEX as string with line wrap after x rows of bytes
        /// </summary>
        /// <param name="data">string array to display</param>
        /// <param name="groupSize">Rows of bytes before line wrap</param>
        /// <returns></returns>
        public static string BytesToHexGrouped(byte[] data, int groupSize)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < data.Length; ++i)
            {
                byte current = data[i];
                var text = current.ToString(Keys.bB());
                sb.Append(text);
                // Example with groupSize 2 and four bytes: separators follow the second and fourth
                // bytes, so one lands at the very end. groupSize 0 never adds any.
                if (groupSize > 0 && (i + 1) % groupSize == 0)
                {
                    sb.Append(Keys.aL());
                }
            }
            var result = sb.ToString();
            return result.TrimEnd(new char[] { '-' });
        }

        /// <summary>
        /// 将Unicode字符串转换为byte数组
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static byte[] UnicodeHexToBytes(string hex)
        {
            hex = hex.Trim();
            hex = hex.Replace(Keys.aL(), Keys.BQ());

            var bytes = new List<byte>();
            // Steps four characters at a time. A stripped length that is not a multiple of four
            // throws IndexOutOfRangeException.
            for (int i = 0; i < hex.Length; i += 4)
            {
                var c1 = hex[i];
                var c2 = hex[i + 1];
                var c3 = hex[i + 2];
                var c4 = hex[i + 3];
                var quad = new String(new char[] { c1, c2, c3, c4 });
                var value = ushort.Parse(quad, System.Globalization.NumberStyles.HexNumber);
                // BitConverter uses the machine's byte order, so on little-endian hardware "0041"
                // becomes the bytes 0x41 then 0x00.
                bytes.AddRange(BitConverter.GetBytes(value));
            }
            return bytes.ToArray();
        }

        public static bool ArraysEqual(Array first, Array second)
        {
            // Handles both-null and same-instance cases, so past the two null checks both arrays
            // exist.
            if (object.ReferenceEquals(first, second))
            {
                return true;
            }
            if (((object)first == null))
            {
                return false;
            }
            if (((object)second == null))
            {
                return false;
            }
            if ((first.Length != second.Length))
            {
                return false;
            }
            for (int i = 0; (i < first.Length); i = (i + 1))
            {
                // Elements are boxed and compared with object.Equals, so int 1 and long 1 count as
                // unequal. Multidimensional arrays throw from GetValue(int).
                if (!object.Equals(first.GetValue(i), second.GetValue(i)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
