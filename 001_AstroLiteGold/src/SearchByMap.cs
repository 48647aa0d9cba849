/*
 * Lets the user tap a point on a local map page, name it, and return both to the caller as the
 * activity result. OnCreate loads the page into a WebView whose client catches links that start
 * with "map:", parses the two coordinates and calls setPoint. setPoint stores the formatted degree
 * and minute string in point and shows it. The OK handler needs both a stored point and a typed
 * name before it sets the result and finishes, so a tap on the map must come before OK.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Widget;

namespace AstroLiteGold
{
    /// <summary>
    /// Picks a point on the map page (asset map.html, which follows a link "map:lat,lon") and returns
    /// "latDeg,latMin,N|S,longDeg,longMin,E|W,name" under "Result", as PlaceSearch reads it.
    /// </summary>
    [Activity(Label = "Search By Map")]
    public class SearchByMap : Activity
    {
        private TextView txtMapPoint;
        private EditText txtMapName;
        private string point;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.searchbymap);

            txtMapPoint = FindViewById<TextView>(Resource.Id.txtMapPoint);
            txtMapName = FindViewById<EditText>(Resource.Id.txtMapName);

            WebView webMap = FindViewById<WebView>(Resource.Id.webMap);
            // JavaScript is enabled for the map page. Its picks reach this activity only as link
            // loads caught by the client set on the next line.
            webMap.Settings.JavaScriptEnabled = true;
            webMap.SetWebViewClient(new MapWebViewClient(this));
            webMap.LoadUrl("file:///android_asset/map.html");

            Button btnMapOK = FindViewById<Button>(Resource.Id.btnMapOK);
            btnMapOK.Click += new EventHandler(btnMapOK_Click);
        }

        /// <summary>
        /// Degrees to whole degrees and minutes, e.g. 12.6 and 74.93 give "12,36,N,74,56,E".
        /// </summary>
        private void setPoint(double lat, double lon)
        {
            // Total minutes are rounded before the split so the minute part stays in 0..59. For
            // example, 12.999 degrees gives 780 minutes, which becomes 13,0 rather than 12,60.
            // Absolute values keep both parts non-negative, and the sign goes into the N/S or E/W
            // letter instead.
            int latMin = (int)Math.Round(Math.Abs(lat) * 60);
            int lonMin = (int)Math.Round(Math.Abs(lon) * 60);
            point = (latMin / 60) + "," + (latMin % 60) + "," + (lat < 0 ? "S" : "N") + ","
                + (lonMin / 60) + "," + (lonMin % 60) + "," + (lon < 0 ? "W" : "E");
            // Only the displayed copy uses " : " separators; point keeps the comma form for the
            // result.
            txtMapPoint.Text = point.Replace(",", " : ");
        }

        void btnMapOK_Click(object sender, EventArgs e)
        {
            // point stays null until the map reports a tap, so pressing OK before any pick is
            // refused.
            if (String.IsNullOrEmpty(point))
            {
                Toast.MakeText(this, "Please select a point on the map!...", ToastLength.Short).Show();
                return;
            }
            if (String.IsNullOrEmpty(txtMapName.Text))
            {
                Toast.MakeText(this, "Please enter place name!...", ToastLength.Short).Show();
                return;
            }
            Intent myIntent = new Intent();
            // The typed name is appended after the six coordinate fields as the seventh field.
            myIntent.PutExtra("Result", point + "," + txtMapName.Text);
            SetResult(Result.Ok, myIntent);
            Finish();
        }

        /// <summary>
        /// Takes the map page's "map:lat,lon" link; other links load in the view.
        /// </summary>
        private class MapWebViewClient : WebViewClient
        {
            private SearchByMap activity;

            public MapWebViewClient(SearchByMap activity) : base()
            {
                this.activity = activity;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                // Only "map:lat,lon" links count as picks. The text after the four-character
                // prefix is split at commas and parsed with the invariant culture, so a dot
                // decimal point works whatever the device locale.
                if (url.StartsWith("map:"))
                {
                    string[] latLon = url.Substring(4).Split(',');
                    activity.setPoint(double.Parse(latLon[0], CultureInfo.InvariantCulture), double.Parse(latLon[1], CultureInfo.InvariantCulture));
                    return true;
                }
                // Any other link is loaded in the same view. Returning true stops the default
                // handling from also acting on it.
                view.LoadUrl(url);
                return true;
            }
        }
    }
}
