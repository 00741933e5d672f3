using System;
using System.Runtime.InteropServices;
using System.Text;

namespace IxreVik.Common
{
    /// <summary>
    /// Marshals strings as NUL-terminated UTF-8. P/Invoke declarations name it by its full name,
    /// which is resolved in their own assembly, so it stays in this library.
    /// </summary>
    public class UTF8Marshaler : ICustomMarshaler
    {
        private static readonly UTF8Marshaler _instance = new UTF8Marshaler();

        public static ICustomMarshaler GetInstance(string cookie)
        {
            // The cookie is ignored; every declaration shares this one stateless instance.
            return _instance;
        }

        public IntPtr MarshalManagedToNative(object managedObj)
        {
            if (managedObj == null)
            {
                return IntPtr.Zero;
            }
            var bytes = Encoding.UTF8.GetBytes((string)managedObj);
            // One extra byte for the terminating NUL, so "é" (2 UTF-8 bytes) takes 3. The caller
            // frees it through CleanUpNativeData.
            var ptr = Marshal.AllocHGlobal(bytes.Length + 1);
            Marshal.Copy(bytes, 0, ptr, bytes.Length);
            Marshal.WriteByte(ptr, bytes.Length, 0);
            return ptr;
        }

        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
            {
                return null;
            }
            int length = 0;
            // Counts bytes up to the first NUL, so the native data must be NUL-terminated.
            while (Marshal.ReadByte(pNativeData, length) != 0)
            {
                length++;
            }
            var bytes = new byte[length];
            Marshal.Copy(pNativeData, bytes, 0, length);
            return Encoding.UTF8.GetString(bytes);
        }

        public void CleanUpNativeData(IntPtr pNativeData)
        {
            if (pNativeData != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(pNativeData);
            }
        }

        public void CleanUpManagedData(object managedObj)
        {
        }

        public int GetNativeDataSize()
        {
            // -1 tells the marshaler this is not a fixed-size value type.
            return -1;
        }
    }
}
