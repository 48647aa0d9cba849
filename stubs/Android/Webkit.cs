// Stand-in for the Android platform: the WebView keeps the page last loaded.
using System;
using System.IO;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : View
    {
        internal const string AssetUrl = "file:///android_asset/";
        internal string page;
        internal string baseUrl;
        private WebViewClient client;

        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        /// <summary>
        /// mimeType and encoding are ignored. The data is kept only as text: nothing renders and no
        /// script runs.
        /// </summary>
        public void LoadData(string data, string mimeType, string encoding)
        {
            page = data;
            baseUrl = null;
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            page = data;
            this.baseUrl = baseUrl;
        }

        public void SetWebViewClient(WebViewClient client) => this.client = client;

        /// <summary>
        /// The scale is ignored, as are the zoom and render settings.
        /// </summary>
        public void SetInitialScale(int scaleInPercent)
        {
        }

        // Only the app's assets can be loaded: the phone has no network.
        public void LoadUrl(string url)
        {
            string file = url.StartsWith(AssetUrl) ? context.AppFile("Assets", Uri.UnescapeDataString(url.Substring(AssetUrl.Length))) : null;
            page = File.Exists(file) ? File.ReadAllText(file) : "<h2>Webpage not available</h2>" + url;
            baseUrl = url;
        }

        internal void Follow(string url)
        {
            if (baseUrl != null && !url.Contains(':'))
            {
                url = new Uri(new Uri(baseUrl), url).ToString();
            }
            if (client == null || !client.ShouldOverrideUrlLoading(this, url))
            {
                LoadUrl(url);
            }
        }
    }

    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings()
        {
        }

        public bool BuiltInZoomControls { get; set; }

        public bool LoadWithOverviewMode { get; set; }

        public bool UseWideViewPort { get; set; }

        public bool JavaScriptEnabled { get; set; }

        public void SetSupportZoom(bool support)
        {
        }

        public void SetRenderPriority(RenderPriority priority)
        {
        }

        public enum RenderPriority
        {
            High = 1
        }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
    }
}
