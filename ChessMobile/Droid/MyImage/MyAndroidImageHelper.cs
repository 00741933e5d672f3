/*
 * Turns raw pixel buffers, described by row stride, bytes per pixel and size, into System.Drawing
 * bitmaps, and those into Android bitmaps, with an optional sub-rectangle and a swap of the first
 * and third byte of each pixel. CopyPixelDataToNewMem checks the rectangle against the source and
 * copies it row by row. The byte-array and pointer entry points reach it through
 * GetBitmapFromRustImageBytes, and ToImageBytesFromtBitmap uses it the other way to pack a bitmap
 * into a gap-free array. The 24bpp path has its own per-pixel loop. Each bitmap is locked before
 * its memory is touched and unlocked afterwards. TimeConversionsAndSavePng chains the 32bpp steps,
 * logs how long each takes, and writes a PNG to a file the user picks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;
using Android;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using log4net;
using System.Runtime;
using Windows.Storage;
using Windows.Storage.Pickers;
using IxreVik.Common;



namespace ChessMobile.Droid.MyImage
{
    public class MyAndroidImageHelper
    {
        /// <summary>
        /// One logger shared by every static method here.
        /// </summary>
        private static log4net.ILog log = log4net.MyLogManager.GetLogger( "MyAndroidImageHelper" );


        public static async Task TimeConversionsAndSavePng( byte[] bytes, int rowStride, int bytesPerPixel, int width, int height )
        {
            int border = 0;

            DateTime d1 = DateTime.Now;
            // With border 0 the rectangle covers the whole source. Raising it trims that many
            // pixels from each edge.
            Bitmap bmp = MyAndroidImageHelper.GetBitmapFromAndoirdImageBytes( bytes, rowStride, bytesPerPixel, width, height
                , new Rectangle( border, border, width - border * 2, height - border * 2 ), PixelFormat.Format32bppArgb );
            DateTime d2 = DateTime.Now;
            log.Info( $"GetBitmapFromAndoirdImageBytes 耗时 {d2-d1}" );

            int cropBorder = 100;
            // Cuts 100 pixels from every side, so the bitmap must be more than 200 pixels wide and
            // high. For example, 1080x1920 becomes 880x1720.
            var bmpNew = bmp.Clone( new Rectangle( cropBorder, cropBorder, bmp.Width - cropBorder * 2, bmp.Height - cropBorder * 2), bmp.PixelFormat );
            DateTime d3 = DateTime.Now;
            log.Info( $"Clone bmp 耗时 {d3 - d2}" );


            Android.Graphics.Bitmap bmpAndroid = MyAndroidImageHelper.Bitmap32bppArgbToAndroidBitmap( bmpNew );
            DateTime d4 = DateTime.Now;
            log.Info( $"Bitmap32bppArgbToAndroidBitmap 转换用时 {d4 - d3}" );

            Windows.Storage.Pickers.FileSavePicker savePicker = new Windows.Storage.Pickers.FileSavePicker();
            savePicker.SuggestedStartLocation =
                Windows.Storage.Pickers.PickerLocationId.DocumentsLibrary;
            savePicker.FileTypeChoices.Add( "PNG (Portable Network Graphics)", new List<string>() { ".png" } );

            log.Info( "等待选择文件..." );
            StorageFile file = await savePicker.PickSaveFileAsync();
            log.Info( "选择了要保存的文件" );
            // The picker returns null when the user cancels, and nothing is written.
            if (file == null)
            {
                return;
            }
            using (System.IO.Stream stream = await file.OpenStreamForWriteAsync())
            {
                // Truncates the file so that bytes of an older, longer file do not remain after
                // the new PNG.
                stream.SetLength(0);
                // PNG is lossless, so Android ignores the quality value of 100.
                bmpAndroid.Compress( Android.Graphics.Bitmap.CompressFormat.Png, 100, stream );
            }

        }


        public unsafe static Bitmap GetBitmapFromAndoirdImageBytes( byte[] bytes, int oldRowStride, int oldBytesPerPixel, int oldWidth, int oldHeight, Rectangle newBmpRect, PixelFormat pixelFormat )
        {
            // Pins the array so the garbage collector cannot move it during the pointer copy. The
            // pointer is valid only inside this block, which is why the call returns from within
            // it.
            fixed (byte* ptOld = bytes)
            {
                return GetBitmapFromRustImageBytes( ptOld, oldRowStride, oldBytesPerPixel, oldWidth, oldHeight, newBmpRect, pixelFormat );
            }

        }

        /// <summary>
        /// The new bitmap takes the size of newBmpRect. pixelFormat sets both the bitmap's format
        /// and the pixel size used when copying.
        /// </summary>
        public unsafe static Bitmap GetBitmapFromRustImageBytes( byte* ptOld, int oldRowStride, int oldBytesPerPixel, int oldWidth, int oldHeight, Rectangle newBmpRect, PixelFormat pixelFormat )
        {
            Bitmap bmp = new Bitmap( newBmpRect.Width, newBmpRect.Height, pixelFormat );

            BitmapData bmpData = bmp.LockBits( new Rectangle( 0, 0, bmp.Width, bmp.Height ), System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat );

            IntPtr ptNew = bmpData.Scan0;

            // The destination stride comes from bmpData because GDI+ may pad each row beyond width
            // times bytes per pixel.
            CopyDataToBitmapFromRustImageBytes( ptOld, oldRowStride, oldBytesPerPixel, oldWidth, oldHeight, bmpData.Stride, newBmpRect, pixelFormat, ptNew );

            bmp.UnlockBits( bmpData );
            return bmp;
        }



        public unsafe static void CopyDataToBitmapFromRustImageBytes( byte* ptOld
            , int oldRowStride, int oldBytesPerPixel, int oldWidth, int oldHeight, int newRowStride, Rectangle newBmpRect, PixelFormat pixelFormat
            , IntPtr scan0 )
        {
            byte* ptNew = (byte*)scan0.ToPointer();

            // Always swaps bytes 0 and 2 of each pixel. This reverses the red/blue order between
            // the source layout and the bitmap's memory.
            CopyPixelDataToNewMem( ptOld, oldRowStride, oldBytesPerPixel, oldWidth, oldHeight, newRowStride, newBmpRect, pixelFormat, ptNew, true );
        }

        public unsafe static byte[] ToImageBytesFromtBitmap( Bitmap bitmap )
        {
            BitmapData bmpData = bitmap.LockBits( new Rectangle( 0, 0, bitmap.Width, bitmap.Height ), ImageLockMode.ReadWrite, bitmap.PixelFormat );
            byte* ptOld = (byte*)bmpData.Scan0.ToPointer();
            int oldBytesPerPixel = GetBytesPerPixel( bitmap.PixelFormat );

            // The array is packed with no row padding. A 24bpp bitmap 3 pixels wide gives 9 bytes
            // per row, while its Stride would be 12.
            byte[] imageBytes = new byte[bitmap.Width * bitmap.Height * oldBytesPerPixel];
            fixed (byte* ptNew = imageBytes)
            {
                // The destination stride is width times bytes per pixel, so rows land back to
                // back. The swap reverses bytes 0 and 2 relative to the bitmap's memory.
                CopyPixelDataToNewMem( ptOld, bmpData.Stride, oldBytesPerPixel, bitmap.Width, bitmap.Height, bitmap.Width * oldBytesPerPixel
                    , new Rectangle( Point.Empty, bitmap.Size )
                    , bitmap.PixelFormat
                    , ptNew, true );
                // Unlocks before returning; the pinned array stays valid only inside the fixed
                // block.
                bitmap.UnlockBits( bmpData );
                return imageBytes;
            }
        }

        public unsafe static void CopyPixelDataToNewMem( byte* ptOld
            , int oldRowStride, int oldBytesPerPixel, int oldWidth, int oldHeight, int newRowStride, Rectangle newBmpRect, PixelFormat pixelFormat
            , byte* ptNew, bool sweapRB )
        {
            // An edge may equal the source size, and Right is Left plus Width. With oldWidth 100,
            // a rectangle at Left 10 with Width 90 has Right 100 and passes; Width 91 throws.
            if (newBmpRect.Left < 0 || newBmpRect.Left > oldWidth)
            {
                throw new ArgumentException( "Left 超出范围 " );
            }
            if (newBmpRect.Right < 0 || newBmpRect.Right > oldWidth)
            {
                throw new ArgumentException( "Right 超出范围 " );
            }
            if (newBmpRect.Top < 0 || newBmpRect.Top > oldHeight)
            {
                throw new ArgumentException( "Top 超出范围 " );
            }
            if (newBmpRect.Bottom < 0 || newBmpRect.Bottom > oldHeight)
            {
                throw new ArgumentException( "Bottom 超出范围 " );
            }


            // The bytes copied per row, in both buffers, come from pixelFormat. oldBytesPerPixel
            // only sets the starting column offset.
            int bytesPerPixel = GetBytesPerPixel( pixelFormat );

            // Address of the rectangle's top-left pixel in the source. For example, Top 2, stride
            // 4000, Left 5 and 4 bytes per pixel give offset 8020.
            byte* ptOldTemp = ptOld + newBmpRect.Top * oldRowStride + newBmpRect.Left * oldBytesPerPixel;

            byte* ptNewTemp = ptNew;

            int eachOutputWidth = newBmpRect.Width * bytesPerPixel;
            for (int j = 0; j < newBmpRect.Height; j++)
            {
                // 按行拷贝
                System.Buffer.MemoryCopy( ptOldTemp, ptNewTemp, eachOutputWidth, eachOutputWidth );

                // sweap R<->B
                if (sweapRB)
                {
                    // Steps one pixel at a time and swaps bytes 0 and 2. Byte 1, and byte 3 in
                    // 4-byte formats, stay unchanged.
                    for (int i = 0; i < eachOutputWidth; i += bytesPerPixel)
                    {
                        byte temp = ptNewTemp[i + 0];
                        ptNewTemp[i + 0] = ptNewTemp[i + 2];
                        ptNewTemp[i + 2] = temp;
                    }
                }

                // 更新指针
                ptOldTemp = ptOldTemp + oldRowStride;
                // Each pointer advances by its own buffer's stride, so any row padding is skipped
                // on both sides.
                ptNewTemp = ptNewTemp + newRowStride;

            }
        }

        /// <summary>
        /// Only three formats are mapped; any other format throws.
        /// </summary>
        public static int GetBytesPerPixel( PixelFormat pixelFormat )
        {
            int bytesPerPixel = 0;
            switch (pixelFormat)
            {
                case PixelFormat.Format24bppRgb:
                    bytesPerPixel = 3;
                    break;
                case PixelFormat.Format32bppArgb:
                    bytesPerPixel = 4;
                    break;

                case PixelFormat.Format32bppRgb:
                    bytesPerPixel = 4;
                    break;

                default:
                    throw new ArgumentOutOfRangeException( "没这种格式" );
            }
            return bytesPerPixel;
        }



        /// <summary>
        /// Copies the locked pixels into an int array, one int per pixel. On little-endian memory,
        /// the bytes B,G,R,A read as 0xAARRGGBB, the color-int layout that Android's CreateBitmap
        /// takes.
        /// </summary>
        public unsafe static Android.Graphics.Bitmap Bitmap32bppArgbToAndroidBitmap( Bitmap cur )
        {
            System.Drawing.Imaging.BitmapData bmpData = cur.LockBits(
 new System.Drawing.Rectangle( 0, 0, cur.Width, cur.Height ),
 System.Drawing.Imaging.ImageLockMode.ReadWrite, cur.PixelFormat );

            IntPtr ptr = bmpData.Scan0;

            // Math.Abs handles bitmaps whose stride is negative.
            int absstride = Math.Abs( bmpData.Stride );

            // Copy data from pointer to array

            int byteCount1 = absstride * cur.Height;
            int[] pixels1 = new int[byteCount1 / 4];
            // The buffer size must divide evenly into 4-byte ints.
            if (pixels1.Length * 4 != byteCount1)
            {
                throw new NotImplementedException();
            }
            // width1 is the row stride counted in pixels. It is passed to CreateBitmap so each row
            // starts at the right place.
            int width1 = bmpData.Stride / 4;
            if (width1 * 4 != bmpData.Stride)
            {
                throw new NotImplementedException();
            }

            fixed (int* ptNew = pixels1)
            {
                void* pScan0 = (void*)ptr.ToPointer();
                // AForge's argument order is destination, then source, then byte count.
                AForge.SystemTools.CopyUnmanagedMemory( (byte*)ptNew, (byte*)pScan0, byteCount1 );
            }

            // Unlock the bits.
            cur.UnlockBits( bmpData );

            // Starts at offset 0 and uses width1 as the stride between rows in the int array.
            Android.Graphics.Bitmap curResizedColor = Android.Graphics.Bitmap.CreateBitmap( pixels1, 0, width1, cur.Width, cur.Height, Android.Graphics.Bitmap.Config.Argb8888 );

            return curResizedColor;
        }

        public static Bitmap GetBitmap24bppRgbFromAndoirdImageBytes( byte[] bytes, int oldRowStride, int oldBytesPerPixel, int oldWidth, int oldHeight )
        {
            // Converts the whole source image.
            Rectangle newBmpRect = new Rectangle( 0, 0, oldWidth, oldHeight );
            return GetBitmap24bppRgbFromAndoirdImageBytes( bytes, oldRowStride, oldBytesPerPixel, oldWidth, oldHeight
                , newBmpRect );

        }

        /// <summary>
        /// Reads source pixels oldBytesPerPixel bytes apart and writes 3-byte ones, reversing the
        /// first three bytes.
        /// </summary>
        public unsafe static Bitmap GetBitmap24bppRgbFromAndoirdImageBytes( byte[] bytes, int oldRowStride, int oldBytesPerPixel, int oldWidth, int oldHeight
            , Rectangle newBmpRect )
        {

            int iOriginalStride = oldRowStride;

            Bitmap active = new Bitmap(newBmpRect.Width, newBmpRect.Height, PixelFormat.Format24bppRgb);
            BitmapData active2 = active.LockBits(new Rectangle(0, 0, active.Width, active.Height)
                , ImageLockMode.ReadWrite, active.PixelFormat);

            // Taking the address of bytes[0] throws if the array is empty.
            fixed (byte* ptOld = &bytes[0])
            {
                byte* ptNew = (byte*)((IntPtr)active2.Scan0).ToPointer();
                // Byte offset of the rectangle's first pixel; it moves down one source row after
                // each output row.
                int iSourceIndex = newBmpRect.Top * iOriginalStride + newBmpRect.Left * oldBytesPerPixel;
                int iResultIndex = 0;

                for (int j = 0; j < active.Height; j++)
                {
                    int k = iSourceIndex;
                    int l = iResultIndex;
                    for (int i = 0; i < active.Width; i++)
                    {
                        // Writes source bytes 2,1,0 into output bytes 0,1,2, so a 4-byte source
                        // pixel loses its fourth byte.
                        ptNew[l] = ptOld[k + 2];
                        ptNew[l + 1] = ptOld[k + 1];
                        ptNew[l + 2] = ptOld[k];

                        k += oldBytesPerPixel;
                        l += 3;
                    }
                    iSourceIndex += iOriginalStride;
                    // The output advances by the bitmap's padded stride, not by width times 3.
                    iResultIndex += active2.Stride;
                }
            }
            active.UnlockBits( active2 );
            return active;

        }

        
        /// <summary>
        /// Builds one opaque color int per pixel from 24bpp memory and copies the result into a new
        /// Argb8888 Android bitmap.
        /// </summary>
        public static Android.Graphics.Bitmap Bitmap24bppRgbToAndroidBitmap( Bitmap cur )
        {
            System.Drawing.Imaging.BitmapData bmpData = cur.LockBits(
               new System.Drawing.Rectangle( 0, 0, cur.Width, cur.Height ),
               System.Drawing.Imaging.ImageLockMode.ReadWrite, cur.PixelFormat );

            IntPtr Scan0 = bmpData.Scan0;
            int NumBytes = Math.Abs( bmpData.Stride ) * cur.Height;

            byte[] rgbValues = new byte[NumBytes];

            // Copy the RGB values into the array.
            Marshal.Copy( Scan0, rgbValues, 0, NumBytes );

            int width1 = cur.Width;
            int[] colorInt = new int[width1 * cur.Height];
            int jColor = 0;
            for (int i = 0; jColor < colorInt.Length; )
            {
                byte[] colorBytes = new byte[4];
                // GDI+ stores 24bpp pixels as B,G,R. Adding 255 as the fourth byte and reading
                // little-endian gives 0xFFRRGGBB.
                colorBytes[0] = rgbValues[i];
                i++;
                colorBytes[1] = rgbValues[i];
                i++;
                colorBytes[2] = rgbValues[i];
                i++;
                colorBytes[3] = (byte)255;

                colorInt[jColor] = BitConverter.ToInt32( colorBytes, 0 );
                jColor++;
                // At the end of each row, skips the padding. For example, width 5 uses 15 bytes,
                // so a stride of 16 skips 1 byte.
                if (jColor % width1 == 0)
                {
                    i += bmpData.Stride - width1 * 3;
                }
            }

            // Unlock the bits.
            cur.UnlockBits( bmpData );

            Android.Graphics.Bitmap curResizedColor = Android.Graphics.Bitmap.CreateBitmap( cur.Width, cur.Height, Android.Graphics.Bitmap.Config.Argb8888 );
            // The colors array is packed, so its stride is width1.
            curResizedColor.SetPixels( colorInt, 0, width1, 0, 0, cur.Width, cur.Height );

            return curResizedColor;

        }

    }
}
