using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using System.IO;
using DroidBL.Model;
using HoroCommon;
using DroidBL;

namespace AstroLiteGold
{
    /// <summary>
    /// EntryScreen class
    /// having all the main navigation options
    /// </summary>
    [Activity(Label = "AstroLite Gold")]
    public class EntryScreen : Activity
    {
        /// <summary>
        /// the vibrator
        /// </summary>
        private Vibrator mVibrator;
        /// <summary>
        /// Horo ImageButton
        /// </summary>
        private ImageButton ibHoro;
        /// <summary>
        /// Ashtamangala ImageButton
        /// </summary>
        private ImageButton ibAshta;
        /// <summary>
        /// Match ImageButton
        /// </summary>
        private ImageButton ibMatch;
        /// <summary>
        /// Setting ImageButton
        /// </summary>
        private ImageButton ibSett;
        /// <summary>
        /// Panchanga ImageButton
        /// </summary>
        private ImageButton ibPanchanga;
        

        /// <summary>
        /// called when Activity is first created
        /// to create a new activity licence
        /// </summary>
        /// <param name="bundle">bundle holds the value of activity state</param>
        protected override void OnCreate(Bundle bundle)
        {
            // The menu is wired up only once the Licence activity returns Ok.
            base.OnCreate(bundle); 
            
            // Create your application here
            SetContentView(Resource.Layout.licence);
            Intent licenceIntent = new Intent(this,typeof(Licence));
            // Request code 1 marks the licence check and is tested for in OnActivityResult.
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
            // 1 is the licence request started in OnCreate.
            if (requestCode == 1)//Licence
            {
                string licencee;

                if (resultCode == Result.Ok)
                {
                    // The licensee name is read from the "Name" extra returned by Licence.
                    licencee = data.GetStringExtra("Name");

                    TextView tvLic = FindViewById<TextView>(Resource.Id.txtViewLic);
                    tvLic.Text = "Licensee : " + licencee;

                    ibHoro = FindViewById<ImageButton>(Resource.Id.ibHoro);
                    ibHoro.SetImageResource(Resource.Drawable.Planet_new);
                    ibHoro.SetScaleType(ImageView.ScaleType.FitStart);
                    // ibAshta is never looked up or given a handler here, so ibAshta_Click is not
                    // reached from this screen.
                    ibHoro.Click += new System.EventHandler(ibHoro_Click);

                    ibMatch = FindViewById<ImageButton>(Resource.Id.ibMatch);
                    ibMatch.SetImageResource(Resource.Drawable.mm);
                    ibMatch.SetScaleType(ImageView.ScaleType.FitStart);
                    ibMatch.Click += new System.EventHandler(ibMatch_Click);

                    ibSett = FindViewById<ImageButton>(Resource.Id.ibSett);
                    ibSett.SetImageResource(Resource.Drawable.Settings);
                    ibSett.SetScaleType(ImageView.ScaleType.FitStart);
                    ibSett.Click += new System.EventHandler(ibSett_Click);

                    ibPanchanga = FindViewById <ImageButton>(Resource.Id.ibPanchanga);
                    ibPanchanga.SetImageResource(Resource.Drawable.Nitya);
                    ibPanchanga.SetScaleType(ImageView.ScaleType.FitStart);
                    ibPanchanga.Click += new System.EventHandler(ibPanchanga_Click);

                    ImageView ivLogo = FindViewById<ImageView>(Resource.Id.ivLogo);
                    ivLogo.SetImageResource(Resource.Drawable.kundli);
                    ivLogo.SetScaleType(ImageView.ScaleType.FitStart);

                    UserSetting user = new UserSetting();

                    string settFile = "UserSetting.xml";
                    string file = this.GetFileStreamPath(settFile).Path;

                    // Only the first three characters are kept, to match codes such as "eng",
                    // "kan" and "mal"; a stored value shorter than three characters makes
                    // Substring throw.
                    ConfigValue.langCode = user.getDefaultLang(file).Substring(0,3);

                    string path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "LATLON.xml");
                    
                    // The favourites file is created only on first run and is never overwritten
                    // after that.
                    if (!File.Exists(path))
                    {
                        DroidHelper.createFavXML(path);
                    }                   

                }
                else
                {
                    // If the licence is refused or cancelled, this screen closes.
                    Finish();
                }
            }
        }
        /// <summary>
        /// the event handler for the ibPanchanga_Click 
        /// to start activity CurrentDayPanchanga
        /// when the ibPanchanga is clicked
        /// </summary>
        /// <param name="sender">sender obeject</param>
        /// <param name="e">system event agrument</param>
        private void ibPanchanga_Click(object sender, System.EventArgs e)
        {
            // A short 50 ms vibration gives touch feedback before the screen changes.
            mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
            mVibrator.Vibrate(50);

            Intent panchangaIntent = new Intent(this, typeof(CurrentDayPanchanga));

            StartActivity(panchangaIntent);
        }
        /// <summary>
        ///  the event handler for the ibSett_Click 
        /// to start activity UserSettings
        /// when the ibSett is clicked
        /// </summary>
        /// <param name="sender">sender obeject</param>
        /// <param name="e">system event agrument</param>
        private void ibSett_Click(object sender, System.EventArgs e)
        {
            mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
            mVibrator.Vibrate(50);

            Intent settIntent = new Intent(this, typeof(UserSettings));
            
            StartActivity(settIntent);
        }

        /// <summary>
        /// the event handler for the ibMatch_Click 
        /// to start activity MatchDetails
        /// when the ibMatch is clicked
        /// </summary>
        /// <param name="sender">sender obeject</param>
        /// <param name="e">system event agrument</param>
        private void ibMatch_Click(object sender, System.EventArgs e)
        {
            mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
            mVibrator.Vibrate(50);

            Intent matchIntent = new Intent(this, typeof(MatchDetails));

            StartActivity(matchIntent);
        }


        /// <summary>
        /// the event handler for the ibAshta_Click 
        /// to start activity PrashnaDetail
        /// when the ibAshta is clicked
        /// </summary>
        /// <param name="sender">sender obeject</param>
        /// <param name="e">system event agrument</param>
        private void ibAshta_Click(object sender, System.EventArgs e)
        {
            mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
            mVibrator.Vibrate(50);

            Intent ashtaIntent = new Intent(this, typeof(PrashnaDetail));

            // "P" makes PrashnaDetail open in prashna (Ashtamangala) mode.
            ashtaIntent.PutExtra("RECVAL", "P");

            StartActivity(ashtaIntent);
        }

        /// <summary>
        /// the event handler for the ibHoro_Click 
        /// to start activity PrashnaDetail
        /// when the ibHoro is clicked
        /// </summary>
        /// <param name="sender">sender obeject</param>
        /// <param name="e">system event agrument</param>
        private void ibHoro_Click(object sender, System.EventArgs e)
        {
            mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
            mVibrator.Vibrate(50);

            Intent horoIntent = new Intent(this, typeof(PrashnaDetail));

            // "H" makes PrashnaDetail open in horoscope mode; both buttons share that activity.
            horoIntent.PutExtra("RECVAL", "H");

            StartActivity(horoIntent);
        }

    }
}
