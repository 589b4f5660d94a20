/*
 * Shows the app information screen. OnCreateView reads an HTML page from the assets, puts the
 * installed package's version name in place of every "_VERSION_" marker and loads the result into
 * a WebView. A brochure button hands a PDF asset to the hosting activity. OnAttach pushes the
 * screen title, and OnResume makes sure the action bar is visible. The hosting activity must
 * implement IActionBar and IViewPdf, because both are reached by direct casts that throw if it
 * does not.
 */
using System;
using System.IO;
using System.Text;
    using System.Text.RegularExpressions;
using System.Linq;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;


namespace ListenCarefullyMono.AndroidApp
{
	public class AppInformationFragment : Fragment, IFragment
    {
		View _Rootview;
        private WebView _Webview;

		public AppInformationFragment ()
        {
		}
	
    // Create view for the fragment

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			_Rootview = inflater.Inflate(Resource.Layout.AppInformationFragment, container, false);
			_Webview = _Rootview.FindViewById<WebView>(Resource.Id.appInformation);
			// The activity is cast when the button is clicked, not when the view is created, so an
			// activity without IViewPdf fails only when the button is pressed.
			_Rootview.FindViewById<Button>(Resource.Id.brochure_button).Click += (sender, e) => ((IViewPdf)Activity).View(Utils.HearingJourneyFile);

			// Load text from file in Assets
			string assetContent = "appinfo/en-app-info.html"; 
			string result = null;
			using (Stream stream = Activity.Assets.Open(assetContent))
			{
				using (var streamReader = new StreamReader (stream))
				{
					result = streamReader.ReadToEnd ();	

				}
			}

            // Get version string from app.
            var packageManager = Activity.ApplicationContext.PackageManager;
            // Flags 0 asks for the basic package info only, which is enough to read VersionName.
            var info = packageManager.GetPackageInfo(Activity.ApplicationContext.PackageName, 0);            
            var appVersion = info.VersionName;

            // Insert into html file.
            var outputString = Regex.Replace(result, "_VERSION_", appVersion);

            // Load html file on webview 
			_Webview.LoadDataWithBaseURL("file:///appinfo/", outputString, "text/html", "utf-8", null);
			return _Rootview;
		}


		public bool IsCountrySupported(string country)
		{
			// Returns true only for "zh", compared case-insensitively, so "ZH" also matches; a
			// null country throws NullReferenceException.
			return (country.ToLowerInvariant() == "zh");
		}
				

		#region IFragment implementation

		public string GetActionbarTitle ()
		{
            return Activity.Resources.GetString(Resource.String.applicationinformationscreentitle);
		}
        public override void OnAttach(Activity activity)
        {
			base.OnAttach (activity);			
			// base.OnAttach runs first because GetActionbarTitle reads resources through Activity.
			var bar = (IActionBar)activity;
			bar.SetActionbarTitle(GetActionbarTitle());
        }
		#endregion


        public override void OnResume()
        {
            // Show the action bar again on this screen.                    
            base.OnResume();
            if (!this.Activity.ActionBar.IsShowing)
            {
                this.Activity.ActionBar.Show();
            }

        }
    }
}
