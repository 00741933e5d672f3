/*
 * Gives Android answers to screen and DPI helper calls that are shaped around window handles.
 * Handles are passed back unchanged or ignored. DPI queries report a fixed per-monitor awareness
 * and a scale of 1. Screen and display bounds both come from the default display's real metrics.
 */
using IxreVik.Game.Chess;
using ChessMobile.Droid;
using System;
using System.Drawing.Imaging;
using System.Drawing;
using Android.Util;

namespace App.Flyouts
{
    internal class DisplayHelper
    {
        internal static void SetDpiAwareness(IntPtr dpi)
        {
        }

        /// <summary>
        /// The handle, pixel format and rect arguments are all ignored; only Rectangle.Empty
        /// reaches AndordCaptureHelper.
        /// </summary>
        internal static Bitmap CaptureScreen(IntPtr Handle, PixelFormat color, object rect)
        {
            return AndordCaptureHelper.GetNewScreenImage(Rectangle.Empty);
        }

        /// <summary>
        /// A scale of 1 means callers' conversions leave pixel values as they are, so 1080 stays
        /// 1080.
        /// </summary>
        internal static double GetDpiScale(PROCESS_DPI_AWARENESS awareness) => 1;

        internal static double GetDpiScaleForAwareness(PROCESS_DPI_AWARENESS awareness) => 1;

        internal static Rectangle GetScreenBounds(IntPtr Handle)
        {
            // GetRealMetrics reports the full display, including system bar areas, with the origin
            // at (0,0). The cast throws if MainActivity.Instance is not an Activity.
            DisplayMetrics metrics = new DisplayMetrics();
            ((Android.App.Activity)MainActivity.Instance).WindowManager.DefaultDisplay.GetRealMetrics(metrics);
            Rectangle result = new Rectangle(Point.Empty, new Size(metrics.WidthPixels, metrics.HeightPixels));
            return result;
        }

        /// <summary>
        /// Returns the same rectangle as GetScreenBounds, and also ignores Handle.
        /// </summary>
        internal static Rectangle GetDisplayBounds(IntPtr Handle)
        {
            DisplayMetrics metrics = new DisplayMetrics();
            ((Android.App.Activity)MainActivity.Instance).WindowManager.DefaultDisplay.GetRealMetrics(metrics);
            Rectangle result = new Rectangle(Point.Empty, new Size(metrics.WidthPixels, metrics.HeightPixels));
            return result;
        }

        /// <summary>
        /// The awareness is fixed, so it never depends on Handle or the device.
        /// </summary>
        internal static PROCESS_DPI_AWARENESS GetDpiAwareness(IntPtr Handle)
        {
            return PROCESS_DPI_AWARENESS.PROCESS_PER_MONITOR_DPI_AWARE;
        }

        /// <summary>
        /// Identity mapping; ReturnHandle behaves the same way.
        /// </summary>
        internal static IntPtr PassThroughHandle(IntPtr processHwnd)
        {
            return processHwnd;
        }

        internal static IntPtr ReturnHandle(IntPtr processHwnd)
        {
            return processHwnd;
        }

        /// <summary>
        /// Nothing is held per handle here, so release and clear have no work to do.
        /// </summary>
        internal static void ReleaseHandle(IntPtr hwnd)
        {
        }

        internal static void ClearHandle(IntPtr hwnd)
        {
        }
    }


}
