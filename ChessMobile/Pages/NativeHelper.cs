/*
 * Declares the P/Invoke entry points of one native helper library, all using the Cdecl convention:
 * logging setup, a callback-driven websocket client, DNS lookup, image decode and encode through
 * raw pointers, and buffer-based encryption, compression and model data retrieval. Most string
 * arguments and results pass through UTF8Marshaler, while the image and buffer calls hand results
 * back through out parameters.
 */
using System;
using System.Runtime.InteropServices;
using IxreVik.Common;
using ChessMobile;

namespace Pages
{
    internal class NativeHelper
    {
        /// <summary>
        /// The runtime resolves this name on first call, probing platform-specific prefixes and
        /// extensions, so this one constant serves every entry below.
        /// </summary>
        const String libName = "libchess_mobile_helper";
        [DllImport(libName, EntryPoint = "init_log", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void InitLog(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] string p0
        );

        /// <summary>
        /// The four delegates become native function pointers, so callers must keep those delegate
        /// instances referenced for as long as the native side may invoke them, or the garbage
        /// collector can reclaim them. p6 is marshalled as a single byte.
        /// </summary>
        [DllImport(libName, EntryPoint = "ffi_connect_ws", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void ConnectWebSocket(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] string url,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] string config,
WebSocketOpenedCallback onOpened,
WebSocketMessageCallback onMessage,
WebSocketErrorCallback onError,
WebSocketClosedCallback onClosed,
[MarshalAs(UnmanagedType.U1)]            bool p6,
[MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]            string p7
        );

        /// <summary>
        /// ConnectWebSocket returns no handle, so sending and closing identify the connection by
        /// the same url string given there.
        /// </summary>
        [DllImport(libName, EntryPoint = "ffi_send_msg", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void SendMessage(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] string url,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] string message
        );

        [DllImport(libName, EntryPoint = "ffi_close_ws", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void CloseWebSocket(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] string url
        );

        /// <summary>
        /// The argument has no MarshalAs, so it is converted using the attribute's Ansi CharSet
        /// rather than UTF8Marshaler; only the result goes through UTF8Marshaler.
        /// </summary>
        [DllImport(libName, EntryPoint = "ffi_dns_lookup", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
        internal static extern string DnsLookup(string p0);
        [DllImport(libName, EntryPoint = "free_string", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        internal static extern void FreeString(IntPtr p0);

        [DllImport(libName, EntryPoint = "ffi_test_string_add", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))]
        internal static extern string TestStringAdd(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] string p0,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler))] string p1
        );

        /// <summary>
        /// Callers need an unsafe context and must keep the input bytes pinned for the duration of
        /// the call, for example with fixed; the out pointer is filled in by the native side.
        /// </summary>
        [DllImport(libName, EntryPoint = "load_image_from_bytes", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern unsafe void LoadImageFromBytes(byte* p0, uint p1, out byte* p2, out uint p3, out uint p4, out SampleLayout p5);

        [DllImport(libName, EntryPoint = "save_image_to_bytes", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern unsafe void SaveImageToBytes(byte* p0, uint p1, byte p2, uint p3, uint p4, out byte* p5, out uint p6, out uint p7);

        /// <summary>
        /// Its pointer-plus-two-uints shape matches the out values of SaveImageToBytes and the
        /// first three out values of LoadImageFromBytes.
        /// </summary>
        [DllImport(libName, EntryPoint = "free_bytes_vec", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern unsafe void FreeBytesVec(byte* p0, uint p1, uint p2);

        /// <summary>
        /// Although these members are public, the enclosing class is internal, so they are
        /// reachable only within this assembly; each takes a MyBuffer by value and fills another
        /// through out.
        /// </summary>
        [DllImport(libName, EntryPoint = "encrypt_to_melranor_enc_data_for_mychess", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void EncryptForMyChess(MyBuffer p0, out MyBuffer p1);

        [DllImport(libName, EntryPoint = "decrypt_from_melranor_enc_data_for_mychess", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void DecryptForMyChess(MyBuffer p0, out MyBuffer p1);

        [DllImport(libName, EntryPoint = "zip_data", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void ZipData(MyBuffer p0, out MyBuffer p1);

        [DllImport(libName, EntryPoint = "unzip_data", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void UnzipData(MyBuffer p0, out MyBuffer p1);

        [DllImport(libName, EntryPoint = "get_MyModel_onnx_zip_data", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern MyBuffer GetModelOnnxZipData();
    }
}
