/*
 * Shows the donation screen. Each of three buttons opens a fixed web address through a view intent
 * and logs a named analytics event. OnAttach pushes the screen title to the hosting IActionBar
 * activity, and OnResume shows the action bar again, since the start page hides it.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;

namespace ListenCarefullyMono.AndroidApp
{
    public class DonatePageFragment : Fragment, IFragment
    {
		
		View _Rootview;
		
        public DonatePageFragment ()
        {
        }
		
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			if(container == null)
            {
            	return null;
			}
			
			_Rootview = inflater.Inflate(Resource.Layout.DonatePageFragment,container, false);
			_Rootview.FindViewById<Button>(Resource.Id.donate_button).Click += GoToDonationSite;
			_Rootview.FindViewById< Button>(Resource.Id.goto_foundation_button).Click += GoToSHFSite;
			_Rootview.FindViewById< Button>(Resource.Id.goto_listen_carefully_button).Click += GoToListenCarefullySite;			
			return _Rootview;
		}

        void GoToDonationSite (object sender, EventArgs e)
        {
            this.OpenUrlInChrome("https://give.charity.example/");
            // The event is logged after the launch attempt, even when no app could open the link.
            Flurry.Instance.LogEvent("Donate_Pressed");
		}
		
		void GoToSHFSite (object sender, EventArgs e)
        {
			this.OpenUrlInChrome("http://www.charity.example/");
            Flurry.Instance.LogEvent("Foundation_Pressed");
        }
		
		void GoToListenCarefullySite (object sender, EventArgs e)
        {
			this.OpenUrlInChrome("http://www.campaign.example/");
			Flurry.Instance.LogEvent("ListenCarefully_Pressed");
        }		
		
		/// <summary>
		/// The system picks whichever app handles ACTION_VIEW for the parsed URI; no particular
		/// browser is requested. If no app can handle it, ActivityNotFoundException is caught and
		/// the press has no visible effect.
		/// </summary>
		private void OpenUrlInChrome(string url){
			try
			{
				var intent = new Intent(Intent.ActionView);
				intent.SetData(Android.Net.Uri.Parse(url));
				Activity.StartActivity(intent);
			} 
			catch (ActivityNotFoundException e){}	
		}
		
		public string GetActionbarTitle ()
		{
            return Utils.GetStringResource(Activity, Resource.String.donateScreenTitle);			
		}
        public override void OnAttach(Activity activity)
        {
			base.OnAttach (activity);
			var bar = (IActionBar)activity;
			bar.SetActionbarTitle(GetActionbarTitle());
        }
        public override void OnResume()
        {

            // Ensure that action bar is visible on this screen           
            base.OnResume();
            if (!this.Activity.ActionBar.IsShowing)
            {
                this.Activity.ActionBar.Show();
            }

        }
    }
}
