// Stand-in for the Android parts of the plug-ins the app uses: Xamarin.Essentials' Platform,
// Plugin.CurrentActivity, Rg.Plugins.Popup's Popup and ZXing.Net.Mobile.Forms.Android's Platform.
// They keep the activity they are given and hand on the back button; the rest needs no device.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}

namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();

        public Activity Activity { get; private set; }

        public void Init(Activity activity, Bundle bundle) => Activity = activity;
    }
}

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static void Init(Context context)
        {
        }

        /// <summary>The back button: closes the last popup open, or else runs the handler.</summary>
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var pila = Services.PopupNavigation.Instance.PopupStack;
            if (pila.Count > 0)
            {
                Services.PopupNavigation.Instance.RemovePageAsync(pila.Last());
                return true;
            }
            backPressedHandler?.Invoke();
            return false;
        }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static void Init()
        {
        }
    }
}
