using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using DroidBL;
using DroidBL.Model;

namespace AstroLiteGold
{
    /// <summary>
    /// shows the sub periods of the selected dasha
    /// </summary>
    [Activity(Label = "Antar Dasha")]
    public class AntarDasha : Activity
    {
        /// <summary>
        /// called when Activity is first created
        /// loads the html of the sub periods into the webview
        /// </summary>
        /// <param name="bundle">bundle holds the value of activity state</param>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.antardasha);

            // The id arrives from DashaView's grid tag under the "DashaID" key.
            string dashaId = Intent.GetStringExtra("DashaID");
            // The sub-period HTML is built from the shared DroidModel.dashaDS together with the
            // chosen id.
            string html = DroidHelper.getAntarDasha(DroidModel.dashaDS, dashaId);

            WebView webView = FindViewById<WebView>(Resource.Id.webView);
            webView.LoadData(html, "text/html", "UTF-8");
            webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", "");
            // With this client set, links open in the same WebView instead of being handed to
            // another app.
            webView.SetWebViewClient(new MonkeyWebViewClient());
            webView.Settings.BuiltInZoomControls = true;
            webView.Settings.SetSupportZoom(true);
            webView.Settings.LoadWithOverviewMode = false;
            webView.Settings.UseWideViewPort = true;
            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            webView.ScrollbarFadingEnabled = true;
        }

        /// <summary>
        /// MonkeyWebViewClient class to override Url
        /// </summary>
        private class MonkeyWebViewClient : WebViewClient
        {
            /// <summary>
            /// loads the url in the same webview
            /// </summary>
            /// <param name="view">webview</param>
            /// <param name="url">Url</param>
            /// <returns>true as url is always loaded</returns>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                // Returning true after loading the URL here keeps the navigation inside this view.
                view.LoadUrl(url);
                return true;
            }
        }
    }
}
