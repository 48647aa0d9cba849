/*
 * Collects birth date, time, time-format and place for a female and a male, and works out each
 * person's nakshatra, pada and rashi whenever an input changes. Date and time come from dialogs
 * shown by id, the time-format from two spinners, and places from a FavoritePlace activity through
 * request codes 1 and 2. Each change runs calcFemaleRashiNakshathra and calcMaleRashiNakshathra,
 * which store a MelaMeliModel in a static field, or null while that person's date or place is
 * missing. On GO both models are rebuilt, a fresh static melaDS is created, and one MelaMeli row
 * is filled from a fixed order of MelaMeliBL calls before SelectMatchMake is started.
 */
using System;
using System.Collections;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Preferences;
using HoroScope;
using HoroScope.DAL;
using HoroScope.Model;
using MelaMeli;
using MelaMeli.Model;
using System.Data;
using DroidBL.Model;
using Android.Content.Res;
using Android.Graphics;

namespace AstroLiteGold
{
    [Activity(Label = "Match Making")]
    public class MatchDetails : Activity
    {
        /// <summary>
        /// Fetched again on each GO press and used only for the short press feedback.
        /// </summary>
        Vibrator mVibrator;
        /// <summary>
        /// Replaced on every recalculation and set to null whenever plValidation fails, so GO
        /// proceeds only when both are non-null. Being static, the last values are shared by every
        /// instance of this activity.
        /// </summary>
        internal static MelaMeliModel melaMeliModelMale = null;
        internal static MelaMeliModel melaMeliModelFemale = null;        

        HoroScope.HoroUtil horoUtil = new HoroScope.HoroUtil();
        /// <summary>
        /// Rebuilt from scratch by createMelaMeliDS on each GO press. It is static, so the last
        /// result outlives this activity instance.
        /// </summary>
        internal static DataSet melaDS;
        HoroScope.DAL.PanchangaDB panchangaDB = new HoroScope.DAL.PanchangaDB();

        Button btnFDate;
        Button btnMDate; 
        Button btnFTime;
        Button btnMTime;
        Button btnFPlace;
        Button btnMPlace;
        Button btnGO;
        Button btnCancel;


        TextView lblFDet1, lblMDet1, lblFDet2, lblMDet2;
        ImageView imgMale, imgFemale;
        /// <summary>
        /// MinValue is what plValidation treats as "no date". OnCreate replaces both dates with the
        /// current date before any calculation runs.
        /// </summary>
        DateTime mDate = DateTime.MinValue;
        DateTime fDate = DateTime.MinValue;
        /// <summary>
        /// Hours and minutes are kept apart from the dates and are only combined in the calc
        /// methods.
        /// </summary>
        int mHour, mMinute, fHour, fMinute;

        Spinner spTFFemale, spTFMale;
        /// <summary>
        /// Filled only from OnActivityResult. plValidation reads placeCode here to decide whether a
        /// person can be calculated.
        /// </summary>
        HoroScope.Model.PlaceFields malePlace;
        HoroScope.Model.PlaceFields femalePlace;
        /// <summary>
        /// The upper-cased first word of the chosen "cal" spinner entry. It is handed to
        /// setTimeCorrectionFormat and stays null until the spinner raises ItemSelected.
        /// </summary>
        string tfMale;
        string tfFemale;
        /// <summary>
        /// A new GUID per GO press. It is the primary key of the MelaMeli row and is also passed to
        /// both dasha tables.
        /// </summary>
        string primaryID = string.Empty;

