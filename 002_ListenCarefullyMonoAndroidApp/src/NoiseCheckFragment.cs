/*
 * Shows the live room level and adds each level to a daily noise dose. OnResume hooks the
 * application's shared recorder, and OnPause unhooks and stops it. Each level is moved to the UI
 * thread and shown with its category. It is then turned into the share of the dose used since the
 * previous level. That share is added to the total that the host activity keeps through
 * INoiseExposure, so the total outlasts this fragment. The meter's filled width follows the total
 * up to full.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using ListenCarefullyMono.AndroidApp.Views;
using SoundCheckMono.Common;

namespace ListenCarefullyMono.AndroidApp
{
    /// <summary>
    /// The noise check page: the live level and its category, and the noise exposure of the day
    /// on a meter, with an alert scheduled once the exposure passes its limit.
    /// </summary>
    public class NoiseCheckFragment : Fragment, IFragment
    {
        /// <summary>
        /// Exposure is the share of the daily noise dose: 8 hours at 85 dB, halved for every 3 dB
        /// more. The alert is scheduled when the whole dose is reached.
        /// </summary>
        const float DoseLevel = 85f;
        /// <summary>
        /// The allowed time at DoseLevel: 8 × 3600 = 28800 seconds.
        /// </summary>
        const double DoseSeconds = 8 * 3600;
        const float DoseExchangeRate = 3f;
        /// <summary>
        /// A total of 1 is one whole dose; ShowExposure caps the meter at this point.
        /// </summary>
        const float ExposureAlertLimit = 1f;

        View _Rootview;
        NoiseLevelVisualizationView _visualizationView;
        MeterForeground _meter;
        int _meterFullWidth;
        INoiseExposure _exposure;
        VolumeMeterRecorder _recorder;
        /// <summary>
        /// The time of the previous level; each level is credited with the whole interval since
        /// then.
        /// </summary>
        DateTime _lastLevelTime;

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            // The host activity must implement INoiseExposure and IActionBar, or these casts
            // throw.
            _exposure = (INoiseExposure)activity;
            ((IActionBar)activity).SetActionbarTitle(GetActionbarTitle());
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // With no container nothing is built, so _meter stays unset and the fragment shows no
            // view.
            if (container == null)
            {
                return null;
            }
            _Rootview = inflater.Inflate(Resource.Layout.Fragment_NoiseCheck, container, false);

            _visualizationView = _Rootview.FindViewById<NoiseLevelVisualizationView>(Resource.Id.noiseLevelVisualizationView);
            _visualizationView.SetTitle(GetActionbarTitle());
            _visualizationView.ShowHeader();
            _visualizationView.ShowCurrentLevel();
            _visualizationView.SetActivity(Activity);

            var meterImage = BitmapFactory.DecodeResource(Resources, Resource.Drawable.meterforeground);
            // The meter width for a full dose is the image's width in pixels.
            _meterFullWidth = meterImage.Width;
            _meter = new MeterForeground(Activity, meterImage, meterImage.Height, meterImage.Width);
            _Rootview.FindViewById<LinearLayout>(Resource.Id.linearLayoutNoiseView).AddView(_meter);
            ShowExposure();

            _Rootview.FindViewById<ImageButton>(Resource.Id.infoButton).Click += (sender, e) => {
                var transaction = FragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.NoiseCheckFragment, new NoiseCheckInformationFragment());
                transaction.AddToBackStack(null);
                transaction.Commit();
            };
            return _Rootview;
        }

        public override void OnResume()
        {
            base.OnResume();
            _recorder = Utils.GetGlobalApplication(Activity).VolumeMeterRecorderInstance;
            // Reset here so the first level after a pause is not credited with the time spent
            // paused.
            _lastLevelTime = DateTime.UtcNow;
            _recorder.LevelMeasured += HandleLevelMeasured;
            _recorder.Start();
        }

        public override void OnPause()
        {
            base.OnPause();
            _recorder.LevelMeasured -= HandleLevelMeasured;
            _recorder.Stop();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            if (_visualizationView != null)
            {
                _visualizationView.Dispose();
                _visualizationView = null;
            }
        }

        void HandleLevelMeasured(float level)
        {
            var activity = Activity;
            if (activity != null)
            {
                // Levels come on the recorder's thread. Activity is null once the fragment is
                // detached, and then the level is dropped.
                activity.RunOnUiThread(() => ShowLevel(level));
            }
        }

        void ShowLevel(float level)
        {
            // Cleared in OnDestroyView, so a level that was queued before the view went is
            // ignored.
            if (_visualizationView == null)
            {
                return;
            }
            _visualizationView.SetNoiseLevel(((int)level).ToString());
            _visualizationView.SetNoiseLevelCategory(NoiseLevels.CategoryFor(level));

            var now = DateTime.UtcNow;
            // The allowed time halves for every 3 dB above 85. At 85 dB it is 28800 s, at 88 dB it
            // is 14400 s, and at 82 dB it is 57600 s. For example, 0.5 s at 91 dB adds 0.5 / 7200
            // ≈ 0.00007 of the dose.
            var allowedSeconds = DoseSeconds / Math.Pow(2, (level - DoseLevel) / DoseExchangeRate);
            _exposure.NoiseExposureAmount += (float)((now - _lastLevelTime).TotalSeconds / allowedSeconds);
            _lastLevelTime = now;
            ShowExposure();

            // Once NotificationScheduled is set, later levels over the limit schedule no more
            // alerts.
            if (_exposure.NoiseExposureAmount >= ExposureAlertLimit && !_exposure.NotificationScheduled)
            {
                _exposure.ScheduleNoiseExposureAlert();
                _exposure.NotificationScheduled = true;
            }
        }

        void ShowExposure()
        {
            // For example, a total of 0.25 fills a quarter of the image width; any total of 1 or
            // more fills it all.
            _meter.MeterWidth = (int)(_meterFullWidth * Math.Min(1f, _exposure.NoiseExposureAmount));
            _meter.Invalidate();
        }

        public string GetActionbarTitle()
        {
            return Utils.GetStringResource(Activity, Resource.String.noiseCheckTitle);
        }
    }
}
