/*
 * Shared date and time format strings; the Full form prints up to seven fraction digits and omits
 * trailing zeros.
 */
namespace IxreVik.Common
{
    public class Consts
    {
        public const string MyDateFormat = "yyyy-MM-dd";
        public const string MyTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public const string MyTimeFormat_fff = "yyyy-MM-dd HH:mm:ss.fff";
        public const string MyTimeFormat_Full = "yyyy-MM-dd HH:mm:ss.FFFFFFF";
    }
}
