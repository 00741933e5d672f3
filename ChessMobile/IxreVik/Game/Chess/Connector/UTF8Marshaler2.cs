/*
 * Lets the runtime obtain one shared UTF-8 custom marshaler for the native string parameters and
 * return values.
 */
using IxreVik.Common;

namespace IxreVik.Game.Chess.Connector
{
    public class UTF8Marshaler2 : UTF8Marshaler
    {
        static UTF8Marshaler2 Instance;

        /// <summary>
        /// The runtime calls this static method; it ignores the cookie and creates the instance
        /// lazily.
        /// </summary>
        public static System.Runtime.InteropServices.ICustomMarshaler GetInstance(string cookie)
        {
            if (Instance == null)
            {
                return Instance = new UTF8Marshaler2();
            }
            return Instance;

        }

    }
}
