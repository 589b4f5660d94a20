/*
 * Runs the noise-level check screen. It builds a HearingCheckNoiseLevelScreenLogic from the app's
 * volume meter recorder and this fragment, which implements the screen and meter view interfaces;
 * their Display methods update a NoiseLevelVisualizationView. The logic is resumed and paused
 * along with the fragment, and OnDestroy disposes both the logic and the visualization, once only.
 * A Continue button raises ContinuePressed, and an options menu item opens the results activity.
 */
using System;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using SoundCheckMono.Common;

using ListenCarefullyMono.AndroidApp.Views;

namespace ListenCarefullyMono.AndroidApp
{
    public class HearingCheckNoiseLevelFragment : Fragment, IFragment, IHearingCheckNoiseLevelScreen, INoiseLevelMeterView
    {
        View _Rootview;
        NoiseLevelVisualizationView _visualizationView = null;
        /// <summary>
        /// Public delegate field; Continue does nothing unless a handler is assigned.
        /// </summary>
        public EventHandler ContinuePressed;
        HearingCheckNoiseLevelScreenLogic _viewLogic;
		
        public HearingCheckNoiseLevelFragment():base()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Without this, OnCreateOptionsMenu and OnOptionsItemSelected are not called for this
            // fragment.
            SetHasOptionsMenu(true); 
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (container == null)
            {
                return null;
            }

            _Rootview = inflater.Inflate(ListenCarefullyMono.AndroidApp.Resource.Layout.HearingCheckNoiseLevelFragment, container, false);
            InitView();
            return _Rootview;
        }

        private void InitView()
        {
			var continueButton = _Rootview.FindViewById<Button>(Resource.Id.continue_button);
            continueButton.Click += HandleContinueButtonClicked;
            
            var containingLayout = _Rootview.FindViewById<LinearLayout>(Resource.Id.containing_layout);
             
            containingLayout.Visibility = ViewStates.Gone;

            InitNoiseLevel();
        }

        private void InitNoiseLevel()
        {
            // The recorder is taken from the global application object rather than created here.
            _viewLogic = new HearingCheckNoiseLevelScreenLogic(this, 
                Utils.GetGlobalApplication(Activity).VolumeMeterRecorderInstance);
            _visualizationView = _Rootview.FindViewById<NoiseLevelVisualizationView>(Resource.Id.noiseLevelVisualizationView);
            _visualizationView.ShowOk();
            _visualizationView.SetActivity(Activity);
        }

        private void HandleContinueButtonClicked(object sender, EventArgs e)
        {
            if (ContinuePressed != null)
            {
                // The menu is invalidated only after a handler has run, so the activity rebuilds
                // its options menu once the handler is done.
                ContinuePressed(this, null);

                // Refresh the options menu of the parent activity
                Activity.InvalidateOptionsMenu();
            }
        }

        public override void OnResume()
        {
            // Ensure that action bar is visible on this screen 
            base.OnResume();
            if (!this.Activity.ActionBar.IsShowing)
            {
                this.Activity.ActionBar.Show();
            }

            // Paired with Pause in OnPause, so the logic is active while the fragment is resumed.
            _viewLogic.Resume();
        }


        public override void OnPause()
        {
            base.OnPause();
            _viewLogic.Pause();
        }


        #region NoiseLevelMeterView methods

        public void DisplayCurrentLevel(int currentLevel)
        {
            // The view reference is null after DisposeNoiseLevel, so late level reports are
            // ignored instead of touching a disposed view.
            if (_visualizationView != null)
            {
                // The level is shown as its decimal string, e.g. 72 becomes "72".
                _visualizationView.SetNoiseLevel(currentLevel.ToString());
            }
        }
        public void DisplayNoiseLevelCategory(NoiseLevelCategory category)
        {
            if (_visualizationView != null)
            {
                _visualizationView.SetNoiseLevelCategory(category);
            }
        }
        public void DisplayNoiseLevelIsTooLoud(bool isTooLoud)
        {
            if (_visualizationView != null)
            {
                if (isTooLoud)
                {
                    _visualizationView.ShowTooLoud();
                }
                else
                {
                    _visualizationView.ShowOk();
                }
            }
        }

        #endregion

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.viewresult, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.viewResult:
                    // Starts TestResultsActivity and reports the item as handled; any other item
                    // goes to the base class.
                    Activity.StartActivity(typeof(TestResultsActivity));
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        #region IFragment implementation

        public string GetActionbarTitle()
        {
            return Utils.GetStringResource(Activity, Resource.String.noiseCheckTitle);
        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            var bar = (IActionBar)activity;
            bar.SetActionbarTitle(GetActionbarTitle());
        }
        #endregion

        public override void OnDestroy ()
        {
            base.OnDestroy ();
            // Calls Dispose so the visualization and the logic are released as soon as the
            // fragment is destroyed.
            this.Dispose ();
        }

        private bool _isDisposed = false;

        protected override void Dispose (bool disposing)
        {
            // Once the flag is set, any further Dispose call returns here without doing anything.
            if (_isDisposed)
            {
                return;
            }

            // Managed cleanup runs only when disposing is true; otherwise the instance is just
            // marked disposed.
            if (disposing)
            {
                DisposeNoiseLevel();
            }

            _isDisposed = true;
        }

        private void DisposeNoiseLevel()
        {
            if (_visualizationView != null)
            {
                _visualizationView.Dispose ();
                _visualizationView = null;
            }

            if(_viewLogic != null)
            {
                // The logic is paused before it is disposed, then the reference is cleared so a
                // second cleanup skips it.
                _viewLogic.Pause ();
                _viewLogic.Dispose ();
                _viewLogic = null;
            }
        }

    }
}
