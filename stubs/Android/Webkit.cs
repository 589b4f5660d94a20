// Stands in for the Android host: Android.Webkit (a WebView that keeps its page history).
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        /// <summary>
        /// Only Far here; Android's ZoomDensity also has Medium and Close.
        /// </summary>
        public enum ZoomDensity { Far }
        public bool JavaScriptEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool LoadsImagesAutomatically { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public ZoomDensity DefaultZoom { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
    }

    /// <summary>Loads nothing from a network: a page is its URL, or the HTML handed to it. Each load finishes on the UI thread.</summary>
    public class WebView : View
    {
        internal readonly List<(string Url, string Html)> History = new List<(string, string)>();
        internal int Index = -1;
        WebViewClient client;

        public WebView(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url => Index >= 0 ? History[Index].Url : null;

        public void LoadUrl(string url) => Load(url, null);
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => Load(baseUrl ?? "about:blank", data);
        public bool CanGoBack() => Index > 0;
        public bool CanGoForward() => Index < History.Count - 1;
        public void GoBack() { if (CanGoBack()) { Index--; Finished(); } }
        public void GoForward() { if (CanGoForward()) { Index++; Finished(); } }
        /// <summary>
        /// Only fires OnPageFinished again, where Android's Reload loads the page anew.
        /// </summary>
        public void Reload() => Finished();
        public void SetWebViewClient(WebViewClient client) => this.client = client;
        /// <summary>
        /// Empty here; on Android these set whether the scrollbars overlay the content.
        /// </summary>
        public void SetVerticalScrollbarOverlay(bool overlay) { }
        public void SetHorizontalScrollbarOverlay(bool overlay) { }

        void Load(string url, string html)
        {
            History.RemoveRange(Index + 1, History.Count - Index - 1);
            History.Add((url, html));
            Index++;
            Finished();
        }

        void Finished()
        {
            var url = Url;
            Phone.Current.Loop.Enqueue(() => client?.OnPageFinished(this, url));
        }
    }
}
