/*
 * Displays the place held in the static DroidModel.placeFields as name, latitude, longitude and
 * zone lines. On OK it returns Ok with the extra "OK" set to "OK", the same signal UserSettings
 * accepts from FavoritePlace.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using DroidBL.Model;

namespace AstroLiteGold
{
    /// <summary>
    /// Shows the place held in DroidModel.placeFields; OK returns "OK" as FavoritePlace does.
    /// </summary>
    [Activity(Label = "View Place")]
    public class ViewPlace : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.viewplace);

            TextView txtPlaceDetails = FindViewById<TextView>(Resource.Id.txtPlaceDetails);
            // Each coordinate shows as degree : minute : direction and the zone as hour : minute :
            // sign, taken straight from the stored fields with no formatting.
            txtPlaceDetails.Text = "Place : " + DroidModel.placeFields.placeName +
                "\nLatitude : " + DroidModel.placeFields.latDegree + " : " + DroidModel.placeFields.latMinute + " : " + DroidModel.placeFields.northSouth +
                "\nLongitude : " + DroidModel.placeFields.longDegree + " : " + DroidModel.placeFields.longMinute + " : " + DroidModel.placeFields.eastWest +
                "\nZone : " + DroidModel.placeFields.zoneHour + " : " + DroidModel.placeFields.zoneMinte + " : " + DroidModel.placeFields.posNeg;

            Button btnOK = FindViewById<Button>(Resource.Id.btnOK);
            btnOK.Click += new EventHandler(btnOK_Click);
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            Intent myIntent = new Intent();
            // Callers test this extra's value, not just the result code.
            myIntent.PutExtra("OK", "OK");
            SetResult(Result.Ok, myIntent);
            Finish();
        }
    }
}
