/*
 * Collects the inputs for a chart: date, time, a time-format choice from a spinner, gender, a
 * place held in DroidModel.placeFields, and six values edited in the AMInput activity. OnCreate
 * shows the Licence activity on two of its four random outcomes, and wires the screen only on the
 * others. In that case the same wiring runs later in OnActivityResult under request code 3, once
 * Licence returns Ok. The Go button combines the fields into one DateTime, builds the chart
 * through DroidHelper.createHoro and opens SelectOption, or ShowError if building throws. Request
 * codes 0, 2 and 3 route results from AMInput, the place screens and Licence back into the fields.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using DroidBL;
using DroidBL.Model;
using HoroScope;
using MelaMeli;
using AstroLiteGold;

namespace AstroLiteGold
{
    [Activity(Label = "AstroLiteGold")]
    public class PrashnaDetail : Activity
    {
        /// <summary>
        /// These ids are passed to ShowDialog by the date and time buttons, and OnCreateDialog
        /// switches on them to choose which picker to build.
        /// </summary>
        private const int DATE_DIALOG_ID = 0;
        private const int TIME_DIALOG_ID = 1;

        private int hour;
        private int minute;
        private DateTime date;

        /// <summary>
        /// These six values start at these defaults, go to AMInput as string extras and to
        /// createHoro on Go, and are replaced only when AMInput returns Ok under request code 0.
        /// </summary>
        private int swarna = 1;
        private int pruchchaka = 1;
        private string ashtaMangalaNo = "444";
        private int janmaRashi = 1;
        private int numTambula = 1;
        private int sprushtanga = 1;

        /// <summary>
        /// Static, so it holds the last "RECVAL" extra for every instance. "H" hides the AM input
        /// button, and the value is passed on to SelectOption as "value".
        /// </summary>
        public static string recVal = string.Empty;

        private Button dtDate;
        private Button dtTime;
        private Button btnPlaceList;
        private Button btnViewPlace;
        private Button btnAMInput;
        private Button btnGo;
        private Button btnClose;
        private Spinner spinner;
        private RadioButton rbMale;
        private String timeFormat;
        private String sex;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Set our view from the "Prashna" layout resource
            SetContentView(Resource.Layout.Prashna);
            recVal = this.Intent.GetStringExtra("RECVAL");
            Random rnd = new Random();

            // Random.Next(1, 5) returns 1 to 4, so the Licence branch is taken for 2 or 4, on
            // about half of launches. Otherwise the screen is wired at once with a header that has
            // no licensee name.
            int v1 = rnd.Next(1, 5);

            if (v1 == 2 || v1 == 4)
            {
                Intent licence = new Intent(this, typeof(AstroLiteGold.Licence));
                // Request code 3 brings the result back to OnActivityResult, which wires the
                // screen on Ok and closes this activity on any other result.
                StartActivityForResult(licence, 3);
            }
            else
            {
                ImageView img1 = FindViewById<ImageView>(Resource.Id.img1);
                img1.SetImageResource(Resource.Drawable.a1);

                TextView txt1 = FindViewById<TextView>(Resource.Id.txtHeader);
                txt1.Text = "Licensee : ";

                // Date
                dtDate = FindViewById<Button>(Resource.Id.btnDate);
                dtDate.Click += delegate { ShowDialog(DATE_DIALOG_ID); };
                // DateTime.Today has a midnight time part. btnGo_Click adds hour and minute to it,
                // so the time of day is never taken from date.
                date = DateTime.Today;
                // Display the current date
                UpdateDateDisplay();

                // Time
                dtTime = FindViewById<Button>(Resource.Id.btnTime);
                dtTime.Click += delegate { ShowDialog(TIME_DIALOG_ID); };
                hour = DateTime.Now.Hour;
                minute = DateTime.Now.Minute;
                UpdateTimeDisplay();

                // Initialize spinner and bind event
                spinner = FindViewById<Spinner>(Resource.Id.spinTime);
                this.spinner.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);

                var adapter = ArrayAdapter.CreateFromResource(this, Resource.Array.time, Android.Resource.Layout.SimpleSpinnerItem);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                this.spinner.Adapter = adapter;

                // Gender
                rbMale = FindViewById<RadioButton>(Resource.Id.rbMale);

                // Button place list
                btnPlaceList = FindViewById<Button>(Resource.Id.btnPlaceList);
                this.btnPlaceList.Click += new EventHandler(btnPlaceList_Click);

                // A place chosen earlier stays in the static DroidModel.placeFields, so its name
                // is shown at once if a place code is already set.
                if (!String.IsNullOrEmpty(DroidModel.placeFields.placeCode))
                {
                    btnPlaceList.Text = DroidModel.placeFields.placeName;
                }

                // Button View place
                btnViewPlace = FindViewById<Button>(Resource.Id.btnViewPlace);
                this.btnViewPlace.Click += new EventHandler(btnViewPlace_Click);

                // Enable AM Input
                btnAMInput = FindViewById<Button>(Resource.Id.btnAMInput);
                this.btnAMInput.Click += new EventHandler(btnAMInput_Click);
                btnAMInput.Visibility = ViewStates.Visible;
                // Visibility is set to Visible first and then hidden only for "H". Invisible keeps
                // the button's space in the layout.
                if (PrashnaDetail.recVal == "H")
                {
                    btnAMInput.Visibility = ViewStates.Invisible;
                }

                // Button go(ok)
                btnGo = FindViewById<Button>(Resource.Id.btnGo);
                this.btnGo.Click += new EventHandler(btnGo_Click);

                // Button close
                btnClose = FindViewById<Button>(Resource.Id.btnClose);
                this.btnClose.Click += new EventHandler(btnClose_Click);
            }
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            Finish();
        }

        private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // Only the first space-separated word of the item, upper-cased, is kept. For example
            // an item "abc def" gives "ABC". timeFormat stays null until the spinner raises this
            // event.
            string selectedItem = spinner.GetItemAtPosition(e.Position).ToString().ToUpper();
            timeFormat = selectedItem.Split(' ')[0];
        }

        void btnAMInput_Click(object sender, EventArgs e)
        {
            Intent amInput = new Intent(this, typeof(AstroLiteGold.AMInput));

            // The extra keys here must match the keys read back in OnActivityResult for request
            // code 0, including the spelling "pruchaka".
            amInput.PutExtra("swarna", swarna.ToString());
            amInput.PutExtra("pruchaka", pruchchaka.ToString());
            amInput.PutExtra("tambula", numTambula.ToString());
            amInput.PutExtra("amno", ashtaMangalaNo);
            amInput.PutExtra("janmarashi", janmaRashi.ToString());
            amInput.PutExtra("sprushtanga", sprushtanga.ToString());

            this.StartActivityForResult(amInput, 0);
        }

        void btnGo_Click(object sender, EventArgs ee)
        {
            // Vibrates for 50 milliseconds as feedback on the press.
            Vibrator vibrator = (Vibrator)this.GetSystemService(Context.VibratorService);
            vibrator.Vibrate(50);

            DateTime dob = new DateTime();
            DroidHelper droidHelper = new DroidHelper();
            // dob is date at midnight plus the chosen hour and minute. For example date 10/03/2024
            // with hour 14 and minute 30 gives 10/03/2024 14:30.
            dob = date;
            dob = dob.AddHours(hour);
            dob = dob.AddMinutes(minute);

            // Any state other than rbMale checked counts as female.
            if (rbMale.Checked)
            {
                sex = "M";
            }
            else
            {
                sex = "F";
            }

            // A chart is built only when a place code is set. Without one, only the alert below is
            // shown and nothing else happens.
            if (!String.IsNullOrEmpty(DroidModel.placeFields.placeCode))
            {
                try
                {
                    HoroUtil hUtil = new HoroUtil();
                    // dob is passed by ref, so it may be changed according to timeFormat before the
                    // chart is built. timeFormat stays null until the spinner reports a selection.
                    hUtil.setTimeCorrectionFormat(ref dob, timeFormat);

                    // The zone, latitude and longitude all come from the static placeFields. dob
                    // here is the value after the time correction above.
                    droidHelper.createHoro(DroidModel.placeFields.zoneHour, DroidModel.placeFields.zoneMinte,
                        DroidModel.placeFields.posNeg, DroidModel.placeFields.northSouth, DroidModel.placeFields.longDegree,
                        DroidModel.placeFields.longMinute, DroidModel.placeFields.latDegree, DroidModel.placeFields.latMinute,
                        DroidModel.placeFields.eastWest, dob, timeFormat, sex, swarna, pruchchaka, ashtaMangalaNo,
                        janmaRashi, numTambula, sprushtanga, DroidModel.placeFields.placeName);

                    // SelectOption is given the same recVal that this activity received.
                    Intent display = new Intent(this, typeof(AstroLiteGold.SelectOption));
                    display.PutExtra("value", PrashnaDetail.recVal);

                    this.StartActivity(display);

                }

                catch (Exception ex)
                {
                    // Any exception thrown by the correction or the chart building is caught here.
                    // Its full text, with the stack trace, is passed to ShowError.
                    Intent display = new Intent(this, typeof(AstroLiteGold.ShowError));
                    display.PutExtra("err", ex.ToString());
                    this.StartActivity(display);
                }
            }
            else
            {
                var alert = new Android.App.AlertDialog.Builder(this);
                AlertDialog dialog = alert.Create();

                dialog.SetTitle("An Alert");
                dialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
                dialog.SetMessage("Please select place...");
                // The OK handler only writes to the console. The dialog closes because a dialog
                // button was pressed.
                dialog.SetButton("OK", (s, e) => { Console.WriteLine("OK Button clicked, alert dismissed"); });
                dialog.Show();
            }
        }

        void btnViewPlace_Click(object sender, EventArgs e)
        {
            var view = new Intent(this, typeof(AstroLiteGold.ViewPlace));

            // This shares request code 2 with the place list, so both screens report back through
            // the same branch of OnActivityResult.
            this.StartActivityForResult(view, 2);
        }

        void btnPlaceList_Click(object sender, EventArgs e)
        {
            var placeList = new Intent(this, typeof(AstroLiteGold.FavoritePlace));

            this.StartActivityForResult(placeList, 2);
        }

        // updates the time we display in the TextView
        private void UpdateTimeDisplay()
        {
            // Only the minute is padded. For example hour 9 and minute 5 show "Time : 9:05", and
            // hour 14 shows "14", not a 12-hour value.
            dtTime.Text = "Time : " + String.Format("{0}:{1}", hour, minute.ToString().PadLeft(2, '0'));
        }

        // updates the date in the TextView
        private void UpdateDateDisplay()
        {
            dtDate.Text = "Date : " + date.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// The new date replaces date, which holds the date the picker returns. A time set earlier
        /// stays in hour and minute.
        /// </summary>
        private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }

        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {

                case DATE_DIALOG_ID:
                    // DatePickerDialog uses zero-based months, so March (Month 3) is passed as 2.
                    return new DatePickerDialog(this, OnDateSet, date.Year, date.Month - 1, date.Day);
                case TIME_DIALOG_ID:
                    // The last argument false asks for a 12-hour picker. The callback still
                    // receives HourOfDay in 0–23.
                    return new TimePickerDialog(this, TimePickerCallback, hour, minute, false);

            }
            // Any id other than the two dialog ids yields null.
            return null;
        }

        private void TimePickerCallback(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            hour = e.HourOfDay;
            minute = e.Minute;
            UpdateTimeDisplay();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == 2)
            {
                if (resultCode == Result.Ok)
                {
                    // The label is updated only when the returned extra "OK" equals "OK". An empty
                    // place name then resets the button to its prompt.
                    string status = data.GetStringExtra("OK");

                    if (status == "OK")
                    {
                        if (!String.IsNullOrEmpty(DroidModel.placeFields.placeName))
                        {
                            btnPlaceList.Text = DroidModel.placeFields.placeName;
                        }
                        else
                        {
                            btnPlaceList.Text = "Select Place...";
                        }
                    }
                }
            }
            else if (requestCode == 0)
            {
                if (resultCode == Result.Ok)
                {
                    // Each extra is parsed with int.Parse, so AMInput must return integer strings,
                    // or this throws. ashtaMangalaNo is kept as a string.
                    swarna = int.Parse(data.GetStringExtra("swarna"));
                    pruchchaka = int.Parse(data.GetStringExtra("pruchaka"));
                    numTambula = int.Parse(data.GetStringExtra("tambula"));
                    ashtaMangalaNo = data.GetStringExtra("amno");
                    janmaRashi = int.Parse(data.GetStringExtra("janmarashi"));
                    sprushtanga = int.Parse(data.GetStringExtra("sprushtanga"));
                }
            }
            else if (requestCode == 3)
            {
                // Licence activity
                if (resultCode == Result.Ok)
                {
                    // The Licence activity returns the licensee name under "Name", and it is shown
                    // in the header.
                    string name = data.GetStringExtra("Name");

                    ImageView img1 = FindViewById<ImageView>(Resource.Id.img1);
                    img1.SetImageResource(Resource.Drawable.a1);

                    TextView txt1 = FindViewById<TextView>(Resource.Id.txtHeader);
                    txt1.Text = "Licensee : " + name;

                    // Date
                    dtDate = FindViewById<Button>(Resource.Id.btnDate);
                    // The wiring from OnCreate runs here only on this path, because OnCreate
                    // skipped it when it started Licence.
                    dtDate.Click += delegate { ShowDialog(DATE_DIALOG_ID); };
                    date = DateTime.Today;
                    // Display the current date
                    UpdateDateDisplay();

                    // Time
                    dtTime = FindViewById<Button>(Resource.Id.btnTime);
                    dtTime.Click += delegate { ShowDialog(TIME_DIALOG_ID); };
                    hour = DateTime.Now.Hour;
                    minute = DateTime.Now.Minute;
                    UpdateTimeDisplay();

                    // Initialize spinner and bind event
                    spinner = FindViewById<Spinner>(Resource.Id.spinTime);
                    this.spinner.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);

                    var adapter = ArrayAdapter.CreateFromResource(this, Resource.Array.time, Android.Resource.Layout.SimpleSpinnerItem);
                    adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                    this.spinner.Adapter = adapter;

                    // Gender
                    rbMale = FindViewById<RadioButton>(Resource.Id.rbMale);

                    // Button place list
                    btnPlaceList = FindViewById<Button>(Resource.Id.btnPlaceList);
                    this.btnPlaceList.Click += new EventHandler(btnPlaceList_Click);

                    // Button View place
                    btnViewPlace = FindViewById<Button>(Resource.Id.btnViewPlace);
                    this.btnViewPlace.Click += new EventHandler(btnViewPlace_Click);

                    // Enable AM Input
                    btnAMInput = FindViewById<Button>(Resource.Id.btnAMInput);
                    this.btnAMInput.Click += new EventHandler(btnAMInput_Click);
                    btnAMInput.Visibility = ViewStates.Visible;
                    if (PrashnaDetail.recVal == "H")
                    {
                        btnAMInput.Visibility = ViewStates.Invisible;
                    }

                    // Button go(ok)
                    btnGo = FindViewById<Button>(Resource.Id.btnGo);
                    this.btnGo.Click += new EventHandler(btnGo_Click);

                    // Button close
                    btnClose = FindViewById<Button>(Resource.Id.btnClose);
                    this.btnClose.Click += new EventHandler(btnClose_Click);
                }
                else
                {
                    // Any result other than Ok from Licence, such as a cancel, closes this
                    // activity.
                    Finish();
                }
            }
        }
    }
}