        protected override void OnCreate(Bundle bundle)
        {

            // Run before any calculation; the calc methods read the static
            // HoroCommon.ConfigValue.langCode.
            HoroCommon.ConfigValue configValue = new HoroCommon.ConfigValue();
            configValue.setConfigValue();

            base.OnCreate(bundle);

            // Set our view from the "match" layout resource
            SetContentView(Resource.Layout.match);

            //Image Female/Male
            imgFemale = FindViewById<ImageView>(Resource.Id.imgFemale);
            imgFemale.SetImageResource(Resource.Drawable.female);
            imgMale = FindViewById<ImageView>(Resource.Id.imgMale);
            imgMale.SetImageResource(Resource.Drawable.male);


            btnFDate = FindViewById<Button>(Resource.Id.btnFDate);
            btnMDate = FindViewById<Button>(Resource.Id.btnMDate);
            btnFTime = FindViewById<Button>(Resource.Id.btnFTime);
            btnMTime = FindViewById<Button>(Resource.Id.btnMTime);
            btnFPlace = FindViewById<Button>(Resource.Id.btnFPlace);
            btnMPlace = FindViewById<Button>(Resource.Id.btnMPlace);
            btnGO = FindViewById<Button>(Resource.Id.btnGO);
            btnCancel = FindViewById<Button>(Resource.Id.btnCancel);

            //Setting Font
            Typeface fontTypeface = Typeface.CreateFromAsset(Assets, "DroidSansFallback.ttf");

            //Label Name
            lblFDet1 = FindViewById<TextView>(Resource.Id.lblFDet1);
            lblMDet1 = FindViewById<TextView>(Resource.Id.lblMDet1);
            lblFDet1.Typeface = fontTypeface;
            lblMDet1.Typeface = fontTypeface;

            lblFDet2 = FindViewById<TextView>(Resource.Id.lblFDet2);
            lblMDet2 = FindViewById<TextView>(Resource.Id.lblMDet2);
            lblFDet2.Typeface = fontTypeface;
            lblMDet2.Typeface = fontTypeface;

            // Each date and time button opens its dialog by id; the ids are matched in
            // OnCreateDialog.
            btnFDate.Click += new EventHandler(btnFDate_Click);
            btnMDate.Click += new EventHandler(btnMDate_Click);
            btnFTime.Click += new EventHandler(btnFTime_Click);
            btnMTime.Click += new EventHandler(btnMTime_Click);

            //Spinner Calculation
            spTFFemale = FindViewById<Spinner>(Resource.Id.spTFFemale);
            // Both spinners share the same "cal" array. Selecting an item sets the time-format and
            // recalculates only that person.
            spTFFemale.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spTFFemale_ItemSelected);
            ArrayAdapter femaleAdapter = ArrayAdapter.CreateFromResource(this, Resource.Array.cal, Android.Resource.Layout.SimpleSpinnerItem);
            femaleAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spTFFemale.Adapter = femaleAdapter;

            spTFMale = FindViewById<Spinner>(Resource.Id.spTFMale);
            spTFMale.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spTFMale_ItemSelected);
            ArrayAdapter maleAdapter = ArrayAdapter.CreateFromResource(this, Resource.Array.cal, Android.Resource.Layout.SimpleSpinnerItem);
            maleAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spTFMale.Adapter = maleAdapter;

            // Both people start at the current date and time, so the pickers open on today.
            mDate = DateTime.Now;
            fDate = DateTime.Now;
            mHour = DateTime.Now.Hour;
            mMinute = DateTime.Now.Minute;
            fHour = DateTime.Now.Hour;
            fMinute = DateTime.Now.Minute;

            // Besides filling the button texts, these calls run both calc methods, which leave the
            // models null while no place has a placeCode.
            UpdateDateDisplay();
            UpdateTimeDisplay();

