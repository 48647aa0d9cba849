/*
 * Edits the stored language and default place. OnCreate resolves UserSetting.xml in the app's
 * files directory and LATLON.xml in the personal folder. It then selects the spinner item equal to
 * the stored language and shows the default place name. Save writes only the language. The default
 * place changes through FavoritePlace: its OK result makes OnActivityResult store the place then
 * held in DroidModel.placeFields and refresh the label.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using DroidBL;
using DroidBL.Model;

namespace AstroLiteGold
{
    /// <summary>
    /// Language and default place, kept in UserSetting.xml; a new default place is also added to
    /// the favourites file LATLON.xml.
    /// </summary>
    [Activity(Label = "Settings")]
    public class UserSettings : Activity
    {
        private Spinner spinLang;
        private TextView txtDefPlace;
        private UserSetting user = new UserSetting();
        private string settFile;
        private string latLonFile;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.usersettings);

            settFile = this.GetFileStreamPath("UserSetting.xml").Path;
            latLonFile = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "LATLON.xml");

            spinLang = FindViewById<Spinner>(Resource.Id.spinLang);
            var adapter = ArrayAdapter.CreateFromResource(this, Resource.Array.lang, Android.Resource.Layout.SimpleSpinnerItem);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinLang.Adapter = adapter;

            // getDefaultLang gives the stored language upper-cased, as the items are spelled.
            string lang = user.getDefaultLang(settFile);
            // The comparison is exact. A stored language that matches no item leaves the spinner's
            // initial selection, and if several items matched, the last one would win.
            for (int i = 0; i < adapter.Count; i++)
            {
                if (spinLang.GetItemAtPosition(i).ToString() == lang)
                {
                    spinLang.SetSelection(i);
                }
            }

            txtDefPlace = FindViewById<TextView>(Resource.Id.txtDefPlace);
            txtDefPlace.Text = user.getDefaultLocationName(settFile, latLonFile);

            Button btnDefPlace = FindViewById<Button>(Resource.Id.btnDefPlace);
            btnDefPlace.Click += new EventHandler(btnDefPlace_Click);

            Button btnSave = FindViewById<Button>(Resource.Id.btnSave);
            btnSave.Click += new EventHandler(btnSave_Click);
        }

        void btnDefPlace_Click(object sender, EventArgs e)
        {
            var placeList = new Intent(this, typeof(FavoritePlace));
            // Request code 1 is what OnActivityResult checks to recognise this return.
            StartActivityForResult(placeList, 1);
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            // The item's text is saved as it appears, the same spelling OnCreate compares against
            // when the screen reloads.
            string lang = spinLang.SelectedItem.ToString();
            user.updateLangSetting(lang, settFile);
            Toast.MakeText(this, "Succeeded!...", ToastLength.Short).Show();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // The new place is taken from DroidModel.placeFields, not from the returned intent.
            // Only an Ok result carrying "OK" commits it, so backing out of FavoritePlace changes
            // nothing.
            if (requestCode == 1 && resultCode == Result.Ok && data.GetStringExtra("OK") == "OK")
            {
                user.updateFavourateLoc(DroidModel.placeFields.placeCode, settFile, latLonFile);
                // The label is read back from the files rather than from placeFields, so it shows
                // what was actually stored.
                txtDefPlace.Text = user.getDefaultLocationName(settFile, latLonFile);
            }
        }
    }
}
