/*
 * Shows the panchanga HTML passed in the "data" intent extra in a WebView that can be zoomed and
 * that keeps clicked links inside itself.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Webkit;

namespace AstroLiteGold
{
    [Activity(Label = "Panchanga")]
    public class PanchangaResult : Activity
    {
        WebView webView;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Panchanga_Result);
            webView = FindViewById<WebView>(Resource.Id.WebView);
            showHTML(Intent.GetStringExtra("data"));
        }

        void showHTML(String data)
        {
            webView.LoadData(data, "text/html", "UTF-8");
            
            
            // The asset base URL makes relative references in the HTML resolve to files under the
            // app's assets folder.
            webView.LoadDataWithBaseURL("file:///android_asset/", data, "text/html", "UTF-8", "");
            webView.SetWebViewClient(new MonkeyWebViewClient());           
            
            // Built-in zoom and a wide viewport let content wider than the screen be panned and
            // zoomed rather than squeezed to fit.
            webView.Settings.BuiltInZoomControls = true;
            webView.Settings.SetSupportZoom(true);
            webView.Settings.LoadWithOverviewMode = false;
            webView.Settings.UseWideViewPort = true;
            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            webView.ScrollbarFadingEnabled = true;
            webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
        }

        /// Provide a hook for intercepting and handling link clicks.
        private class MonkeyWebViewClient : WebViewClient
        {
            
            /// <summary>
            /// Loading the URL in the same view and returning true marks the click as handled, so
            /// navigation stays in this screen instead of going to another app.
            /// </summary>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                view.LoadUrl(url);
                return true;
            }
        }

    }


}
