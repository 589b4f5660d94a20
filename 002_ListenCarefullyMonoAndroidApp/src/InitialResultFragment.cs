/*
 * Shows the first result page for one hearing test. OnAttach takes the test id from the hosting
 * ITestResultParent. OnCreateView then loads that test from the application database and
 * serializes its results model to JSON. It puts that JSON and a result icon name into the
 * index.html asset before loading the page into a JavaScript-enabled WebView. The email menu item
 * asks the parent to prepare and then send the results for the same id.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using System.Text.RegularExpressions;
using SoundCheckMono.Common;
using System.IO;
using Android.Webkit;
using Android.Widget;

namespace ListenCarefullyMono.AndroidApp
{
    public class InitialResultFragment : Fragment
    {

        View _Rootview;
        WebView _webview;
        int _testId;
        ITestResultParent _parent;

        public InitialResultFragment()
        {
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            SetHasOptionsMenu(true);
            base.OnCreate(savedInstanceState);

        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (container == null)
            {
                return null;
            }
            _Rootview = inflater.Inflate(Resource.Layout.InitialResultFragment, container, false);

            Init();
            return _Rootview;
        }
        /// <summary>
        /// Relies on _testId and _parent set in OnAttach, which the framework calls before
        /// OnCreateView.
        /// </summary>
        private void Init()
        {


            // data is serialized into the index.html asset
            var test = Utils.GetGlobalApplication(Activity).Database.QueryTest(_testId);

            var data = Utils.BuildTestResultsModel(Activity, test);

            var jsonData = data.ToJson();

            _webview = _Rootview.FindViewById<WebView>(Resource.Id.insertpage);


            // Load the whole text file
            string assetContent = "index.html";
            // The page is read whole, then every "jsondatahere" marker in it is replaced by the
            // JSON text.
            string result = null;
            using (Stream stream = Activity.Assets.Open(assetContent))
            {
                using (var streamReader = new StreamReader(stream))
                {
                    result = streamReader.ReadToEnd();
                }
            }

            // Insert the data; if the result shows normal hearing, set the result icon as check mark
            // Else, set it to exclamation icon.
            var outputString = result.Replace("jsondatahere", jsonData);

            // Every "RESULT_ICON" marker becomes "checkMarkTest" when the articulation result
            // reports normal hearing, and "exclamation" otherwise.
            if (data.ArticulationResult.HasNormalHearing)
            {

                outputString = Regex.Replace(outputString, "RESULT_ICON", "checkMarkTest");

            }
            else
            {

                outputString = Regex.Replace(outputString, "RESULT_ICON", "exclamation");

            }
                

            
            // JavaScript is turned on for the loaded page, and overview mode with a wide viewport
            // zooms the page out to fit its content width.
            _webview.Settings.JavaScriptEnabled = true;
            _webview.SetVerticalScrollbarOverlay(true);
            _webview.SetHorizontalScrollbarOverlay(false);
            _webview.DrawingCacheEnabled = true;
            _webview.Settings.LoadWithOverviewMode = true;
            _webview.Settings.UseWideViewPort = true;

			Activity.RunOnUiThread (() => {
				// The asset base URL lets relative references in the page resolve to files in the
				// app's assets folder.
				_webview.LoadDataWithBaseURL ("file:///android_asset/", outputString, "text/html", "utf-8", null);
			});

            // Set the testresultsmodel of InitialResultFragment to the parameter needed to email  
            _parent.InitEmailResults(_testId);


        }

        public override void OnAttach(Activity activity)
        {
            base.OnAttach(activity);
            // Throws InvalidCastException if the hosting activity does not implement
            // ITestResultParent.
            _parent = (ITestResultParent)activity;
            _testId = _parent.GetCurrentTestId();

        }


        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.email, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.EmailTest:
                    //ensure model in testresultsactivity is set
                    _parent.InitEmailResults(_testId);

                    //send the model out in an email
                    _parent.EmailTest(_testId);

                    return true;
                // Home is consumed with no action here.
                case Android.Resource.Id.Home:
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }

        }
    }
}
