/*
 * Launcher screen that sleeps its UI thread for 500 ms, then starts MainActivity with the animate
 * flag set; NoHistory keeps it out of the back stack, so leaving MainActivity does not show it
 * again.
 */
using Android.App;
using Android.OS;
using System.Threading;
using Android.Views;
using Android.Widget;
using HockeyApp.Android;
using Android.Content.PM;
using Android.Content;

namespace ListenCarefullyMono.AndroidApp
{
    [Activity(MainLauncher = true, NoHistory=true, ScreenOrientation=ScreenOrientation.Portrait)]
    public class SplashActivity : Activity
    {
        public SplashActivity()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            //wait a moment then start the app
            Thread.Sleep(500);
            var intent = new Intent(this, typeof(MainActivity));
            intent.PutExtra(Utils.AnimateKey, true);
            StartActivity(intent);

        }
    }
}
