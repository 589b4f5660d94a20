/*
 * Shows the start page, whose four buttons each run one of four ICommand properties assigned from
 * outside, with null as the parameter. A button whose command is unset does nothing. OnResume
 * hides the action bar, and OnCreateView turns off the bar's show/hide animation through
 * reflection.
 */
using System;
using Android.OS;
using Android.App;
using Android.Views;
using Android.Util;
using Android.Widget;
using System.Windows.Input;

namespace ListenCarefullyMono.AndroidApp
{
    public class StartPageFragment : Fragment, ViewTreeObserver.IOnGlobalLayoutListener, IFragment
    {

        public StartPageFragment()
            : base()
        {

        }

        public ICommand HearingCheckCommand { get; set; }
        public ICommand NoiseCheckCommand { get; set; }
        public ICommand InfoCommand { get; set; }
        public ICommand DonateCommand { get; set; }


        View _Rootview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (container == null)
            {
                return null;
            }

            _Rootview = inflater.Inflate(Resource.Layout.ListenCarefullyStartPage, container, false);
            var _Button = _Rootview.FindViewById<Button>(Resource.Id.start_hearing_test);
            _Button.Click += HandleStartHearingTestButtonClicked;

            var _NoiseButton = _Rootview.FindViewById<Button>(Resource.Id.start_noise_check);
            _NoiseButton.Click += HandleStartNoiseCheckButtonClicked;

            var _InfoButton = _Rootview.FindViewById<ImageButton>(Resource.Id.info_button);
            _InfoButton.Click += HandleInfoButtonClicked;

            var _DonateButton = _Rootview.FindViewById<ImageButton>(Resource.Id.donate_button);
            _DonateButton.Click += HandleDonateButtonClicked;

            //Disable the show/hide animation of the ActionBar.
            try
            {

                var actionBar = Activity.ActionBar;
                // Java reflection looks up setShowHideAnimationEnabled(boolean) on the runtime
                // ActionBar class; GetDeclaredMethod finds only methods declared on that class
                // itself, not inherited ones. Any failure in the lookup or the call is swallowed,
                // and the page still loads.
                actionBar.Class.GetDeclaredMethod("setShowHideAnimationEnabled", Java.Lang.Boolean.Type).Invoke(actionBar, false);
            }
            catch (System.Exception e)
            {

            }

            return _Rootview;
        }

        void HandleInfoButtonClicked(object sender, EventArgs e)
        {
            if (InfoCommand != null)
            {
                InfoCommand.Execute(null);
            }
        }

        void HandleDonateButtonClicked(object sender, EventArgs e)
        {
            if (DonateCommand != null)
            {
                DonateCommand.Execute(null);
            }
        }

        void HandleStartHearingTestButtonClicked(object sender, EventArgs e)
        {
            // Launch hearing test
            if (HearingCheckCommand != null)
            {
                HearingCheckCommand.Execute(null);
            };

        }

        void HandleStartNoiseCheckButtonClicked(object sender, EventArgs e)
        {
            if (NoiseCheckCommand != null)
            {
                NoiseCheckCommand.Execute(null);
            }

        }

        public void OnGlobalLayout()
        {
            // Unregisters itself on the first layout pass, so the callback runs at most once per
            // registration.
            _Rootview.ViewTreeObserver.RemoveGlobalOnLayoutListener(this);
        }

        public override void OnResume()
        {
            // Hide the android action bar on Main screen (because good UX)           
            base.OnResume();
            // Hidden on every resume; the other screens' OnResume methods show the bar again if it
            // is still hidden.
            this.Activity.ActionBar.Hide();

        }

        public override void OnPause()
        {
            base.OnPause();

        }




        #region IFragment implementation

        /// <summary>
        /// No OnAttach here pushes this title, unlike the other screens; this class never calls it
        /// itself.
        /// </summary>
        public string GetActionbarTitle()
        {
            return Utils.GetStringResource(Activity, Resource.String.homeScreenIntro);
        }

        #endregion
    }
}
