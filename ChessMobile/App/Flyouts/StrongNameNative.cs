/*
 * Declares P/Invoke bindings to the strong-name functions exported by mscoree.dll, the .NET
 * Framework runtime library on Windows. It wraps three of them so callers receive managed byte
 * arrays. Each wrapper takes out-pointers from the native call, copies the returned bytes with
 * Marshal.Copy, then releases the native buffer with StrongNameFreeBuffer. No unmanaged memory is
 * handed to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace App.Flyouts
{
    internal static class StrongNameNative
    {
        [DllImport("mscoree.dll", EntryPoint = "StrongNameKeyDelete", CharSet = CharSet.Auto)]
        public static extern bool StrongNameKeyDelete(string keyName);

        /// <summary>
        /// SizeParamIndex = 2 tells the marshaller that the length argument carries the number of
        /// bytes in blob.
        /// </summary>
        [DllImport("mscoree.dll", EntryPoint = "StrongNameKeyInstall", CharSet = CharSet.Auto)]
        public static extern bool StrongNameKeyInstall([MarshalAs(UnmanagedType.LPWStr)] string keyName, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2, SizeConst = 0)] byte[] blob, int length);

        [DllImport("mscoree.dll", EntryPoint = "StrongNameSignatureGeneration", CharSet = CharSet.Auto)]
        public static extern bool StrongNameSignatureGeneration(string pwzFilePath, string pwzKeyContainer, IntPtr pbKeyBlob, int cbKeyBlob, int ppbSignatureBlob, int pcbSignatureBlob);

        [DllImport("mscoree.dll", EntryPoint = "StrongNameErrorInfo", CharSet = CharSet.Auto)]
        public static extern uint StrongNameErrorInfo();

        [DllImport("mscoree.dll", EntryPoint = "StrongNameTokenFromPublicKey", CharSet = CharSet.Auto)]
        public static extern bool StrongNameTokenFromPublicKey([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1, SizeConst = 0)] byte[] pbPublicKey, int cbPublicKey, out IntPtr ppbStrongNameToken, out int pcbStrongNameToken);

        [DllImport("mscoree.dll", EntryPoint = "StrongNameFreeBuffer", CharSet = CharSet.Auto)]
        public static extern void StrongNameFreeBuffer(IntPtr bufferPtr);

        [DllImport("mscoree.dll", EntryPoint = "StrongNameGetBlob", CharSet = CharSet.Auto)]
        public static extern bool StrongNameGetBlob([MarshalAs(UnmanagedType.LPWStr)] string pwzKeyContainer, out IntPtr ppbData, ref int pcbData);

        [DllImport("mscoree.dll", EntryPoint = "StrongNameTokenFromAssembly", CharSet = CharSet.Auto)]
        public static extern bool StrongNameTokenFromAssembly([MarshalAs(UnmanagedType.LPWStr)] string assemblyName, out IntPtr ppbStrongNameToken, out int pcbStrongNameToken);

        [DllImport("mscoree.dll", EntryPoint = "StrongNameGetPublicKey", CharSet = CharSet.Auto)]
        public static extern bool StrongNameGetPublicKey([MarshalAs(UnmanagedType.LPWStr)] string pwzKeyContainer, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1, SizeConst = 0)] byte[] pbPublicKeyBlob, int cbPublicKeyBlob, out IntPtr ppbPublicKeyBlob, out int pcbPublicKeyBlob);

        [DllImport("mscoree.dll", EntryPoint = "StrongNameTokenFromAssemblyEx", CharSet = CharSet.Auto)]
        public static extern bool StrongNameTokenFromAssemblyEx([MarshalAs(UnmanagedType.LPWStr)] string assemblyName, out IntPtr ppbStrongNameToken, out int pcbStrongNameToken, out IntPtr ppbPublicKeyBlob, out int pcbPublicKeyBlob);

        /// <summary>
        /// publicKey receives a copy of the token bytes the native call returns for the key blob in
        /// rawData. It stays null when the call reports a size of zero.
        /// </summary>
        public static void ComputeStrongNameToken(byte[] rawData, out byte[] publicKey)
        {
            publicKey = null;
            int size;
            IntPtr buffer;
            bool ok = StrongNameTokenFromPublicKey(rawData, rawData.Length, out buffer, out size);
            if (size > 0)
            {
                publicKey = new byte[size];
                Marshal.Copy(buffer, publicKey, 0, size);
                StrongNameFreeBuffer(buffer);
            }
        }

        public static void GetPublicKeyFromAssembly(string assemblyName, out byte[] publicKey)
        {
            publicKey = null;
            int size;
            IntPtr buffer;
            // The Ex call returns two separate native buffers, the token and the public-key blob.
            // The token buffer is only freed, and only the blob is copied into publicKey.
            bool ok = StrongNameTokenFromAssemblyEx(assemblyName, out IntPtr token, out int tokenSize, out buffer, out size);
            if (tokenSize > 0)
            {
                StrongNameFreeBuffer(token);
            }
            if (size > 0)
            {
                publicKey = new byte[size];
                Marshal.Copy(buffer, publicKey, 0, size);
                StrongNameFreeBuffer(buffer);
            }
        }

        /// <summary>
        /// Unlike GetPublicKeyFromAssembly, this copies the token bytes of the named assembly into
        /// publicKey. The buffer is freed only when a nonzero size comes back.
        /// </summary>
        public static void ComputeAssemblyToken(string assemblyName, out byte[] publicKey)
        {
            publicKey = null;
            int size;
            IntPtr buffer;
            bool ok = StrongNameTokenFromAssembly(assemblyName, out buffer, out size);
            if (size > 0)
            {
                publicKey = new byte[size];
                Marshal.Copy(buffer, publicKey, 0, size);
                StrongNameFreeBuffer(buffer);
            }
        }
    }
}
