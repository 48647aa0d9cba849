/*
 * Lets the user pick a place and a date, then shows the panchanga computed for them. The place is
 * not kept in this activity but in the shared DroidModel.placeFields, which is read back after
 * FavoritePlace returns and used both to label the place button and to feed the zone and
 * coordinates to NityaPanchangaBL. The date starts as today and changes only through the date
 * picker dialog. Go turns the resulting DataSet into HTML and hands it to PanchangaResult as a
 * string extra.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using DroidBL.Model;
using System.Data;
using HoroScope;

namespace AstroLiteGold
{
    [Activity(Label = "Nitya Panchanga")]
    public class NityaPanchanga : Activity
    {
        /// <summary>
        /// Date for the reckoning; set to today (midnight) on creation and replaced whenever the
        /// picker reports a choice.
        /// </summary>
        DateTime date;
        Button btnPlace;
        Button btnDate;
        Vibrator mVibrator;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Nitya_Panchanga);
            btnPlace = (Button)FindViewById(Resource.Id.btnPlace);
            btnDate = (Button)FindViewById(Resource.Id.btnDate);
            Button btnGo = (Button)FindViewById(Resource.Id.btnNPGo);
            Button btnClose = (Button)FindViewById(Resource.Id.btnNPClose);
            ImageView imgHeader = (ImageView)FindViewById(Resource.Id.imgNityaHeader);
            imgHeader.SetImageResource(Resource.Drawable.Nitya_Header);
            imgHeader.SetScaleType(ImageView.ScaleType.FitStart);
            // ShowDialog(0) goes through OnCreateDialog, whose case 0 builds the date picker, so
            // the two ids must stay equal.
            btnDate.Click += delegate { ShowDialog(0); };
            date = DateTime.Today;
            UpdateDateDisplay();
            btnPlace.Click += new EventHandler(btnPlace_Click);
            btnGo.Click += new EventHandler(btnGO_Click);
            btnClose.Click += new EventHandler(btnClose_Click);
            // A place chosen on an earlier visit is still in the shared model, so its name is
            // shown straight away.
            if (!String.IsNullOrEmpty(DroidModel.placeFields.placeName))
            {
                btnPlace.Text = DroidModel.placeFields.placeName;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Finish();
        }

        private void btnGO_Click(object sender, EventArgs e)
        {
            if (plValidate())
            {
                // A 50 ms vibration acknowledges the tap before the calculation runs.
                mVibrator = (Vibrator)GetSystemService(Context.VibratorService);
                mVibrator.Vibrate(50);
                NityaPanchangaBL bl = new NityaPanchangaBL();
                // Zone, latitude and longitude all come from the shared place model; only the date
                // is local to this screen.
                DataSet result = bl.getPanchanga(DroidModel.placeFields.zoneHour, DroidModel.placeFields.zoneMinte, DroidModel.placeFields.posNeg, DroidModel.placeFields.northSouth, DroidModel.placeFields.longDegree, DroidModel.placeFields.longMinute,
                                                 DroidModel.placeFields.latDegree, DroidModel.placeFields.latMinute, DroidModel.placeFields.eastWest, date, "STANDARD");
                string htmlData = DroidBL.DroidHelper.getPanchangaHTML(result);
                // The HTML travels as the "data" string extra, the key PanchangaResult reads.
                Intent nextActivity = new Intent(this, typeof(PanchangaResult));
                nextActivity.PutExtra("data", htmlData);
                StartActivity(nextActivity);
            }
        }

        /// <summary>
        /// A place counts as chosen only when placeCode is non-empty; the button label uses
        /// placeName, so a name alone does not pass this check.
        /// </summary>
        private bool plValidate()
        {
            bool result = true;
            if (String.IsNullOrEmpty(DroidModel.placeFields.placeCode))
            {
                ShowMsg("Select Place!...");
                result = false;
            }
            return result;

        }

        private void ShowMsg(String msg)
        {
            AlertDialog.Builder dialog = new AlertDialog.Builder(this);
            AlertDialog alert = dialog.Create();
            alert.SetTitle("An Alert");
            alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            alert.SetMessage(msg);
            // The handler only logs; tapping OK closes the dialog by itself.
            alert.SetButton("OK", (c, ev) =>
            {
                Console.WriteLine("OK Button clicked, alert dismissed");
            });
            alert.Show();
        }

        private void btnPlace_Click(object sender, EventArgs e)
        {
            var nextActivity = new Intent(this, typeof(FavoritePlace));
            // Request code 2 is the one matched in OnActivityResult below.
            StartActivityForResult(nextActivity, 2);
        }

        void UpdateDateDisplay()
        {
            // Day and month are padded to two digits, in day/month/year order.
            btnDate.Text = "Date : " + date.ToString("dd/MM/yyyy");
        }

        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDateDisplay();
        }

        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case 0:
                    // Android months run 0 to 11, so the month is lowered by one: March (3) is
                    // passed as 2.
                    return new DatePickerDialog(this, OnDateSet, date.Year, (date.Month - 1), date.Day);
            }
            return null;
        }

        /// <summary>
        /// The chosen place comes back through DroidModel.placeFields, not through the intent, so
        /// only the request and result codes are checked; a cancelled pick leaves the label
        /// unchanged.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == 2)
            {
                if (resultCode == Result.Ok)
                {
                    if (!String.IsNullOrEmpty(DroidModel.placeFields.placeName))
                    {
                        btnPlace.Text = DroidModel.placeFields.placeName;
                    }
                    else
                    {
                        btnPlace.Text = "Select Place...";
                    }
                }
            }
        }
    }
}
