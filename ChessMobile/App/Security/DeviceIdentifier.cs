/*
 * Reads one value from Android's secure settings through the app context's content resolver, keyed
 * by BindingNames.ResourceKeys.ba().
 */
namespace App.Security
{
    class DeviceIdentifier
    {
        public string GetAndroidId()
        {
            Android.Content.Context context = Android.App.Application.Context;
            string android_id = Android.Provider.Settings.Secure.GetString(context.ContentResolver, BindingNames.ResourceKeys.ba());
            return android_id;
        }
    }
}
