using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using UK.CO.Chrisjenx.Calligraphy;

namespace ListenCarefullyMono.AndroidApp
{
    /// <summary>
    /// A base class for every Activity. Contains common fields and handles various aspects of the lifecyle.
    /// Specifically it sets the activity context on the GlobalApplication.
    /// </summary>
    [Activity(ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public class BaseActivity : FragmentActivity
    {
        /// <summary>
        /// Set in OnCreate; subclasses may use it only after base.OnCreate has run.
        /// </summary>
        protected GlobalApplication _Global;
        const string HOCKEYAPP_APPID = "YOUR_HOCKEYAPP_APP_ID";

        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
            _Global = (GlobalApplication)ApplicationContext;
            // Every new activity replaces the shared AppLayer, so prompts always target the newest
            // activity.
            _Global.SetActivityContext (this);
            Flurry.Instance.OnStartActivity(this);
        }

        protected override void AttachBaseContext (Context @base)
        {
            // The Calligraphy wrapper must be in place before any view is inflated, so it is
            // applied when the base context is attached.
            base.AttachBaseContext (new CalligraphyContextWrapper (@base));
        }

        protected override void OnDestroy ()
        {
            base.OnDestroy ();
            // Analytics sessions are paired per activity: started in OnCreate, stopped in
            // OnDestroy.
            Flurry.Instance.OnStopActivity (this);
        }

        protected override void OnResume ()
        {
            base.OnResume ();
        }

        protected override void OnPause ()
        {
            base.OnPause ();
        }
    }
}
