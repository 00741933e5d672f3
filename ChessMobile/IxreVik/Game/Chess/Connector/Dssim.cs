/*
 * Wraps a native image-comparison library so that pairs of System.Drawing bitmaps can be scored
 * against each other, and declares further native entry points from the same library for template
 * matching and a few string-returning calls. Each managed Compare method checks pixel formats,
 * exposes the pixel or encoded bytes to native code, and returns 1 minus the native score. Locked
 * bitmaps are always unlocked in finally blocks, and managed byte arrays are pinned only for the
 * duration of the native call.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

using IxreVik.Common;

namespace IxreVik.Game.Chess.Connector
{
    public static class Dssim
    {
        /// <summary>
        /// One library name shared by every import below; the runtime adds the platform's own
        /// prefix and extension when it loads the library.
        /// </summary>
        const string DLL_FIle_NAME = "libdssim_wrapper";

        /// <summary>
        /// Takes raw pointers to two encoded PNG buffers with 64-bit lengths; callers must keep
        /// both buffers pinned for the call.
        /// </summary>
        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        unsafe static extern double compare_png(
            byte* b1,
            long len1,
            byte* b2,
            long len2);
        

        /// <summary>
        /// Expects complete BMP file bytes, header included, as produced by Bitmap.Save with
        /// ImageFormat.Bmp in CompareBmp24.
        /// </summary>
        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern double compare_bmp_24(
            IntPtr b1,
            long len1,
            IntPtr b2,
            long len2);


        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern double compare_bmp_32(
            IntPtr b1,
            long len1,
            IntPtr b2,
            long len2);



        /// <summary>
        /// Unlike compare_bmp_24, this receives raw locked pixel rows, so width, height and stride
        /// are passed separately to describe the layout.
        /// </summary>
        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern double compare_bmp_24_with_size(
            IntPtr b1,
            long len1,
            IntPtr b2,
            long len2,
            int width,
            int height,
            int stride);


        /// <summary>
        /// No stride is passed, so the caller must ensure rows are tightly packed at four bytes per
        /// pixel.
        /// </summary>
        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern double compare_bmp_32_with_size(
            IntPtr b1,
            long len1,
            IntPtr b2,
            long len2,
            int width,
            int height);

        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int is_in_ixrevik_pc();

        /// <summary>
        /// Strings cross the boundary through the UTF8Marshaler2 custom marshaler in both
        /// directions, and the bool is sent as a single byte.
        /// </summary>
        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler2))]
        public static extern string verify_exe_path_my_sig_and_start_a_thread_for_check_auth(
            int softwareId,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler2))]string releaseDate,
            [MarshalAs(UnmanagedType.I1)]bool exit_if_no_valid_key
            );

        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool is_dssim_loaded();


        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler2))]
        public static extern string get_my_compile_time_str();

        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler2))]
        public static extern string ffi_dns_lookup(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler2))]string dns_name);

        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler2))]
        public static extern string call001(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(UTF8Marshaler2))]string dns_name);


        /// <summary>
        /// Writes a natively allocated list back through three out parameters; that pointer, length
        /// and capacity are the values free_TemplateMatchRustList takes.
        /// </summary>
        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static unsafe extern void ProcessTemplateMatch(
            int pixelSize,
            int imageStride,
            int templateStride,
            byte* baseSrc,
            byte* baseTpl,
            int zoneWidth,
            int zoneHeight,
            int templateWidth,
            int templateHeight,
            int zoneX,
            int zoneY,
            float similarityThreshold,
            out TemplateMatchRust* tmListPtr,
            out uint tmListLen,
            out uint tmListCapacity);
        
        /// <summary>
        /// Declared to receive exactly the pointer, length and capacity that ProcessTemplateMatch
        /// wrote out, so the list is released on the native side.
        /// </summary>
        [DllImport(DLL_FIle_NAME, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static unsafe extern void free_TemplateMatchRustList(
            TemplateMatchRust* tmListPtr,
            uint tmListLen,
            uint tmListCapacity);

        

        public static double CompareImg(Bitmap bmp1, Bitmap bmp2)
        {
            PixelFormat f = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
            if (bmp1.PixelFormat != f)
            {
                throw new NotSupportedException();
            }
            if (bmp2.PixelFormat != f)
            {
                throw new NotSupportedException();
            }
            
            // Because f is fixed to Format24bppRgb and both bitmaps were checked against it, only
            // 24-bit input gets here and it goes to CompareBmp24WithSize.
            switch (f)
            {
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb:

                    return CompareBmp24WithSize(bmp1, bmp2);
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb:
                    return CompareBmp32WithSize(bmp1, bmp2);
                default:
                    throw new NotSupportedException();
            }
        }


       
        
        /// <summary>
        /// Encodes both bitmaps as PNG, so any pixel format System.Drawing can save is accepted
        /// here.
        /// </summary>
        public static unsafe double CompareBmpByPng(Bitmap bmp1, Bitmap bmp2)
        {
            byte[] b1 = GetPngData(bmp1);
            byte[] b2 = GetPngData(bmp2);
            // Pinning keeps the garbage collector from moving the arrays while native code reads
            // them through the raw pointers.
            fixed (byte* pbmp1 = b1)
            {
                fixed (byte* pbmp2 = b2)
                {
                    double r1 = compare_png(
                        pbmp1,
                        b1.Length,
                        pbmp2,
                        b2.Length);
                    // Turns the native score into 1 minus it; a native 0.02 becomes 0.98 and a
                    // native 0 becomes 1.
                    var r2 = 1 - r1;
                    return r2;
                }
            }
        }
        

     



        /// <summary>
        /// Compares the locked pixel memory directly, so no encoding step is needed.
        /// </summary>
        public static double CompareBmp24WithSize(Bitmap bmp1, Bitmap bmp2)
        {

            if (bmp1.PixelFormat != PixelFormat.Format24bppRgb
                )
            {
                throw new Exception(BindingNames.ResourceKeys.mk());
            }


            BitmapData b1data = null;
            BitmapData b2data = null;
            try
            {
                // If this lock throws, b1data stays null and the outer finally skips UnlockBits.
                b1data = bmp1.LockBits(new Rectangle(0, 0, bmp1.Width - 1, bmp1.Height - 1), ImageLockMode.ReadOnly, bmp1.PixelFormat);
                try
                {
                    // A failure here leaves b2data null, so only bmp1 is unlocked on the way out.
                    b2data = bmp2.LockBits(new Rectangle(0, 0, bmp2.Width - 1, bmp2.Height - 1), ImageLockMode.ReadOnly, bmp2.PixelFormat);

                    // l = bmp1.Height * bmp1.Stride
                    int l = b1data.Stride * bmp1.Height;
                    // The same length l, taken from bmp1, is passed for both buffers, along with
                    // bmp1's width, height and stride.
                    double r1 = compare_bmp_24_with_size(
                        b1data.Scan0,
                        l,
                        b2data.Scan0,
                        l,
                        bmp1.Width,
                        bmp1.Height,
                        b1data.Stride);
                    var r2 = 1 - r1;
                    return r2;
                }
                finally
                {
                    // Unlocking in reverse order through nested finally blocks releases each
                    // bitmap on every path, including when the native call throws.
                    if (b2data != null)
                    {
                        bmp2.UnlockBits(b2data);
                    }
                }


            }
            finally
            {
                if (b1data != null)
                {
                    bmp1.UnlockBits(b1data);
                }
            }



        }


        /// <summary>
        /// Sends full BMP files rather than locked rows, so the native side reads size and layout
        /// from each file header.
        /// </summary>
        public static unsafe double CompareBmp24(Bitmap bmp1, Bitmap bmp2)
        {

            if (bmp1.PixelFormat != PixelFormat.Format24bppRgb
                || bmp2.PixelFormat != PixelFormat.Format24bppRgb)
            {
                throw new Exception(BindingNames.ResourceKeys.mk());
            }


            byte[] b1, b2;
            using (var m1 = new MemoryStream())
            using (var m2 = new MemoryStream())
            {
                // Each bitmap is saved to its own stream, and the arrays are copied out before the
                // streams are disposed.
                bmp1.Save(m1, ImageFormat.Bmp);
                bmp2.Save(m2, ImageFormat.Bmp);
                b1 = m1.ToArray();
                b2 = m2.ToArray();
            }

            fixed (byte* pbmp1 = b1)
            {
                fixed (byte* pbmp2 = b2)
                {
                    double r1 = compare_bmp_24(
                        (IntPtr)pbmp1,
                        b1.Length,
                        (IntPtr)pbmp2,
                        b2.Length);
                    var r2 = 1 - r1;
                    return r2;
                }
            }


        }


        /// <summary>
        /// Accepts both ARGB and RGB 32-bit formats, which share the same four-bytes-per-pixel
        /// layout.
        /// </summary>
        public static double CompareBmp32WithSize(Bitmap bmp1, Bitmap bmp2)
        {

            if ((bmp1.PixelFormat != PixelFormat.Format32bppArgb && bmp1.PixelFormat != PixelFormat.Format32bppRgb)
                || (bmp2.PixelFormat != PixelFormat.Format32bppArgb && bmp2.PixelFormat != PixelFormat.Format32bppRgb))
            {
                throw new Exception(BindingNames.ResourceKeys.mL());
            }

            // GetPixelFormatSize returns 32 for these formats, so l is width × height × 4; a 64×64
            // bitmap gives 16384 bytes.
            int l = bmp1.Width * bmp1.Height * (Image.GetPixelFormatSize(bmp1.PixelFormat) / 8);


            BitmapData b1data = null;
            BitmapData b2data = null;
            try
            {
                b1data = bmp1.LockBits(new Rectangle(0, 0, bmp1.Width - 1, bmp1.Height - 1), ImageLockMode.ReadOnly, bmp1.PixelFormat);
                try
                {
                    b2data = bmp2.LockBits(new Rectangle(0, 0, bmp2.Width - 1, bmp2.Height - 1), ImageLockMode.ReadOnly, bmp2.PixelFormat);

                    // Since compare_bmp_32_with_size gets no stride, any row padding would shift
                    // pixel offsets and break the count in l; a 100-pixel-wide bitmap must have a
                    // stride of exactly 400.
                    if (b1data.Stride != bmp1.Width * 4 || b2data.Stride != bmp2.Width * 4)
                    {
                        throw new Exception(BindingNames.ResourceKeys.ml());
                    }

                    double r1 = compare_bmp_32_with_size(
                        b1data.Scan0,
                        l,
                        b2data.Scan0,
                        l,
                        bmp1.Width,
                        bmp1.Height);
                    var r2 = 1 - r1;
                    return r2;
                }
                finally
                {
                    if (b2data != null)
                    {
                        bmp2.UnlockBits(b2data);
                    }
                }


            }
            finally
            {
                if (b1data != null)
                {
                    bmp1.UnlockBits(b1data);
                }
            }



        }


        /// <summary>
        /// Same BMP-file path as CompareBmp24, but it admits either 32-bit format.
        /// </summary>
        public static unsafe double CompareBmp32(Bitmap bmp1, Bitmap bmp2)
        {

            if ((bmp1.PixelFormat != PixelFormat.Format32bppArgb && bmp1.PixelFormat != PixelFormat.Format32bppRgb)
                || (bmp2.PixelFormat != PixelFormat.Format32bppArgb && bmp2.PixelFormat != PixelFormat.Format32bppRgb))
            {
                throw new Exception(BindingNames.ResourceKeys.mL());
            }

            byte[] b1, b2;
            using (var m1 = new MemoryStream())
            using (var m2 = new MemoryStream())
            {
                bmp1.Save(m1, ImageFormat.Bmp);
                bmp2.Save(m2, ImageFormat.Bmp);
                b1 = m1.ToArray();
                b2 = m2.ToArray();
            }

            fixed (byte* pbmp1 = b1)
            {
                fixed (byte* pbmp2 = b2)
                {
                    double r1 = compare_bmp_32(
                        (IntPtr)pbmp1,
                        b1.Length,
                        (IntPtr)pbmp2,
                        b2.Length);
                    var r2 = 1 - r1;
                    return r2;
                }
            }



        }


        /// <summary>
        /// Returns the complete PNG-encoded file bytes, which CompareBmpByPng then pins and passes
        /// to native code.
        /// </summary>
        public static byte[] GetPngData(Bitmap bmp)
        {
            byte[] r;
            using (var m = new MemoryStream())
            {
                bmp.Save(m, ImageFormat.Png);
                r = m.ToArray();
            }
            return r;
        }




    }





    /// <summary>
    /// Its four ints in declaration order are meant to line up with a native rectangle; ToRectangle
    /// copies them into a System.Drawing.Rectangle in that same order.
    /// </summary>
    public struct RectangleRust
    {
        public int x;
        public int y;
        public int width;
        public int height;

        public Rectangle ToRectangle()
        {
            return new Rectangle(x, y, width, height);
        }
    }
}
