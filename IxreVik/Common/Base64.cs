/*
 * Converts Base64 text to and from a form where '+' becomes '!' and '/' becomes '-', so encoded
 * text avoids those two characters.
 */
namespace IxreVik.Common
{
    public class Base64
    {
        public static string ToNormalBase64(string base64)
        {
            base64 = base64.Replace('!', '+').Replace('-', '/');
            return base64;
        }

        public static string ToMoreCompatibleBase64(string base64)
        {
            base64 = base64.Replace('+', '!').Replace('/', '-');
            return base64;
        }
    }
}
