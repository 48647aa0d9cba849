/*
 * Lists the zones from DroidHelper.getZoneList by name. A tap returns that zone's Value under
 * "Value" with Result.Ok and closes the list.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using DroidBL;

namespace AstroLiteGold
{
    /// <summary>
    /// Lists the time zones; a pick returns its Value ("h,m,±") under "Value".
    /// </summary>
    [Activity(Label = "Select Zone")]
    public class ZoneSelect : Activity
    {
        private List<Animal> zones;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.optionlist);

            zones = DroidHelper.getZoneList();
            ListView lstOptions = FindViewById<ListView>(Resource.Id.lstOptions);
            lstOptions.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, zones.ConvertAll(z => z.Name));
            lstOptions.ItemClick += lstOptions_ItemClick;
        }

        /// <summary>
        /// The Ok result is set only here, so leaving without a tap returns no zone.
        /// </summary>
        void lstOptions_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent myIntent = new Intent();
            myIntent.PutExtra("Value", zones[e.Position].Value);
            SetResult(Result.Ok, myIntent);
            Finish();
        }
    }
}
