using System;
using Android.App;
using Android.OS;
using DroidBL;
using Android.Webkit;
using Android.Views;
using HoroCommon;
using System.IO;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Content;


namespace AstroLiteGold
{
    /// <summary>
    /// the current day Nitya Panchanga
    /// </summary>
    [Activity(Label = "Day Panchanga")]
    public class CurrentDayPanchanga : Activity
    {
        /// <summary>
        /// the webview
        /// </summary>
        private WebView webView;
        /// <summary>
        /// called when Activity is first created
        /// shows the image of the day's panchanga in the webview
        /// </summary>
        /// <param name="bundle">bundle holds the value of activity state</param>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);


            // Create your application here
            SetContentView(Resource.Layout.autoNity);
            webView = FindViewById<WebView>(Resource.Id.webView);

            // LATLON.xml in the personal folder is the favourite-places file that the entry screen
            // creates when it is missing.
            string fullFavName = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "LATLON.xml");
            // Settings are read from the app's private UserSetting.xml, the same file the entry
            // screen reads the language from.
            string file = this.GetFileStreamPath("UserSetting.xml").Path;

            Stream farlogo = this.Resources.OpenRawResource(Resource.Drawable.FAR);

            // The FAR drawable is decoded and handed to DayPanchanga as the base image it draws
            // on.
            Bitmap bmImg = BitmapFactory.DecodeStream(farlogo);
            farlogo.Close();

            Typeface tfPanchanga = Typeface.CreateFromAsset(Assets, "DroidSansFallback.ttf");

            DayPanchanga dpanc = new DayPanchanga();
            
            Bitmap bmPanchanga = dpanc.getDayPanchanga(bmImg, tfPanchanga, fullFavName, file);

            MemoryStream stream = new MemoryStream();
            // The bitmap is encoded as PNG, although the data URI below labels it image/jpeg.
            bmPanchanga.Compress(Bitmap.CompressFormat.Png, 100, stream);

            byte[] img = stream.ToArray();

            // The image is embedded inline as base64, so the page needs no file on disk.
            string data = Base64.EncodeToString(img, Base64Flags.Default);
            string html = "<img src=\"data:image/jpeg;base64," + data + "\" /> " +
                "<br><br> <h2 > <a href=\"More\"> More.... </a>";

            webView.LoadData(html, "text/html", "UTF-8");
            webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", "");
            webView.SetWebViewClient(new MonkeyWebViewClient(this));
            webView.Settings.BuiltInZoomControls = true;
            webView.Settings.SetSupportZoom(true);
            // A starting scale of 65 percent lets more of the image fit on screen at once.
            webView.SetInitialScale(65);
            webView.Settings.LoadWithOverviewMode = false;
            webView.Settings.UseWideViewPort = true;
            webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
            webView.ScrollbarFadingEnabled = true;
            webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
            
        }
        /// <summary>
        /// MonkeyWebViewClient class to override Url
        /// </summary>
        private class MonkeyWebViewClient : WebViewClient
        {
            /// <summary>
            /// the context
            /// </summary>
            private Context context;
            /// <summary>
            /// Initializes a new instance of the CurrentDayPanchanga.MonkeyWebViewClient class.
            /// initializing context
            /// </summary>
            /// <param name="context">contect</param>
            public MonkeyWebViewClient(Context context) : base()
            {
                // The context is kept so that the client can start the NityaPanchanga activity.
                this.context = context;
            }
            /// <summary>
            /// returns as to whether the overidden url is going to loaded
            /// </summary>
            /// <param name="view">webview</param>
            /// <param name="url">Url</param>
            /// <returns>true as url is always loaded</returns>
            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                // The check is case-insensitive and matches any URL whose end is "more".
                if (url.ToLower().EndsWith("more"))
                {
                    Intent moreIntent = new Intent(context, typeof(NityaPanchanga));

                    context.StartActivity(moreIntent);
                    return true;
                }

                // Every other link loads inside the same WebView.
                view.LoadUrl(url);
                return true;
            }
        }
    }
}
