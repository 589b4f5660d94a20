/*
 * Hosts the main screens as fragments in the MainLayout container. Each ChangeTo_ method replaces
 * the container's fragment, pushes a back-stack entry named by a tag, and records the visible
 * fragment in CurrentFragment, which RefreshActionBar and the volume-key handling read. The back
 * key and the action bar's up button pop that stack and recover CurrentFragment by looking up the
 * new top entry's name as a fragment tag. The test and the noise check run in separate activities,
 * and PDF viewing is delegated to the global ApplicationLayer.
 */
using System;
using Android.App;
using Android.Views;
using Android.OS;
using SoundCheckMono.Common;
using Android.Content;
using ListenCarefullyMono.AndroidApp.Activities;
using Android.Graphics;
using Java.IO;
using UK.CO.Chrisjenx.Calligraphy;

namespace ListenCarefullyMono.AndroidApp
{
    [Activity(ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : BaseActivity, IActionBar, IViewPdf
    {
        /// <summary>
        /// Start page and device setup fragments are created once and reused; the noise-level, info
        /// and donate fragments are rebuilt on each visit.
        /// </summary>
        StartPageFragment _StartPageFragment;
        HearingCheckNoiseLevelFragment _NoiseLevelFragment;
        DeviceSetupFragment _DeviceSetupFragment;
        AppInformationFragment _AppInfoFragment;
        DonatePageFragment _DonatePageFragment;

        // track the state
        IFragment CurrentFragment;

        #region Private fields

        /// <summary>
        /// Each tag serves both as fragment tag and back-stack entry name, which lets the back
        /// handlers find a fragment from the top entry.
        /// </summary>
        const string STARTPAGE_TAG = "starttag";
        const string NOISELEVEL_TAG = "noiseleveltag";
        const string DEVICE_TAG = "devicetag";
        const string APP_INFO_TAG = "appinfotag";
        const string DONATE_PAGE_TAG = "appinfotag";

        #endregion

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.MainLayout);
            // The start page is always committed first, making it the bottom entry that the back
            // handlers treat as the root.
            ChangeTo_StartPage ();
            if (this.Intent != null)
            {
                // A true ResultsTabKey stacks the noise-level screen on top; the extra is removed
                // so a later OnCreate with the same Intent does not push it again.
                var showResults = Intent.GetBooleanExtra(Utils.ResultsTabKey, false);
                if (showResults)
                {
                    ChangeTo_NoiseLevel();
                    Intent.RemoveExtra(Utils.ResultsTabKey);
                }
            }

            RefreshActionBar ();
        }

        # region
        public override bool OnKeyDown(Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                // One entry or fewer means only the start page remains, so back closes the
                // activity instead of emptying the container.
                if (this.FragmentManager.BackStackEntryCount <= 1)
                {
                    this.Finish();
                    return true;
                }
                else
                {

                    // PopBackStackImmediate is synchronous, so the count read next already
                    // reflects the pop. With start, noise and device entries, back removes device,
                    // and the noise-level tag on top becomes CurrentFragment and supplies the
                    // title.
                    this.FragmentManager.PopBackStackImmediate();
                    var previousfragmentname = this.FragmentManager.GetBackStackEntryAt(this.FragmentManager.BackStackEntryCount - 1).Name;
                    var previousfragment = this.FragmentManager.FindFragmentByTag(previousfragmentname);
                    if (previousfragment is IFragment)
                    {
                        CurrentFragment = (IFragment)previousfragment;
                        this.ActionBar.Title = CurrentFragment.GetActionbarTitle();
                    }
                    RefreshActionBar ();
                    return true;
                }
            }

            if (keyCode == Keycode.VolumeDown || keyCode == Keycode.VolumeUp)
            {
                // Volume keys are forwarded only while device setup is the visible screen; the
                // method still returns false, reporting the key as not consumed.
                if (CurrentFragment == _DeviceSetupFragment && _DeviceSetupFragment != null)
                {
                    _DeviceSetupFragment.OnKeyDown (keyCode);
                }
            }

            return false;
        }
        #endregion