            btnFPlace.Click += new EventHandler(btnFPlace_Click);
            btnMPlace.Click += new EventHandler(btnMPlace_Click);
            btnGO.Click += new EventHandler(btnGO_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);

        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            Finish();            
        }

        void btnGO_Click(object sender, EventArgs e)
        {
            // Vibrates for 50 ms as feedback on the press.
            mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
            mVibrator.Vibrate(50);

            // Discards any earlier DataSet, so each press produces exactly one MelaMeli row and
            // fresh dasha tables.
            createMelaMeliDS();

            HoroCommon.ConfigValue configValue = new HoroCommon.ConfigValue();
            configValue.setConfigValue();

            // The key is made before the models are rebuilt, because the same value goes into the
            // MelaMeli row and both getDashaTable calls.
            primaryID = Guid.NewGuid().ToString();
            // Recomputes both people from the current inputs; either model comes back null if its
            // date or place is missing.
            calcMaleRashiNakshathra();
            calcFemaleRashiNakshathra();

            MelaMeliBL melaMeliBL = new MelaMeliBL();
            if (melaMeliModelMale != null && melaMeliModelFemale != null)
            {
                DataRow dr = melaDS.Tables["MelaMeli"].NewRow();
                dr["PrimaryID"] = primaryID;
                dr["MaleDOB"] = melaMeliModelMale.dob;
                dr["FemaleDOB"] = melaMeliModelFemale.dob;
                dr["MaleRashi"] = melaMeliModelMale.rashiName;
                dr["FemaleRashi"] = melaMeliModelFemale.rashiName;
                dr["MaleNakshathra"] = melaMeliModelMale.nakName;
                dr["FemaleNakshathra"] = melaMeliModelFemale.nakName;

                //Dina + Gana + Mahendra + Stree + Yoni + Rashi + Rashyadi + Rajju + Vashya + Vedha = 36
                string rashyadi = melaMeliModelFemale.nakNo + "_" + melaMeliModelFemale.rashiNo
                                + "_" + melaMeliModelMale.nakNo + "_" + melaMeliModelMale.rashiNo;

                int kutaGrade = 0;
                // kutaDetails row 0 holds each criterion's description and row 1 holds its points.
                // Columns 1 to 10 are the ten kutas, 11 is the total, 13 and 14 are dosha text,
                // and 15 and 16 are Varna and Naadi. Column 12 is not read here. kutaGrade receives a
                // grade that getFinal uses later.
                string[,] kutaDetails = melaMeliBL.getDashaKuta(rashyadi, melaMeliModelFemale, melaMeliModelMale, out kutaGrade);
                dr["DinaKuta"] = kutaDetails[0, 1];
                dr["DinaKutaGuna"] = kutaDetails[1, 1];
                dr["GanaKuta"] = kutaDetails[0, 2];
                dr["GanaKutaGuna"] = kutaDetails[1, 2];
                dr["MahendraKuta"] = kutaDetails[0, 3];
                dr["MahendraKutaGuna"] = kutaDetails[1, 3];
                dr["StreeDeergha"] = kutaDetails[0, 4];
                dr["StreeDeerghaGuna"] = kutaDetails[1, 4];
                dr["YoniKuta"] = kutaDetails[0, 5];
                dr["YoniKutaGuna"] = kutaDetails[1, 5];
                dr["RashiKuta"] = kutaDetails[0, 6];
                dr["RashiKutaGuna"] = kutaDetails[1, 6];
                dr["RashyadhipaKuta"] = kutaDetails[0, 7];
                dr["RashyadhipaGuna"] = kutaDetails[1, 7];
                dr["RajjuKuta"] = kutaDetails[0, 8];
                dr["RajjuKutaGuna"] = kutaDetails[1, 8];
                dr["VashyaKuta"] = kutaDetails[0, 9];
                dr["VashyaKutaGuna"] = kutaDetails[1, 9];
                dr["VedhaKuta"] = kutaDetails[0, 10];
                dr["VedhaKutaGuna"] = kutaDetails[1, 10];
                dr["VarnaKuta"] = kutaDetails[0, 15];
                dr["VarnaKutaGuna"] = kutaDetails[1, 15];
                dr["naadiKuta"] = kutaDetails[0, 16];
                dr["naadiKutaGuna"] = kutaDetails[1, 16];

                dr["NakKuta"] = kutaDetails[0, 11];
                // Row 1 of column 11 must hold a parseable number, or double.Parse throws and no
                // row is added.
                dr["GunaTot"] = double.Parse(kutaDetails[1, 11]);

                // The total is scaled against 36 and cut, not rounded, to five characters. For
                // example, 19 gives 52.7777… and is stored as "52.77", while 27 gives "75"
                // unchanged. The column is typed double, so the string is converted when assigned.
                double gunaPercent = double.Parse(kutaDetails[1, 11]) * 100 / 36;
                if (gunaPercent.ToString().Length > 5)
                    dr["GunaTotPer"] = gunaPercent.ToString().Substring(0, 5);
                else
                    dr["GunaTotPer"] = gunaPercent.ToString();
                dr["VedadiDosha"] = kutaDetails[0, 13];
                dr["EkaNakshatra"] = kutaDetails[0, 14];

                // Only indices 1 to 12 are read, so getKundali must return at least 13 entries.
                // Index 0 is not stored.
                string[] Km = melaMeliBL.getKundali(melaMeliModelMale.personHoro.varga);
                dr["KM1"] = Km[1];
                dr["KM2"] = Km[2];
                dr["KM3"] = Km[3];
                dr["KM4"] = Km[4];
                dr["KM5"] = Km[5];
                dr["KM6"] = Km[6];
                dr["KM7"] = Km[7];
                dr["KM8"] = Km[8];
                dr["KM9"] = Km[9];
                dr["KM10"] = Km[10];
                dr["KM11"] = Km[11];
                dr["KM12"] = Km[12];

                string[] Kf = melaMeliBL.getKundali(melaMeliModelFemale.personHoro.varga);
                dr["KF1"] = Kf[1];
                dr["KF2"] = Kf[2];
                dr["KF3"] = Kf[3];
                dr["KF4"] = Kf[4];
                dr["KF5"] = Kf[5];
                dr["KF6"] = Kf[6];
                dr["KF7"] = Kf[7];
                dr["KF8"] = Kf[8];
                dr["KF9"] = Kf[9];
                dr["KF10"] = Kf[10];
                dr["KF11"] = Kf[11];
                dr["KF12"] = Kf[12];

                //Papa Samyate Sapthnashtana 
                Hashtable htFemale = melaMeliBL.getSapthnashtanaPapaSamyate(melaMeliModelFemale, "f");                
                dr["PapaSamyateF"] = htFemale["Prediction"].ToString();
                Hashtable htMale = melaMeliBL.getSapthnashtanaPapaSamyate(melaMeliModelMale, "m");
                dr["PapaSamyateM"] = htMale["Prediction"].ToString();
                dr["PapaPredictM"] = htMale["PapaPredict"].ToString();
                dr["PapaPredictF"] = htFemale["PapaPredict"].ToString();
                dr["SamyateCalc"] = melaMeliBL.getPapaComparison(htFemale, htMale);

                // papaSamyateGrade feeds both getSapthamaShtamaGrade and getFinal, so it must be
                // computed before either of them.
                int papaSamyateGrade = melaMeliBL.getPapaSamyateGrade(htFemale, htMale);                
                string ShasthSaptemaDosha = string.Empty;
                // Besides the grade, this fills the text stored in the "78Dosha" column.
                int sapthamaAshtamaGrade = melaMeliBL.getSapthamaShtamaGrade(htFemale, htMale, papaSamyateGrade, out ShasthSaptemaDosha);
                dr["78Dosha"] = ShasthSaptemaDosha;


                string s = string.Empty;
                string sMale = string.Empty;
                string sFemale = string.Empty;
                // Each call returns a dasha table tied to primaryID that is merged into the empty
                // table of the same side. The out strings sFemale and sMale become the Shishta
                // columns.
                melaDS.Tables["DashaFemale"].Merge(melaMeliBL.getDashaTable(melaMeliModelFemale, primaryID, out s, out sFemale));
                melaDS.Tables["DashaMale"].Merge(melaMeliBL.getDashaTable(melaMeliModelMale, primaryID, out s, out sMale));

                dr["ShishtaMale"] = sMale;
                dr["ShishtaFemale"] = sFemale;

                dr["AgeMale"] = horoUtil.getAge(melaMeliModelMale.dob);
                dr["AgeFemale"] = horoUtil.getAge(melaMeliModelFemale.dob);
                // The female nakshatra is passed first and the male second.
                dr["AyaVyaya"] = melaMeliBL.getAyaVyaya(melaMeliModelFemale.nakNo, melaMeliModelMale.nakNo);

                int DalpatyaMgt = 0;
                // This reads the dasha tables merged just above, so the merges must come first. It
                // also yields DalpatyaMgt, which getFinal needs.
                dr["EkaKalaSandhi"] = melaMeliBL.checkEkaKalaSandhi(melaDS.Tables["DashaFemale"], melaDS.Tables["DashaMale"]
                                     , primaryID, melaMeliModelFemale.dob, melaMeliModelFemale.personHoro.varga
                                     , melaMeliModelMale.personHoro.varga, out DalpatyaMgt);

                //Overall Comparison
                int finalGrade = 0; string compatibility = string.Empty;
                // The final grade combines kutaGrade from the kuta scoring, papaSamyateGrade,
                // sapthamaAshtamaGrade and DalpatyaMgt, so every step above has to run first.
                dr["Final"] = melaMeliBL.getFinal(kutaGrade, papaSamyateGrade, sapthamaAshtamaGrade, DalpatyaMgt, out finalGrade, out compatibility);
                dr["FinalGrade"] = finalGrade;
                dr["Compatibility"] = compatibility;

                // DayOfWeek is converted to its .NET number, 0 for Sunday through 6 for Saturday,
                // before the name is looked up.
                dr["WeekM"] = panchangaDB.varaNames(Convert.ToInt32(melaMeliModelMale.dob.DayOfWeek));
                dr["WeekF"] = panchangaDB.varaNames(Convert.ToInt32(melaMeliModelFemale.dob.DayOfWeek));

                // PrimaryID is the table's key. Because the DataSet is recreated and the GUID is
                // new on each press, the row never collides.
                melaDS.Tables["MelaMeli"].Rows.Add(dr);

                //Goto Matching Page 
                Intent intent = new Intent(this, typeof(SelectMatchMake));
                StartActivity(intent);
            }
            else
                showMsg("Please enter details!...");
        }

        void showMsg(string msg)
        {
            // A one-button alert. The OK handler only writes to the console, and the dialog closes
            // when the button is pressed.
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            AlertDialog alert = builder.Create();
            alert.SetTitle("Astro Lite");
            alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            alert.SetMessage(msg);
            alert.SetButton("OK", (s, e) =>
            {
                Console.WriteLine("OK Button clicked, alert dismissed");
            });

            alert.Show();            
        }

        void spTFMale_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // Keeps the text before the first space, upper-cased; an entry "ab cd" gives "AB".
            tfMale = spinner.GetItemAtPosition(e.Position).ToString().ToUpper().Split(' ')[0];
            // The male model is recalculated at once with the new format.
            calcMaleRashiNakshathra();            
        }

        void spTFFemale_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            tfFemale = spinner.GetItemAtPosition(e.Position).ToString().ToUpper().Split(' ')[0];
            calcFemaleRashiNakshathra();            
        }

        void btnMPlace_Click(object sender, EventArgs e)
        {
            // Request code 2 marks a male place and 1 a female place; OnActivityResult relies on
            // these values.
            Intent intent = new Intent(this, typeof(FavoritePlace));
            StartActivityForResult(intent, 2);
        }
        
        void btnFPlace_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(FavoritePlace));
            StartActivityForResult(intent, 1);
        }

        void btnMTime_Click(object sender, EventArgs e)
        {
            // Dialog ids are 0 for female date, 1 for female time, 3 for male date and 4 for male
            // time. Activity.ShowDialog calls OnCreateDialog only the first time an id is shown
            // and reuses that dialog afterwards.
            ShowDialog(4);
        }

        void btnFTime_Click(object sender, EventArgs e)
        {
            ShowDialog(1);
        }

        void btnMDate_Click(object sender, EventArgs e)
        {
            ShowDialog(3);
        }

        void btnFDate_Click(object sender, EventArgs e)
        {
            ShowDialog(0);
        }

        /// <summary>
        /// Builds the picker for a dialog id using the current field values. Any id other than 0,
        /// 1, 3 or 4 returns null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case 0:  // female birthday date dialog
                    // DatePickerDialog takes a zero-based month, hence Month - 1.
                    return new DatePickerDialog(this, OnFemaleDateSet, fDate.Year, fDate.Month - 1, fDate.Day);
                case 1:  // female birthday time dialog
                    // The final false makes the picker use a 12-hour clock, while the stored hour
                    // stays 0 to 23.
                    return new TimePickerDialog(this, TimePickerCallbackFemale, fHour, fMinute, false);
                case 3:  // male birthday date dialog
                    return new DatePickerDialog(this, OnMaleDateSet, mDate.Year, mDate.Month - 1, mDate.Day);
                case 4:  // male birthday time dialog
                    return new TimePickerDialog(this, TimePickerCallbackMale, mHour, mMinute, false);
            }
            return null;
        }

        private void OnFemaleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Only the date part is used later, because the calc methods start from fDate.Date.
            fDate = e.Date;
            UpdateDateDisplay();
        }

        private void OnMaleDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            mDate = e.Date;
            UpdateDateDisplay();
        }

        /// <summary>
        /// Minutes are padded and hours are not, so 14 hours and 5 minutes shows as "14:05" and
        /// 9:30 shows as "9:30".
        /// </summary>
        private void UpdateTimeDisplay()
        {
            btnMTime.Text = string.Format("{0}:{1}", mHour, mMinute.ToString().PadLeft(2, '0'));
            btnFTime.Text = string.Format("{0}:{1}", fHour, fMinute.ToString().PadLeft(2, '0'));
            // Both people are recalculated even when only one time changed.
            calcFemaleRashiNakshathra();
            calcMaleRashiNakshathra();
        }

        private void UpdateDateDisplay()
        {
            // Shows day, month and year, for example "07/03/1990".
            btnMDate.Text = mDate.ToString("dd/MM/yyyy");
            btnFDate.Text = fDate.ToString("dd/MM/yyyy");
            calcFemaleRashiNakshathra();
            calcMaleRashiNakshathra();
        }

        private void TimePickerCallbackMale(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            mHour = e.HourOfDay;
            mMinute = e.Minute;
            UpdateTimeDisplay();
        }

        private void TimePickerCallbackFemale(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            fHour = e.HourOfDay;
            fMinute = e.Minute;
            UpdateTimeDisplay();
        }

        /// <summary>
        /// Both branches read the shared DroidModel.placeFields set by the place screen. A
        /// cancelled result or an empty placeName leaves the earlier place and labels unchanged.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == 1)
                if (resultCode == Result.Ok && !string.IsNullOrEmpty(DroidModel.placeFields.placeName))
                {
                    femalePlace = DroidModel.placeFields;
                    btnFPlace.Text = femalePlace.placeName;
                    calcFemaleRashiNakshathra();
                }
            if (requestCode == 2)
                if (resultCode == Result.Ok && !string.IsNullOrEmpty(DroidModel.placeFields.placeName))
                {
                    malePlace = DroidModel.placeFields;
                    btnMPlace.Text = malePlace.placeName;
                    calcMaleRashiNakshathra();
                }
        }

        /// <summary>
        /// Builds the birth moment from fDate's date plus fHour and fMinute; a date with 14 and 30
        /// becomes 14:30 that day. setTimeCorrectionFormat may then adjust it by ref according to
        /// tfFemale before the chart is computed.
        /// </summary>
        void calcFemaleRashiNakshathra()
        {
            if (plValidation("f"))
            {

                DateTime fDob;
                fDob = fDate.Date;
                fDob = fDob.AddHours(fHour);
                fDob = fDob.AddMinutes(fMinute);
                horoUtil.setTimeCorrectionFormat(ref fDob, tfFemale);
                melaMeliModelFemale = getRashiNakshathra(femalePlace.zoneHour, femalePlace.zoneMinte, femalePlace.posNeg
                                                    , femalePlace.northSouth
                                                    , femalePlace.longDegree, femalePlace.longMinute
                                                    , femalePlace.latDegree, femalePlace.latMinute, femalePlace.eastWest
                                                    , fDob, "f", HoroCommon.ConfigValue.langCode);

                // The label shows nakshatra name and pada as "name:pada", and the second label
                // shows the rashi.
                lblFDet1.Text = melaMeliModelFemale.nakName + ":" + melaMeliModelFemale.padaNo;
                lblFDet2.Text = melaMeliModelFemale.rashiName;
                // The corrected birth moment is stored after the model is built. btnGO uses it for
                // the DOB, age and weekday columns.
                melaMeliModelFemale.dob = fDob;
            }
            else
                melaMeliModelFemale = null;
        }

        void calcMaleRashiNakshathra()
        {
            // Mirrors the female calculation, using the male fields and tfMale. The pada label is
            // separated by " : ".
            if (plValidation("m"))
            {
                DateTime mDob;
                mDob = mDate.Date;
                mDob = mDob.AddHours(mHour);
                mDob = mDob.AddMinutes(mMinute);
                horoUtil.setTimeCorrectionFormat(ref mDob, tfMale);
                melaMeliModelMale = getRashiNakshathra(malePlace.zoneHour, malePlace.zoneMinte, malePlace.posNeg
                                                   , malePlace.northSouth
                                                   , malePlace.longDegree, malePlace.longMinute
                                                   , malePlace.latDegree, malePlace.latMinute, malePlace.eastWest
                                                   , mDob, "m", HoroCommon.ConfigValue.langCode);
                lblMDet1.Text = melaMeliModelMale.nakName + " : " + melaMeliModelMale.padaNo;
                lblMDet2.Text = melaMeliModelMale.rashiName;
                melaMeliModelMale.dob = mDob;

            }
            else
                melaMeliModelMale = null;
        }

        /// <summary>
        /// Builds a PersonHoro from the place and birth data, then derives the numbers from plnt[2]
        /// alone. Multiplying by 0.075 splits 360 into 27 equal parts, giving nakNo. The fractional
        /// part times 4 gives the pada, and dividing by 30 gives the rashi. For a value from 0 up
        /// to 360, nakNo is 1 to 27, padaNo 1 to 4 and rashiNo 1 to 12.
        /// </summary>
        private MelaMeliModel getRashiNakshathra(double zHour, double zMinute, string pn, string ns, double longdeg, double longmt, double latdeg, double latmt, string ew, DateTime dob, string sex, string languageCode)
        {
            MelaMeliModel melaMeliModel = new MelaMeliModel();

            melaMeliModel.personHoro = new HoroScope.PersonHoro(zHour, zMinute, pn, ns, longdeg, longmt,
                latdeg, latmt, ew, dob, sex);

            //Nakshatra No
            melaMeliModel.nakNo = (int)((melaMeliModel.personHoro.plnt[2]) * (0.075)) + 1;
            melaMeliModel.nakName = panchangaDB.nakshathraNames(melaMeliModel.nakNo);
            //Pada No
            double dvPada = (melaMeliModel.personHoro.plnt[2]) * (0.075);
            // For example, plnt[2] of 100 gives 7.5, so nakNo is 8. The fraction 0.5 gives padaNo
            // 3, and 100 / 30 gives rashiNo 4.
            melaMeliModel.padaNo = (int)((dvPada - (int)(dvPada)) * 4 + 1);

            //Rashi No
            melaMeliModel.rashiNo = (int)(melaMeliModel.personHoro.plnt[2] / 30) + 1;
            // rashiNameFetching is given a zero-based index, so rashiNo 4 is looked up as 3.
            melaMeliModel.rashiName = panchangaDB.rashiNameFetching(melaMeliModel.rashiNo - 1);

            return melaMeliModel;
        }

        private void createMelaMeliDS()
        {
            // Every column name assigned in btnGO must exist here, or the assignment throws.
            // MaleName and FemaleName are never assigned in btnGO and stay DBNull.
            melaDS = new DataSet();

            DataTable table = melaDS.Tables.Add("MelaMeli");
            table.Columns.Add("PrimaryID", typeof(string));
            table.Columns.Add("MaleName", typeof(string));
            table.Columns.Add("FemaleName", typeof(string));
            table.Columns.Add("MaleDOB", typeof(DateTime));
            table.Columns.Add("FemaleDOB", typeof(DateTime));
            table.Columns.Add("MaleRashi", typeof(string));
            table.Columns.Add("FemaleRashi", typeof(string));
            table.Columns.Add("MaleNakshathra", typeof(string));
            table.Columns.Add("FemaleNakshathra", typeof(string));
            table.Columns.Add("DinaKuta", typeof(string));
            table.Columns.Add("DinaKutaGuna", typeof(string));
            table.Columns.Add("GanaKuta", typeof(string));
            table.Columns.Add("GanaKutaGuna", typeof(string));
            table.Columns.Add("MahendraKuta", typeof(string));
            table.Columns.Add("MahendraKutaGuna", typeof(string));
            table.Columns.Add("StreeDeergha", typeof(string));
            table.Columns.Add("StreeDeerghaGuna", typeof(string));
            table.Columns.Add("YoniKuta", typeof(string));
            table.Columns.Add("YoniKutaGuna", typeof(string));
            table.Columns.Add("RashiKuta", typeof(string));
            table.Columns.Add("RashiKutaGuna", typeof(string));
            table.Columns.Add("RashyadhipaKuta", typeof(string));
            table.Columns.Add("RashyadhipaGuna", typeof(string));
            table.Columns.Add("RajjuKuta", typeof(string));
            table.Columns.Add("RajjuKutaGuna", typeof(string));
            table.Columns.Add("VashyaKuta", typeof(string));
            table.Columns.Add("VashyaKutaGuna", typeof(string));
            table.Columns.Add("VedhaKuta", typeof(string));
            table.Columns.Add("VedhaKutaGuna", typeof(string));
            table.Columns.Add("NakKuta", typeof(string));
            table.Columns.Add("VarnaKuta", typeof(string));
            table.Columns.Add("VarnaKutaGuna", typeof(string));
            table.Columns.Add("naadiKuta", typeof(string));
            table.Columns.Add("naadiKutaGuna", typeof(string));
            table.Columns.Add("GunaTot", typeof(double));
            // Typed double, so the truncated percentage string from btnGO is converted on
            // assignment.
            table.Columns.Add("GunaTotPer", typeof(double));
            table.Columns.Add("VedadiDosha", typeof(string));
            table.Columns.Add("EkaNakshatra", typeof(string));
            //78 Dosha
            table.Columns.Add("78Dosha", typeof(string));
            table.Columns.Add("ShishtaMale", typeof(string));
            table.Columns.Add("ShishtaFemale", typeof(string));

            table.Columns.Add("AgeMale", typeof(string));
            table.Columns.Add("AgeFemale", typeof(string));

            table.Columns.Add("PapaSamyateM", typeof(string));
            table.Columns.Add("PapaSamyateF", typeof(string));
            table.Columns.Add("PapaPredictF", typeof(string));
            table.Columns.Add("PapaPredictM", typeof(string));
            table.Columns.Add("SamyateCalc", typeof(string));
            table.Columns.Add("EkaKalaSandhi", typeof(string));

            table.Columns.Add("AyaVyaya", typeof(string));
            table.Columns.Add("Final", typeof(string));
            // Typed string, while btnGO stores the int grade, so the number is converted to text.
            table.Columns.Add("FinalGrade", typeof(string));

            //Result
            table.Columns.Add("KM1", typeof(string));
            table.Columns.Add("KM2", typeof(string));
            table.Columns.Add("KM3", typeof(string));
            table.Columns.Add("KM4", typeof(string));
            table.Columns.Add("KM5", typeof(string));
            table.Columns.Add("KM6", typeof(string));
            table.Columns.Add("KM7", typeof(string));
            table.Columns.Add("KM8", typeof(string));
            table.Columns.Add("KM9", typeof(string));
            table.Columns.Add("KM10", typeof(string));
            table.Columns.Add("KM11", typeof(string));
            table.Columns.Add("KM12", typeof(string));

            table.Columns.Add("KF1", typeof(string));
            table.Columns.Add("KF2", typeof(string));
            table.Columns.Add("KF3", typeof(string));
            table.Columns.Add("KF4", typeof(string));
            table.Columns.Add("KF5", typeof(string));
            table.Columns.Add("KF6", typeof(string));
            table.Columns.Add("KF7", typeof(string));
            table.Columns.Add("KF8", typeof(string));
            table.Columns.Add("KF9", typeof(string));
            table.Columns.Add("KF10", typeof(string));
            table.Columns.Add("KF11", typeof(string));
            table.Columns.Add("KF12", typeof(string));

            table.Columns.Add("Compatibility", typeof(string));
            //Day of Birth
            table.Columns.Add("WeekM", typeof(string));
            table.Columns.Add("WeekF", typeof(string));

            // set primary key for the MelaMeli table.
            DataColumn[] pk = new DataColumn[1];
            // The primary key on PrimaryID makes a second row with the same GUID throw when added.
            pk[0] = melaDS.Tables["MelaMeli"].Columns["PrimaryID"];
            melaDS.Tables["MelaMeli"].PrimaryKey = pk;

            // DashaMale and DashaFemale share one schema and start empty; getDashaTable results
            // are merged into them, and checkEkaKalaSandhi reads them.
            table = melaDS.Tables.Add("DashaMale");
            table.Columns.Add("DashaID", typeof(string));
            table.Columns.Add("Dasha", typeof(string));
            table.Columns.Add("Graha", typeof(string));
            table.Columns.Add("GrahaPos", typeof(string));
            table.Columns.Add("StartDt", typeof(string));
            table.Columns.Add("EndDt", typeof(string));
            table.Columns.Add("StDt", typeof(DateTime));
            table.Columns.Add("EnDt", typeof(DateTime));
            table.Columns.Add("Remarks", typeof(string));

            table = melaDS.Tables.Add("DashaFemale");
            table.Columns.Add("DashaID", typeof(string));
            table.Columns.Add("Dasha", typeof(string));
            table.Columns.Add("Graha", typeof(string));
            table.Columns.Add("GrahaPos", typeof(string));
            table.Columns.Add("StartDt", typeof(string));
            table.Columns.Add("EndDt", typeof(string));
            table.Columns.Add("StDt", typeof(DateTime));
            table.Columns.Add("EnDt", typeof(DateTime));
            table.Columns.Add("Remarks", typeof(string));
        }

        /// <summary>
        /// Returns false when the chosen person's date is MinValue or place code is null or empty.
        /// Any sex other than "m" or "f", in any case, returns true without checks.
        /// </summary>
        bool plValidation(string sex)
        {
            if (sex.ToLower() == "m")
            {
                if (mDate == DateTime.MinValue)
                    return false;
                if (malePlace.placeCode == null)
                    return false;
                if (string.IsNullOrEmpty(malePlace.placeCode))
                    return false;
            }
            else if (sex.ToLower() == "f")
            {
                if (fDate == DateTime.MinValue)
                    return false;
                if (femalePlace.placeCode == null)
                    return false;
                if (string.IsNullOrEmpty(femalePlace.placeCode))
                    return false;
            }
            return true;
        }

    }
}
