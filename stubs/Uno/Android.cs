// Stand-in for the Mono.Android types the app touches: Android.Views.View/ViewGroup (in Uno every
// UIElement is a view; here View derives from DependencyObject so elements keep one base),
// Activity/Bundle/ActivityAttribute, Application.Context with its ContentResolver, Settings.Secure
// and JniHandleOwnership.
// There is no device: Settings.Secure.GetString answers null (no Android id is made up).
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership { }
}

namespace Android.OS
{
    /// <summary>Saved activity state (nothing is read from it here).</summary>
    public class Bundle
    {
    }
}

namespace Android.Views
{
    /// <summary>Base of every stand-in element (Uno: UIElement is an Android view).</summary>
    public class View : Windows.UI.Xaml.DependencyObject
    {
        public View() { }
    }

    public class ViewGroup : View
    {
        public ViewGroup() { }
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
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            /// <summary>There is no Android settings store here: always null.</summary>
            public static string GetString(Android.Content.ContentResolver resolver, string name) => null;
        }
    }
}

namespace Android.App
{
    using Android.OS;

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState) { }

        /// <summary>Stand-in front end: the system creates the activity (calls OnCreate).</summary>
        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
    }

    public class Application : Android.Content.Context
    {
        private static readonly Android.Content.Context _context = new Android.Content.Context();

        /// <summary>The application context.</summary>
        public static Android.Content.Context Context => _context;
    }
}