        // Catch the back button within the actionBar
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // Unlike the back key, the up button at the root returns false and leaves the
                // activity open.
                if (this.FragmentManager.BackStackEntryCount <= 1)
                {
                    return false;
                }
                else
                {

                    this.FragmentManager.PopBackStackImmediate();
                    var previousfragmentname = this.FragmentManager.GetBackStackEntryAt(this.FragmentManager.BackStackEntryCount - 1).Name;
                    var previousfragment = this.FragmentManager.FindFragmentByTag(previousfragmentname);
                    if (previousfragment is IFragment)
                    {
                        CurrentFragment = (IFragment)previousfragment;
                        this.ActionBar.Title = CurrentFragment.GetActionbarTitle();
                        // Only the start and noise-level screens rebuild the menu here, the same
                        // screens whose ChangeTo_ methods call InvalidateOptionsMenu.
                        if (CurrentFragment == _StartPageFragment || CurrentFragment == _NoiseLevelFragment)
                        {
                            this.InvalidateOptionsMenu();
                        }
                    }
                    RefreshActionBar ();
                    return true;
                }
            }
            return base.OnOptionsItemSelected(item);
        }

        #region Lifecycle Methods
        protected override void OnResume()
        {
            base.OnResume();

            if (this._Global != null)
            {
                // since the context is actually changed, we need to update the context on the global object
                _Global.SetActivityContext(this);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
        }
        #endregion

        #region Screen Transitions
        void ChangeTo_StartPage()
        {
            // Commands are wired only on first creation, since the same instance is reused on
            // later visits.
            if (_StartPageFragment == null)
            {
                _StartPageFragment = new StartPageFragment();
                _StartPageFragment.HearingCheckCommand = new DelegateCommand (param => {
                    ChangeTo_NoiseLevel();
                });
                _StartPageFragment.NoiseCheckCommand = new DelegateCommand (param => {
                    NavigateTo_NoiseCheck ();
                });
                _StartPageFragment.InfoCommand = new DelegateCommand (param => {
                    ChangeTo_AppInfo();
                });
                _StartPageFragment.DonateCommand = new DelegateCommand (param => {
                    ChangeTo_DonatePage();
                });
            }
            var transaction = this.FragmentManager.BeginTransaction();
          
            transaction.Replace(Resource.Id.MainLayout, _StartPageFragment, STARTPAGE_TAG);
            transaction.AddToBackStack(STARTPAGE_TAG);
            transaction.Commit();

            CurrentFragment = _StartPageFragment;

            this.InvalidateOptionsMenu();
        }

        void RefreshActionBar()
        {
            // Home and up are shown on every screen except the start page.
            this.ActionBar.SetDisplayHomeAsUpEnabled (CurrentFragment != _StartPageFragment);
            this.ActionBar.SetDisplayShowHomeEnabled (CurrentFragment != _StartPageFragment);
        }
      
        void NavigateTo_NoiseCheck()
        {
            Intent i = new Intent(this, typeof(ListenCarefullyMono.AndroidApp.Activities.NoiseCheckActivity));
            StartActivity(i);
        }

        void ChangeTo_NoiseLevel()
        {
            // The earlier noise-level fragment is disposed and replaced, so each instance carries
            // exactly one ContinuePressed handler.
            if (_NoiseLevelFragment != null)
            {
                _NoiseLevelFragment.Dispose();
                _NoiseLevelFragment = null;
            }

            _NoiseLevelFragment = new HearingCheckNoiseLevelFragment();

            _NoiseLevelFragment.ContinuePressed += (o, e) => {
                ChangeTo_DeviceSetup();
            };

            var transaction = this.FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.MainLayout, _NoiseLevelFragment, NOISELEVEL_TAG);
            transaction.AddToBackStack(NOISELEVEL_TAG);
            transaction.Commit();
            CurrentFragment = _NoiseLevelFragment;
            this.InvalidateOptionsMenu();
            RefreshActionBar ();
        }

        void ChangeTo_DeviceSetup()
        {
            if (_DeviceSetupFragment == null) {
                _DeviceSetupFragment = new DeviceSetupFragment();
                // The device choice carried in the StartTest arguments becomes the headphones flag
                // for the test.
                _DeviceSetupFragment.StartTest += (o, args) => {
                    ChangeTo_Test (args.EarbudsSelected);
                };
            }

            var transaction = this.FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.MainLayout, _DeviceSetupFragment, DEVICE_TAG);
            transaction.AddToBackStack(DEVICE_TAG);
            transaction.Commit();
            CurrentFragment = _DeviceSetupFragment;
            RefreshActionBar ();
        }

        void ChangeTo_Test (bool earbuds)
        {
            var intent = new Intent (this, typeof(TestActivity));
            intent.PutExtra (Utils.HeadphonesKey, earbuds);
            StartActivity (intent);
            // Finishing here means backing out of TestActivity does not return to these screens.
            this.Finish ();
        }

        void ChangeTo_AppInfo()
        {
            _AppInfoFragment = new AppInformationFragment ();
            var transaction = this.FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.MainLayout, _AppInfoFragment, APP_INFO_TAG);
            transaction.AddToBackStack(APP_INFO_TAG);
            transaction.Commit();
            CurrentFragment = _AppInfoFragment;
            RefreshActionBar ();
        }

        void ChangeTo_DonatePage()
        {
            _DonatePageFragment = new DonatePageFragment ();
            var transaction = this.FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.MainLayout, _DonatePageFragment, DONATE_PAGE_TAG);
            transaction.AddToBackStack(APP_INFO_TAG);
            transaction.Commit();
            CurrentFragment = _DonatePageFragment;
            RefreshActionBar ();
        }
        #endregion

        #region ActionBar
        public void SetActionbarTitle(string title) {
            this.ActionBar.Title = title;
        }
        #endregion

        #region IViewPdf implementation

        /// <summary>
        /// SavePdfToInternalStorage reports a full path, while OpenPdf needs a bare name, so only
        /// the file name is kept; a path ending in files/guide.pdf becomes guide.pdf.
        /// </summary>
        public void View(string assetName) {
            _Global.AppLayer.SavePdfToInternalStorage(assetName, new Action<string>(savedFilepath => {
                _Global.AppLayer.OpenPdf(System.IO.Path.GetFileName(savedFilepath));
            }));
        }

        #endregion
    }
}
