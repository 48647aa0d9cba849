/*
 * Shows the match report options from DroidHelper.getMatchOptions by name. A tap starts
 * MatchMakingResult with the tapped option's Value under "selected".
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
    /// Lists the match report pages; a pick opens MatchMakingResult with its value as "selected".
    /// </summary>
    [Activity(Label = "Match Making")]
    public class SelectMatchMake : Activity
    {
        private List<Animal> options;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.optionlist);

            options = DroidHelper.getMatchOptions();
            ListView lstOptions = FindViewById<ListView>(Resource.Id.lstOptions);
            lstOptions.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, options.ConvertAll(o => o.Name));
            lstOptions.ItemClick += lstOptions_ItemClick;
        }

        /// <summary>
        /// e.Position can index options directly because the adapter was built from the same list
        /// in the same order.
        /// </summary>
        void lstOptions_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent display = new Intent(this, typeof(MatchMakingResult));
            display.PutExtra("selected", options[e.Position].Value);
            StartActivity(display);
        }
    }
}
