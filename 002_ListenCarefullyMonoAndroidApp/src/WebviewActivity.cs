/*
 * Shows either a web address or an HTML asset bundled with the app, as chosen by the launching
 * intent. Back, back-navigation and up navigation all return to the main screen. When action items
 * are enabled, the menu offers previous, next and refresh, and previous and next are shown only
 * when the web view can move that way. DefaultClient updates those items after each page finishes
 * loading.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using Android.Views;
using Android.Widget;
 
namespace ListenCarefullyMono.AndroidApp
{
	[Activity (ScreenOrientation = ScreenOrientation.Portrait)]
	public class  WebviewActivity: Activity
	{
		private WebView _Webview;
		private string _Url;
		private IMenuItem _Previous;
		private IMenuItem _Next;
		private IMenuItem _Refresh;
		/// <summary>
		/// Defaults to false when the intent has no extras, and then no menu is inflated.
		/// </summary>
		private bool ShowActionItems;

		public WebviewActivity ()
		{
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.Webview);
			_Webview = FindViewById <WebView>(Resource.Id.web_view);
			ActionBar.SetDisplayHomeAsUpEnabled (true);
			ActionBar.SetDisplayShowTitleEnabled (false);

			if (Intent.Extras != null) {
				_Url = Intent.Extras.GetString("urlkey", "");
				ShowActionItems = Intent.Extras.GetBoolean("showactionitemskey", true);
				// When set, the urlkey value is read as an asset path and its text is loaded as
				// HTML instead of being fetched.
				var from_asset = Intent.Extras.GetBoolean("assetkey", false);

				if(from_asset){
					if(ShowActionItems == false){
						_Webview.SetBackgroundColor(Android.Graphics.Color.Argb(1,0,0,0));
						_Webview.SetBackgroundResource(Resource.Color.background_webview_no_actionbar);
					}
					// A null base URL means relative links in the asset have no base to resolve
					// against.
					_Webview.LoadDataWithBaseURL(null, Utils.ReadAsset(this, _Url),"text/html", "utf-8", null);
				}
				else {
					_Webview.LoadUrl(_Url);
				}
			}

			_Webview.SetLayerType(Android.Views.LayerType.Software, null);
			_Webview.Settings.LoadsImagesAutomatically = true;
			_Webview.Settings.BuiltInZoomControls = true;
			_Webview.Settings.DefaultZoom = WebSettings.ZoomDensity.Far;

			// With no URL callback, the client lets every link load in this web view.
			var client = new DefaultClient(RefreshMenuItems, null);
			_Webview.SetWebViewClient(client);


		}

		public override bool OnPrepareOptionsMenu (IMenu menu)
		{
			RefreshMenuItems ();

			return base.OnPrepareOptionsMenu (menu);
		}

		private void RefreshMenuItems(){
			// Without the action menu, FindItem gives null items, so this returns early and
			// nothing is changed.
			if (_Webview == null || _Previous == null || _Next == null) {
				return;
			}
			// Hide the previous item if we can't go back
			if (_Webview.CanGoBack ()) {
				_Previous.SetVisible (true);
			} else {
				_Previous.SetVisible (false);
			}


			// Hide the next button if we can't go forward
			if (_Webview.CanGoForward ()) {
				_Next.SetVisible (true);
			} else {
				_Next.SetVisible (false);
			}
		}

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			// Inflating only when enabled is what keeps the previous, next and refresh items off
			// the bar.
			if (ShowActionItems) {
				MenuInflater.Inflate (Resource.Menu.webview_menu, menu);
			}

			// Items are looked up only once and then reused when the menu is rebuilt.
			if (_Previous == null) {
				_Previous = menu.FindItem (Resource.Id.menu_previous);
			}
			if (_Next == null) {
				_Next = menu.FindItem (Resource.Id.menu_next);
			}
			if (_Refresh == null) {
				_Refresh = menu.FindItem (Resource.Id.menu_refresh);
			}

			return base.OnCreateOptionsMenu (menu);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{

			switch (item.ItemId) {
			case Android.Resource.Id.Home:
				GoBack ();
				break;
			// Previous
			case Resource.Id.menu_previous:
				if (_Webview.CanGoBack()) {
					_Webview.GoBack ();
				}
				break;
			case Resource.Id.menu_next:
				if (_Webview.CanGoForward()) {
					_Webview.GoForward();
				}
				break;
			case Resource.Id.menu_refresh:
				_Webview.Reload ();
				break;
			}

			return base.OnOptionsItemSelected (item);
		}

		protected override void OnSaveInstanceState (Bundle outState)
		{
			base.OnSaveInstanceState (outState);

			// Only the address is saved; the other extras are read from the intent again.
			outState.PutString ("urlkey", _Url);
		}



		public override bool OnKeyDown (Keycode keyCode, KeyEvent e)
		{
			// Back always leaves for the main screen and never steps back through web history; the
			// previous item does that.
			if (keyCode == Keycode.Back) {
				GoBack ();
				return true;
			} else {
				return base.OnKeyDown (keyCode, e);
			}
		}

		private void GoBack(){
			// ClearTop brings back an existing main screen instead of stacking a new one on this
			// activity.
			var intent = new Intent (this, typeof(MainActivity));
			intent.SetFlags (ActivityFlags.ClearTop);
			StartActivity (intent);
			this.Finish ();
		}

		

	}

	/// <summary>
	/// Connects page events to the actions it is given: a refresh after each load and, if set, a
	/// handler for URLs.
	/// </summary>
	public class DefaultClient: WebViewClient 
	{
		Action _RefreshMenuItems;
		Action<string> _OverrideUrlCallback;

		public DefaultClient(Action refreshItems, Action<string> overurlCallback){
			_RefreshMenuItems = refreshItems;
			_OverrideUrlCallback = overurlCallback;
		}

		public override void OnPageFinished (WebView view, string url) 
		{
			base.OnPageFinished (view, url);
			if (_RefreshMenuItems != null) {
				_RefreshMenuItems ();
			}

		}

		public override bool ShouldOverrideUrlLoading (WebView view, string url)
		{
			// The base result is ignored; the outcome depends only on whether a callback was
			// given.
			base.ShouldOverrideUrlLoading (view, url);
			if (_OverrideUrlCallback != null) {
				_OverrideUrlCallback(url);
				// Returning true stops the web view from loading the URL itself, so the callback
				// handles it.
				return true;
			}
			return false;

		}
	}
}
