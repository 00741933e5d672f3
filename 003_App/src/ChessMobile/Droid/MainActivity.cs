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
        internal static object inj;

        protected override void OnCreate(Bundle bundle)
        {
            inj = this;
            base.OnCreate(bundle);
            Windows.UI.Xaml.Application.Start(_ => new App());
        }
    }
}
