/*
 * Shared static helpers: intent-extra key names that sending and receiving activities must agree
 * on, ImageView and View extensions for freeing bitmaps and toggling visibility, resource and
 * asset readers, a network check and a memory logger. BuildTestResultsModel gathers localized
 * labels and the hearing figures TestResultsController computes for one test into a
 * TestResultsModel.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.IO;
using Android.Net;
using Android.Text;
using Android.Views;
using AndroidTest;
using SoundCheckMono.Common;

namespace ListenCarefullyMono.AndroidApp
{
    public static class Utils
    {
        /// <summary>
        /// Each key is written with PutExtra in one activity and read under the same string in
        /// another, so both sides depend on these values.
        /// </summary>
        public const string UrlKey = "urlkey";
        public const string IsAssetKey = "assetkey";
        public const string ShowActionItemsKey = "showactionitemskey";
        public const string HeadphonesKey = "headphoneskey";
        public const string ResultsGraphKey = "resultskey";
        public const string AnimateKey = "animatekey";
        public const string ResultsIdKey = "resultidkey";
        public const string HearingJourneyFile = "Journey_To_Better_Hearing_Brochure.pdf";
        public const string ClearBackstackKey = "clearbackstackkey";
        public const string ResultsTabKey = "gotoresultstab";
        public const int LearnTabKey = 2;

        public static GlobalApplication GetGlobalApplication(Context context)
        {
            // A null context gives null; a context whose application is not GlobalApplication
            // makes the cast throw InvalidCastException.
            if (context == null) { return null; }
            return (GlobalApplication)context.ApplicationContext;
        }

        /// <summary>
        /// Recycles the bitmap of the drawable resource
        /// </summary>
        /// <param name="imageView"></param>
        public static void RecycleBitmap(this ImageView imageView)
        {
            if (imageView == null) { return; }
            var bitmapDrawable = imageView.Drawable;
            if (bitmapDrawable != null)
            {
                // Only BitmapDrawable bitmaps are recycled, other drawables are left alone; a
                // recycled bitmap cannot be drawn, so the view needs a new drawable before it next
                // renders.
                if (bitmapDrawable is BitmapDrawable)
                {
                    ((BitmapDrawable)bitmapDrawable).Bitmap.Recycle();
                }
            }
        }

        public static void RecyleAnimationDrawable(this ImageView image)
        {
            // The cast throws if the view holds no AnimationDrawable; stopping first halts frame
            // changes before frames are freed.
            var animationdrawable = (AnimationDrawable)image.Drawable;
            animationdrawable.Stop();
            for (int i = 0; i < animationdrawable.NumberOfFrames; i++)
            {
                var drawable = animationdrawable.GetFrame(i);
                if (drawable is BitmapDrawable)
                {
                    var bitmap = ((BitmapDrawable)drawable).Bitmap;
                    // Frames that share a bitmap or were already freed are skipped by the
                    // IsRecycled check.
                    if ((bitmap != null) && (!bitmap.IsRecycled))
                    {
                        bitmap.Recycle();
                    }
                }
                // Clearing each frame's callback, then the animation's, drops references from the
                // drawables back to the view.
                drawable.SetCallback(null);
            }

            animationdrawable.SetCallback(null);
            // The drawable's and view's managed peers are disposed last, so the ImageView must not
            // be used after this call.
            image.Drawable.Dispose();
            image.Dispose();
        }

        public static void RecycleBitmapBackground(this ImageView imageView)
        {
            if (imageView == null) { return; }
            var bitmapDrawable = imageView.Background;
            if (bitmapDrawable != null)
            {
                if (bitmapDrawable is BitmapDrawable)
                {
                    ((BitmapDrawable)bitmapDrawable).Bitmap.Recycle();
                }
            }
            // A managed collection is requested every time, even when nothing was recycled.
            GC.Collect();
        }

        public static void Hide(this View view)
        {
            // Gone also removes the view from layout so it takes no space, unlike Invisible.
            view.Visibility = ViewStates.Gone;
        }

        public static void Show(this View view)
        {
            view.Visibility = ViewStates.Visible;
        }

        public static string ReadAsset(this Activity activity, string filename)
        {
            // Reads the whole asset as text; StreamReader assumes UTF-8 unless the stream starts
            // with a byte order mark.
            using (var stream = activity.Assets.Open(filename))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Passing the text through Html.FromHtml and ToString drops markup tags and turns entities
        /// such as &amp;amp; into plain characters.
        /// </summary>
        public static string GetStringResource(Context context, int resourceid)
        {
            // Android as of version 2.3 does not parse out the html tags
            // use Html.FromHtml if this mandatory
            return (Html.FromHtml (context.Resources.GetString(resourceid))).ToString ();
        }

        /// <summary>
        /// Determines whether the device has at least Wifi or 3g/EDGE available
        /// </summary>
        /// <returns></returns>
        public static bool IsNetworkAvailable()
        {
            // Uses the application context, so no argument is needed; false when there is no
            // active network or it is not connected.
            var cm = (ConnectivityManager)Android.App.Application.Context.GetSystemService(Android.App.Application.ConnectivityService);
            return ((cm.ActiveNetworkInfo != null) && cm.ActiveNetworkInfo.IsConnected);
        }

        public static bool ContainsChild (this LinearLayout layout, View child)
        {
            if ((layout == null) || (child == null))
                return false;
            
            // Compares direct children by reference only, so deeper descendants are not found; a
            // null layout or child gives false.
            for (int i = 0; i < layout.ChildCount; i++)
                if (layout.GetChildAt (i) == child)
                    return true;

            return false;
        }

        /// <summary>
        /// Creates a new TestResultsObject for the given Test
        /// Normally you would simple use the timestamp from the recording, but we don't have one since the
        /// tests are performed on the local device.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <returns>The test results model.</returns>
        public static TestResultsModel BuildTestResultsModel(Context context, HearingTestLogic_MonoTouch.Test test)
        {
            // The database is handed to the static controller before any query about the test.
            HearingTestLogic_MonoTouch.TestResultsController.setDataBase(GetGlobalApplication(context).Database);

            var obj = new TestResultsModel();
            obj.SetCommonDetails(GetStringResource(context, Resource.String.NoRecommendedLabel),
                                 GetStringResource(context, Resource.String.FollowupActionLabel),
                                 GetStringResource(context, Resource.String.AnalysisLabel),
                                 GetStringResource(context, Resource.String.NoRecommendedLabel));

            // The loss verdict chooses which texts fill the articulation section, and its negation
            // is passed as the flag.
            bool hasHearingLoss = HearingTestLogic_MonoTouch.TestResultsController.hasHearingLossForTest(test);
            obj.SetArticulationDetails(hasHearingLoss ? GetStringResource(context, Resource.String.TestResults_SpeakingOutcome) 
                : GetStringResource(context, Resource.String.NoRecommendedLabel),
                                       hasHearingLoss ? GetStringResource(context, Resource.String.TestResults_Alert)
                : GetStringResource(context, Resource.String.NoteLabel),
                                       !hasHearingLoss,
                                       HearingTestLogic_MonoTouch.TestResultsController.averageHearingLevelForSide(HearingTestLogic_MonoTouch.Side.Left,test),
                                       HearingTestLogic_MonoTouch.TestResultsController.averageHearingLevelForSide(HearingTestLogic_MonoTouch.Side.Right,test),
                                       GetStringResource(context, Resource.String.SecondSpeakingLevelDescription) + "\n" + GetStringResource(context, Resource.String.SecondSpeakingGrade));
            
            // Frequency table: average hearing level per band (low, medium, high), left ear then
            // right ear within each band.
            obj.SetFrequencyDetails(GetStringResource(context, Resource.String.Frequencies_TableTitle),
                                    GetStringResource(context, Resource.String.ClassificationsLabel),
                GetStringResource(context, Resource.String.LowPitchRow), 
                GetStringResource(context, Resource.String.MidPitchRow),
                GetStringResource(context, Resource.String.HighPitchRow),
                HearingTestLogic_MonoTouch.TestResultsController.averageHearingLevelForBand(HearingTestLogic_MonoTouch.FrequencyBand.Low,HearingTestLogic_MonoTouch.Side.Left,test),
                                    HearingTestLogic_MonoTouch.TestResultsController.averageHearingLevelForBand(HearingTestLogic_MonoTouch.FrequencyBand.Low,HearingTestLogic_MonoTouch.Side.Right,test),
                                    HearingTestLogic_MonoTouch.TestResultsController.averageHearingLevelForBand(HearingTestLogic_MonoTouch.FrequencyBand.Medium,HearingTestLogic_MonoTouch.Side.Left,test),
                                    HearingTestLogic_MonoTouch.TestResultsController.averageHearingLevelForBand(HearingTestLogic_MonoTouch.FrequencyBand.Medium,HearingTestLogic_MonoTouch.Side.Right,test),
                                    HearingTestLogic_MonoTouch.TestResultsController.averageHearingLevelForBand(HearingTestLogic_MonoTouch.FrequencyBand.High,HearingTestLogic_MonoTouch.Side.Left,test),
                                    HearingTestLogic_MonoTouch.TestResultsController.averageHearingLevelForBand(HearingTestLogic_MonoTouch.FrequencyBand.High,HearingTestLogic_MonoTouch.Side.Right,test),
                                    GetStringResource(context, Resource.String.FrequenciesFooter));

            // x holds the left-ear audiogram and y the right-ear one, sampled below.
            var x = HearingTestLogic_MonoTouch.TestResultsController.audiogramForSide(HearingTestLogic_MonoTouch.Side.Left,test);
            var y = HearingTestLogic_MonoTouch.TestResultsController.audiogramForSide(HearingTestLogic_MonoTouch.Side.Right,test);

            // Four points per ear: freq starts at 500 and doubles after each index 0 to 3, giving
            // 500, 1000, 2000 and 4000.
            var leftLevels = new double[4];
            var rightLevels = new double[4];
            int freq = 500;
            for (int index = 0; index < 4; index ++)
            {
                leftLevels[index] = x.ValueAtFrequency(freq);
                rightLevels[index] = y.ValueAtFrequency(freq);

                freq*= 2;
            }


            obj.SetAudiogramDetails(GetStringResource(context, Resource.String.FrequencyAudiogram), 
                GetStringResource(context, Resource.String.ClassificationsLabel),
                                    GetStringResource(context, Resource.String.SoundLevelsLabel),
                                    GetStringResource(context, Resource.String.NormalLabel),
                                    GetStringResource(context, Resource.String.YourHearingLevelLabel),
                                    GetStringResource(context, Resource.String.ActualHearingLevelLabel),leftLevels,
                rightLevels,
                                    GetStringResource(context, Resource.String.AudiogramFooter));

            return obj;
        }

        public static void LogMemory(Context context)
        {
            var memInfo = new Android.App.ActivityManager.MemoryInfo();
            var activityManager = (Android.App.ActivityManager)context.GetSystemService(Context.ActivityService);
            activityManager.GetMemoryInfo(memInfo);


            // Integer division by 1048576 (2^20) truncates, so 1572864 bytes logs as 1, while the
            // native heap lines use double division and would show 1.5.
            var availableMegs = memInfo.AvailMem / 1048576L;
            Android.Util.Log.Debug("ANDROIDMEMORY", "Available: " + availableMegs.ToString());

            // Calculate total, allocated, and free available memory in this process
            double allocatedMemory = Android.OS.Debug.NativeHeapAllocatedSize /
            1048576.0;
            double heapSize = Android.OS.Debug.NativeHeapSize / 1048576.0;
            double heapFree = Android.OS.Debug.NativeHeapFreeSize / 1048576.0;
            // The label text doubles as the log tag for this line and the next.
            Android.Util.Log.Debug("Native Heap: allocated: ", allocatedMemory + "MB of " +
            heapSize + "MB (" + heapFree + "MB free)");
            Android.Util.Log.Debug("memory allocated: ", (Java.Lang.Runtime.GetRuntime().TotalMemory() / 1048576L).ToString() + "MB of " + (Java.Lang.Runtime.GetRuntime().MaxMemory() / 1048576L).ToString() + "MB (" + (Java.Lang.Runtime.GetRuntime().FreeMemory() / 1048576L).ToString() + "MB free)");
        }
    }


}
