// The interop types of NativeHelper's image and zip imports
// (the native library is not in the app; nothing calls them).
using System;
using System.Runtime.InteropServices;

namespace ChessMobile
{
    /// <summary>A native byte buffer: C { uint8_t* data; size_t len; }.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct MyBuffer
    {
        public byte* data;
        public UIntPtr len;
    }

    /// <summary>The layout of a decoded image's samples.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SampleLayout
    {
        public byte channels;
        public UIntPtr channel_stride;
        public uint width;
        public UIntPtr width_stride;
        public uint height;
        public UIntPtr height_stride;
    }
}
