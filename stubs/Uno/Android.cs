// Stand-in for the Mono.Android types the app touches: Android.Views.View/ViewGroup (in Uno every
// UIElement is a view; here View derives from DependencyObject so elements keep one base),
// Display/IWindowManager and DisplayMetrics, Activity/Bundle/ActivityAttribute, Application.Context
// with its ContentResolver, Settings.Secure and JniHandleOwnership.
// There is no device: Settings.Secure.GetString answers null (no Android id is made up), and the
// screen size comes from CHESSMOBILE_SCREEN ("WIDTHxHEIGHT") or defaults to 1080x1920.
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2, DoNotRegister = 16 }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
        public bool Conditional { get; set; }
    }
}

namespace Android.OS
{
    /// <summary>Saved activity state (a plain key/value bag).</summary>
    public class Bundle
    {
        private readonly System.Collections.Generic.Dictionary<string, object> _values = new System.Collections.Generic.Dictionary<string, object>();

        public void PutString(string key, string value) => _values[key] = value;

        public string GetString(string key) => _values.TryGetValue(key, out var value) ? value as string : null;

        public bool ContainsKey(string key) => _values.ContainsKey(key);
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; } = 1f;
        public int DensityDpi { get; set; } = 160;
        public float ScaledDensity { get; set; } = 1f;
        public float Xdpi { get; set; } = 160f;
        public float Ydpi { get; set; } = 160f;
    }
}

namespace Android.Views
{
    using Android.Util;

    /// <summary>Base of every stand-in element (Uno: UIElement is an Android view).</summary>
    public class View : Windows.UI.Xaml.DependencyObject
    {
        public View() { }

        public View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }
    }

    public class ViewGroup : View
    {
        public ViewGroup() { }

        public ViewGroup(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed class Display
    {
        internal static readonly Display Default = new Display();

        private Display() { }

        public int DisplayId => 0;

        /// <summary>Fills the metrics with the configured screen size (CHESSMOBILE_SCREEN="WxH",
        /// default 1080x1920).</summary>
        public void GetRealMetrics(DisplayMetrics outMetrics)
        {
            if (outMetrics == null) throw new ArgumentNullException(nameof(outMetrics));
            int width = 1080, height = 1920;
            var setting = Environment.GetEnvironmentVariable("CHESSMOBILE_SCREEN");
            if (!string.IsNullOrEmpty(setting))
            {
                var parts = setting.ToLowerInvariant().Split('x');
                if (parts.Length == 2 && int.TryParse(parts[0], out var w) && int.TryParse(parts[1], out var h) && w > 0 && h > 0)
                {
                    width = w;
                    height = h;
                }
            }
            outMetrics.WidthPixels = width;
            outMetrics.HeightPixels = height;
        }

        public void GetMetrics(DisplayMetrics outMetrics) => GetRealMetrics(outMetrics);
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    internal sealed class WindowManagerStandIn : IWindowManager
    {
        public Display DefaultDisplay => Display.Default;
    }
}

namespace Android.Content
{
    public class ContentResolver
    {
        internal ContentResolver() { }
    }

    public class Context
    {
        private readonly ContentResolver _resolver = new ContentResolver();

        public virtual ContentResolver ContentResolver => _resolver;

        public virtual string PackageName => "ChessMobile";
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>There is no Android settings store here: always null.</summary>
            public static string GetString(Android.Content.ContentResolver resolver, string name) => null;
        }
    }
}

namespace Android.App
{
    using Android.OS;
    using Android.Views;

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool Exported { get; set; }
        public object ConfigurationChanges { get; set; }
        public object ScreenOrientation { get; set; }
        public object LaunchMode { get; set; }
        public object WindowSoftInputMode { get; set; }
        public bool HardwareAccelerated { get; set; }
        public bool AlwaysRetainTaskState { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        private static readonly IWindowManager _windowManager = new WindowManagerStandIn();

        public IWindowManager WindowManager => _windowManager;

        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnDestroy() { }

        public void Finish() { IsFinishing = true; }

        /// <summary>Stand-in front end: the system creates the activity (calls OnCreate).</summary>
        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        /// <summary>Stand-in front end: the system destroys the activity (calls OnDestroy).</summary>
        public void PerformDestroy() => OnDestroy();
    }

    public class Application : Android.Content.Context
    {
        private static readonly Android.Content.Context _context = new Android.Content.Context();

        /// <summary>The application context.</summary>
        public static Android.Content.Context Context => _context;
    }
}
