using Android.App;
using Android.OS;

namespace ChessMobile.Droid
{
    /// <summary>
    /// The Android activity that starts the app.
    /// </summary>
    [Activity(MainLauncher = true)]
    public class MainActivity : Windows.UI.Xaml.ApplicationActivity
    {
        internal static object Instance;

        protected override void OnCreate(Bundle bundle)
        {
            // Set before base.OnCreate so that code run during startup can already reach this
            // activity.
            Instance = this;
            base.OnCreate(bundle);
            Windows.UI.Xaml.Application.Start(_ => new App());
        }
    }
}
