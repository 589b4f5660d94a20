/*
 * Hosts a single noise check fragment on a portrait screen and routes Up and Back navigation
 * through the fragment back stack. Each resume clears the back stack and installs a fresh
 * fragment, so the stack holds that base entry plus any pages pushed above it. The noise exposure
 * amount and the alert-scheduled flag are stored on the global application object rather than
 * here, so they outlive this activity. Scheduling the alert is handed to the alert receiver.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using ListenCarefullyMono.AndroidApp.Receivers;
using SoundCheckMono.Common;

namespace ListenCarefullyMono.AndroidApp.Activities
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class NoiseCheckActivity : BaseActivity, IActionBar, INoiseExposure
    {
        const string NOISECHECK_TAG = "noisecheck";

        NoiseCheckFragment _defaultNoiseCheckFragment;

        public NoiseCheckActivity()
            : base()
        {
            
        }

        protected override void OnCreate(Bundle bundle)
        {
            // The theme must be applied before base.OnCreate and SetContentView so the inflated
            // views use it.
            base.SetTheme(AndroidApp.Themes.ThemeId);

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.NoiseCheckLayout);

            ActionBar.SetDisplayHomeAsUpEnabled(true);
            ActionBar.SetDisplayShowHomeEnabled(true);
        }

        private void ChangeTo_NoiseCheck()
        {
            // Every stacked entry, the earlier noise check page and any page above it, is cleared
            // first, so repeated resumes do not pile up stale entries.
            if (FragmentManager.BackStackEntryCount >= 1)
            {
                FragmentManager.PopBackStackImmediate(null, PopBackStackFlags.Inclusive);
            }

            _defaultNoiseCheckFragment = new NoiseCheckFragment();

            Android.App.FragmentTransaction transaction = FragmentManager.BeginTransaction();

            transaction.Replace(Resource.Id.NoiseCheckFragment, _defaultNoiseCheckFragment);
            // The base fragment is itself on the back stack, which is why navigation treats a
            // count of one as the bottom. Popping it would leave the container empty, so Up and
            // Back finish the activity instead.
            transaction.AddToBackStack(null);

            // This commits even if the activity state has already been saved. A commit lost that
            // way is harmless, because every resume rebuilds the fragment.
            transaction.CommitAllowingStateLoss();

            InvalidateOptionsMenu();
        }

        #region INoiseExposure

        public void ScheduleNoiseExposureAlert()
        {
            Receivers.NoiseExposureAlertReceiver.SetAlarm(this);
        }

        public bool NotificationScheduled
        {
            get
            { 
                // The value is read through on each access, so it reflects writes from any other
                // component sharing the application object.
                return AndroidApp.Utils.GetGlobalApplication(this).NoiseExposureAlertScheduled;
            }
            set 
            {
                AndroidApp.Utils.GetGlobalApplication(this).NoiseExposureAlertScheduled = value;
            }

        }
        
        public float NoiseExposureAmount
        {
            get 
            {
                return AndroidApp.Utils.GetGlobalApplication(this).NoiseExposure;
            }
            set 
            {
                AndroidApp.Utils.GetGlobalApplication(this).NoiseExposure = value;
            }
        }

        #endregion

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // For example, with the base fragment and one page above it the count is 2, so Up
                // pops back to the base. At a count of 1 the activity finishes.
                if (FragmentManager.BackStackEntryCount > 1)
                {
                    FragmentManager.PopBackStackImmediate();
                }
                else
                    Finish();

                return true;
            }

            InvalidateOptionsMenu();

            return base.OnOptionsItemSelected(item);
        }

        public override bool OnKeyDown(Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                // Back mirrors Up, but it also refreshes the options menu after popping. The Up
                // branch returns without doing that.
                if (FragmentManager.BackStackEntryCount <= 1)
                {
                    Finish();
                    return true;
                }
                else
                {
                    FragmentManager.PopBackStackImmediate();
                    InvalidateOptionsMenu();
                    return true;
                }
            }

            return base.OnKeyDown(keyCode, e);
        }

        public void SetActionbarTitle(string title)
        {
            ActionBar.Title = title;
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();

            ChangeTo_NoiseCheck();
        }
    }
}
