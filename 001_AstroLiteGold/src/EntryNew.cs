/*
 * Main launcher screen that first requires a licence check and then shows a menu of features.
 * OnCreate only sets the layout and starts the Licence activity for result under request code 1.
 * The menu, licensee line, language code and saved-places file are set up in OnActivityResult once
 * that check returns Ok; any other result finishes the activity. Menu entries come from
 * createItems, filtered by ConfigValue.products, and the click handler dispatches on each entry's
 * CapID to start the matching activity.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DroidBL;
using HoroCommon;

namespace AstroLiteGold
{
    /// <summary>
    /// EntryNew class
    /// having all the main navigation options
    /// </summary>
    [Activity(Label = "astrolitegold", MainLauncher = true, Icon = "@drawable/icon")]
    public class EntryNew : Activity
    {

        /// <summary>
        /// Created only after a successful licence result; the click handler reads entries from it.
        /// </summary>
        private CustomListAdapter listAdapter;
        /// <summary>
        /// Fetched again on every menu tap before a 50 ms vibration.
        /// </summary>
        private Vibrator mVibrator;

        /// <summary>
        /// called when Activity is first created
        /// to create a new activity licence
        /// </summary>
        /// <param name="bundle">bundle holds the value of activity state</param>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Create your application here
            SetContentView(Resource.Layout.entrynew);
            Intent licenceIntent = new Intent(this, typeof(Licence));
            // Request code 1 is what OnActivityResult checks to know the reply comes from the
            // Licence activity.
            StartActivityForResult(licenceIntent, 1);

        }

        /// <summary>
        /// returns the name of the licensee
        /// if the licensee is valid
        /// and assigns valid data to the Horoscope mode
        /// </summary>
        /// <param name="requestCode"> onActivityResult request code</param>
        /// <param name="resultCode">onActivityResult result code</param>
        /// <param name="data">string having name of licensee</param>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (requestCode == 1)//Licence
            {
                string licencee;

                // The Licence activity must put the licensee name under "Name" in its reply
                // intent; it is shown as "Licensee : " followed by that name.
                if (resultCode == Result.Ok)
                {
                    licencee = data.GetStringExtra("Name");

                    TextView tvLic = FindViewById<TextView>(Resource.Id.txtViewLic);
                    tvLic.Text = "Licensee : " + licencee;

                    ImageView ivLogo = FindViewById<ImageView>(Resource.Id.ivLogo);
                    ivLogo.SetImageResource(Resource.Drawable.kundli);
                    ivLogo.SetScaleType(ImageView.ScaleType.FitStart);

                    // Get our list view
                    ListView listView = FindViewById<ListView>(Resource.Id.MainScreenlist);

                    // The menu is built only after the licence result is Ok, so no entry can be
                    // tapped before the check succeeds.
                    List<MainScreenItems> items = createItems();

                    // Create our list and pass over our menu items
                    listAdapter = new CustomListAdapter(this, items);

                    // Assign the list to our display list
                    listView.Adapter = listAdapter;

                    // Setup item click event
                    listView.ItemClick += listView_ItemClick;

                    UserSetting user = new UserSetting();

                    string settFile = "UserSetting.xml";
                    string file = this.GetFileStreamPath(settFile).Path;

                    // The language code is the first three characters of the stored default
                    // language; a value of "english" gives "eng". The stored value needs at least
                    // three characters, or Substring throws.
                    ConfigValue.langCode = user.getDefaultLang(file).Substring(0, 3);

                    string path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "LATLON.xml");

                    // The saved-places file in the personal folder is created only when missing,
                    // so existing entries are kept across launches.
                    if (!File.Exists(path))
                    {
                        DroidBL.DroidHelper.createFavXML(path);
                    }   

                }
                else
                {
                    // A result other than Ok from the Licence activity closes this launcher
                    // without showing the menu.
                    Finish();
                }
            }
        }


        /// <summary>
        /// Dispatches on the tapped entry's CapID in lowercase. Each matching branch vibrates for
        /// 50 ms before acting, and a CapID that matches none of them does nothing.
        /// </summary>
        void listView_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // Get our item from the list adapter
            var item = listAdapter.GetItemAtPosition(e.Position);



            if (item.CapID.ToLower() == "horo")
            {
                mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
                mVibrator.Vibrate(50);

                // Horoscope and Ashtamangala both open PrashnaDetail and are told apart only by
                // the RECVAL extra: "H" here and "P" below.
                Intent horoIntent = new Intent(this, typeof(PrashnaDetail));

                horoIntent.PutExtra("RECVAL", "H");

                StartActivity(horoIntent);
            }
            else
                if (item.CapID.ToLower() == "asht")
                {
                    mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
                    mVibrator.Vibrate(50);

                    Intent ashtaIntent = new Intent(this, typeof(PrashnaDetail));

                    ashtaIntent.PutExtra("RECVAL", "P");

                    StartActivity(ashtaIntent);
                }
                else
                    if (item.CapID.ToLower() == "matc")
                    {
                        mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
                        mVibrator.Vibrate(50);

                        Intent matchIntent = new Intent(this, typeof(MatchDetails));

                        StartActivity(matchIntent);
                    }
                    else
                        if (item.CapID.ToLower() == "nitp")
                        {
                            mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
                            mVibrator.Vibrate(50);

                            Intent nityaIntent = new Intent(this, typeof(CurrentDayPanchanga));

                            StartActivity(nityaIntent);

                        }
                        else
                            if (item.CapID.ToLower() == "sett")
                            {
                                mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
                                mVibrator.Vibrate(50);

                                Intent settIntent = new Intent(this, typeof(UserSettings));

                                StartActivity(settIntent);

                            }
                            else
                                if (item.CapID.ToLower() == "cls")
                                {
                                    mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
                                    mVibrator.Vibrate(50);

                                    // Close finishes this launcher activity instead of starting
                                    // another.
                                    this.Finish();
                                }
        }

        /// <summary>
        /// Builds the menu in the fixed order Horoscope, Ashtamangala, Match Making, Nitya
        /// Panchanga, Setting, Close. The first four appear only when ConfigValue.products contains
        /// their code (HO, AM, MM or NP), while Setting and Close are always added. With products
        /// holding only HO and NP, the list is Horoscope, Nitya Panchanga, Setting, Close.
        /// </summary>
        private List<MainScreenItems> createItems()
        {
            List<MainScreenItems> items = new List<MainScreenItems>();

            // Each CapID must match a string tested in listView_ItemClick, or tapping the entry
            // does nothing.
            MainScreenItems item = new MainScreenItems() { CapID = "horo", Caption = "Horoscope", Image = Resource.Drawable.Planet_new };
            if (ConfigValue.products.Contains("HO"))
                items.Add(item);

            item = new MainScreenItems() { CapID = "asht", Caption = "Ashtamangala", Image = Resource.Drawable.ashtamangalaprasn };
            if (ConfigValue.products.Contains("AM"))
                items.Add(item); 

            item = new MainScreenItems() { CapID = "matc", Caption = "Match Making", Image = Resource.Drawable.mm };
            if (ConfigValue.products.Contains("MM"))
                items.Add(item);            

            item = new MainScreenItems() { CapID = "nitp", Caption = "Nitya Panchanga", Image = Resource.Drawable.Nitya };
            if (ConfigValue.products.Contains("NP"))
                items.Add(item);

            item = new MainScreenItems() { CapID = "sett", Caption = "Setting", Image = Resource.Drawable.Settings };
            items.Add(item);

            item = new MainScreenItems() { CapID = "cls", Caption = "Close", Image = Resource.Drawable.Icon };
            items.Add(item);

            return items;
        }

        /// <summary>
        /// Binds the MainScreenItems list to mainscreencell rows, each showing the entry's caption
        /// and icon.
        /// </summary>
        public class CustomListAdapter : BaseAdapter
        {
            Activity context;
            List<MainScreenItems> items;

            // Constructor
            public CustomListAdapter(Activity context, List<MainScreenItems> items)
            {
                this.context = context;
                this.items = items;
            }

            public override int Count
            {
                get
                {
                    return items.Count;
                }
            }

            /// <summary>
            /// Returns the position, not the entry; callers use GetItemAtPosition to get the
            /// MainScreenItems object.
            /// </summary>
            public override Java.Lang.Object GetItem(int position)
            {
                return position;
            }

            public override long GetItemId(int position)
            {
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                MainScreenItems item = items[position];

                // A recycled row is reused as is, and its caption and image are overwritten below,
                // so no content from its earlier position stays visible.
                View view = convertView;
                if (view == null)
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.mainscreencell, parent, false);
                }

                TextView txtCaption = view.FindViewById<TextView>(Resource.Id.txtCaption);
                txtCaption.SetText(item.Caption, TextView.BufferType.Normal);


                ImageView ivImage = view.FindViewById<ImageView>(Resource.Id.ivImage);
                ivImage.SetImageResource(item.Image);


                return view;
            }

            public MainScreenItems GetItemAtPosition(int position)
            {
                return items[position];
            }
        }

        /// <summary>
        /// One menu entry: CapID drives the click dispatch, Caption is the text shown and Image is
        /// a drawable resource id.
        /// </summary>
        public class MainScreenItems
        {
            public string CapID { get; set; }
            public int Image { get; set; }
            public string Caption { get; set; }
        }

    }
}
