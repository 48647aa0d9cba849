/*
 * Builds a place record: name, latitude and longitude in degrees, minutes and hemisphere, and a
 * time zone in hours, minutes and sign. The values can come from a name search in ExtraPlaces
 * (request 1), from SearchByMap (request 2) or, for the zone alone, from ZoneSelect (request 3);
 * all arrive in OnActivityResult and are held as label text until OK. A label holding "--" is
 * treated as not yet set. OK writes the labels into the shared DroidModel.placeFields and finishes
 * with Result.Ok, while the favourite button appends the same values to LATLON.xml in the personal
 * folder.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Webkit;
using System.Data;
using DroidBL.Model;
using System.IO;
using Android.Net;

namespace AstroLiteGold
{
    [Activity(Label = "Search...")]    
    public class PlaceSearch : Activity
    {
        EditText txtSearch;
        EditText txtPlaceSearched;
        Button btnZone;
        Button btnMap;
        Button btnFav;
        Button btnOK;
        TextView lblLatDeg; TextView lblLatMt; TextView lblNS;
        TextView lblLongDeg; TextView lblLongMt; TextView lblEW; TextView lblZH; TextView lblZM; TextView lblPN;
        /// <summary>
        /// True after a map pick, false after a list pick; decides whether OK copies the
        /// coordinates from the labels into the shared model.
        /// </summary>
        bool isMapSelected;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Place_Search);
            txtSearch = FindViewById<EditText>(Resource.Id.txtSearch);
            Button btnSrc = FindViewById<Button>(Resource.Id.btnSearch);
            btnSrc.Click +=new EventHandler(btnSearch_Click);
            btnFav = FindViewById<Button>(Resource.Id.btnFav);
            btnFav.Click += new EventHandler(btnFav_Click);
            btnOK = FindViewById<Button>(Resource.Id.btnOK);
            btnOK.Click += new EventHandler(btnOK_Click);
            lblLatDeg = FindViewById<TextView>(Resource.Id.lblLatDeg);
            lblLatMt = FindViewById<TextView>(Resource.Id.lblLatMt);
            lblNS = FindViewById<TextView>(Resource.Id.lblNS);
            lblLongDeg = FindViewById<TextView>(Resource.Id.lblLongDeg);
            lblLongMt = FindViewById<TextView>(Resource.Id.lblLongMt);
            lblEW = FindViewById<TextView>(Resource.Id.lblEW);
            lblZH = FindViewById<TextView>(Resource.Id.lblZH);
            lblZM = FindViewById<TextView>(Resource.Id.lblZM);
            lblPN = FindViewById<TextView>(Resource.Id.lblPN);
            btnZone = FindViewById<Button>(Resource.Id.btnZone);
            btnZone.Click += new EventHandler(btnZone_Click);
            txtPlaceSearched = FindViewById<EditText>(Resource.Id.txtPlaceSearched);
            btnMap = FindViewById<Button>(Resource.Id.btnMap);
            btnMap.Click += new EventHandler(btnMap_Click);
            // A non-empty placeCode means a place is already held in the shared model, so its
            // values are shown for editing.
            if (!String.IsNullOrEmpty(DroidModel.placeFields.placeCode))
            {
                txtPlaceSearched.Text = DroidModel.placeFields.placeName;
                lblLatDeg.Text = DroidModel.placeFields.latDegree.ToString();
                lblLatMt.Text = DroidModel.placeFields.latMinute.ToString();
                lblNS.Text = DroidModel.placeFields.northSouth;
                lblLongDeg.Text = DroidModel.placeFields.longDegree.ToString();
                lblLongMt.Text = DroidModel.placeFields.longMinute.ToString();
                lblEW.Text = DroidModel.placeFields.eastWest;
                lblZH.Text = DroidModel.placeFields.zoneHour.ToString();
                lblZM.Text = DroidModel.placeFields.zoneMinte.ToString();
                lblPN.Text = DroidModel.placeFields.posNeg;
            }
            // Focus starts in the search box because a name search is the usual first step.
            txtSearch.RequestFocus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validation guarantees a name and no "--" placeholder, but Double.Parse below still
            // needs the labels to hold numbers.
            if (plValidate())
            {
                // A list pick has already written its coordinates into the shared model, which is
                // where the labels were filled from, so they are copied back only for a map pick.
                if (isMapSelected)
                {
                    // For a map place the typed name is stored as placeCode, so a non-empty code
                    // marks the place as chosen, the test NityaPanchanga applies.
                    DroidModel.placeFields.placeCode = txtPlaceSearched.Text;
                    DroidModel.placeFields.latDegree = Double.Parse(lblLatDeg.Text);
                    DroidModel.placeFields.latMinute = Double.Parse(lblLatMt.Text);
                    DroidModel.placeFields.northSouth =  lblNS.Text;
                    DroidModel.placeFields.longDegree = Double.Parse(lblLongDeg.Text);
                    DroidModel.placeFields.longMinute = Double.Parse(lblLongMt.Text);
                    DroidModel.placeFields.eastWest = lblEW.Text;
                }
                // The name and zone are taken for a listed place too, so a name edited or a zone
                // picked after the place counts.
                DroidModel.placeFields.placeName = txtPlaceSearched.Text;
                DroidModel.placeFields.zoneHour = Double.Parse(lblZH.Text);
                DroidModel.placeFields.zoneMinte = Double.Parse(lblZM.Text);
                DroidModel.placeFields.posNeg = lblPN.Text;
                var resultIntent = new Intent();
                // The same "OK" extra this class itself checks in its request-1 result.
                resultIntent.PutExtra("OK", "OK");
                SetResult(Result.Ok, resultIntent);
                Finish();               
            }
            
        }

        private void btnFav_Click(object sender, EventArgs e)
        {
            if (plValidate())
            {
                try
                {
                    DataSet favDs = new DataSet();
                    // The favourites live in LATLON.xml in the app's personal folder; if that file
                    // does not exist yet, nothing is written and no message is shown.
                    String path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "LATLON.xml");
                    if (File.Exists(path))
                    {
                        // ReadSchema restores the table layout stored in the file, including the
                        // primary key that Rows.Find relies on.
                        favDs.ReadXml(path, XmlReadMode.ReadSchema);
                        // The lookup is by the typed place name, the same value stored below as
                        // placecode, so a name already saved is reported rather than duplicated.
                        DataRow searchResult = favDs.Tables[0].Rows.Find(txtPlaceSearched.Text);
                        if(searchResult==null)
                        {
                            DataRow dataRowNew = favDs.Tables[0].NewRow();
                            // The name serves as both code and display name, and all coordinate
                            // and zone columns take the label text as shown.
                            dataRowNew["placecode"] = txtPlaceSearched.Text; dataRowNew["place"] = txtPlaceSearched.Text;
                            dataRowNew["lat1"] = lblLatDeg.Text; dataRowNew["lat2"] = lblLatMt.Text; dataRowNew["long1"] = lblLongDeg.Text;
                            dataRowNew["long2"] = lblLongMt.Text; dataRowNew["latns"] = lblNS.Text; dataRowNew["longew"] = lblEW.Text;
                            dataRowNew["p_m"] = lblPN.Text; dataRowNew["zoont"] = lblZH.Text; dataRowNew["zoonmt"] = lblZM.Text;
                            favDs.Tables[0].Rows.Add(dataRowNew);
                            // Writing the schema along with the rows keeps the key for the next
                            // read.
                            favDs.WriteXml(path,XmlWriteMode.WriteSchema);
                            showMsg("Succeeded!...");
                        }
                        else
                        {
                            showMsg("Already exists!...");
                        }
                    }
              }
              catch(Exception ex) { showMsg(ex.Message); }
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, so only one message appears:
        /// the name first, then the six coordinate labels, then the three zone labels.
        /// </summary>
        private bool plValidate()
        {
            
            bool result = true;
            // Lower-casing makes the test case-insensitive, so any name containing "by map" in any
            // casing is refused.
            if (txtPlaceSearched.Text.ToLower().Contains("by map"))
            {
                showMsg("Please choose different name!...");
                result = false;
                return result;
            }
            if (txtPlaceSearched.Text.Length == 0)
            {
                showMsg("Please enter place name!...");
                result = false;
                return result;
            }
            else if (lblLatDeg.Text.Contains("--"))
            {
                showMsg("Please select valid place!...");
                result = false;
                return result;
            }
            else if (lblLatMt.Text.Contains("--"))
            {
                showMsg("Please select valid place!...");
                result = false;
                return result;
            }
            else if (lblNS.Text.Contains("--"))
            {
                showMsg("Please select valid place!...");
                result = false;
                return result;
            }
            else if (lblLongDeg.Text.Contains("--"))
            {
                showMsg("Please select valid place!...");
                result = false;
                return result;
            }
            else if (lblLongMt.Text.Contains("--"))
            {
                showMsg("Please select valid place!...");
                result = false;
                return result;
            }
            else if (lblEW.Text.Contains("--"))
            {
                showMsg("Please select valid place!...");
                result = false;
                return result;
            }
            else if (lblZH.Text.Contains("--"))
            {
                showMsg("Please select valid zone!...");
                result = false;
                return result;
            }
            else if (lblZM.Text.Contains("--"))
            {
                showMsg("Please select valid zone!...");
                result = false;
                return result;
            }
            else if (lblPN.Text.Contains("--"))
            {
                showMsg("Please select valid zone!...");
                result = false;
                return result;
            }
            return result;
        }

        private void btnZone_Click(object sender, EventArgs e)
        {
            var nextActivity = new Intent(this, typeof(ZoneSelect));
            StartActivityForResult(nextActivity, 3);
        }

        private void btnMap_Click(object sender, EventArgs e)
        { 
            var nextActivity = new Intent(this, typeof(SearchByMap));
            StartActivityForResult(nextActivity, 2);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A search needs at least two characters: "B" is refused, "Ba" is passed on as the
            // "start" extra.
            if (plValidateForSearch())
            {
                var nextActivity = new Intent(this, typeof(ExtraPlaces));
                nextActivity.PutExtra("start", txtSearch.Text);
                StartActivityForResult(nextActivity, 1);
            }
        }

        private bool plValidateForSearch()
        {
            bool result = true;
            // IsNullOrEmpty catches the empty box first, so the length check below only sees text
            // of one character or more.
            if (String.IsNullOrEmpty(txtSearch.Text))
            {
                showMsg("Please enter value!...");
                result = false;
                return result;
            }
            if (txtSearch.Text.Length < 2)
            {
                showMsg("Please enter 2 characters!...");
                result = false;
                return result;
            }
            return result;
        }

        private void showMsg(String msg)
        {
            AlertDialog.Builder dialog = new AlertDialog.Builder(this);
            AlertDialog alert = dialog.Create();
            alert.SetTitle("An Alert");
            alert.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            alert.SetMessage(msg);
            alert.SetButton("OK", (c, ev) =>
            {
                Console.WriteLine("OK Button clicked, alert dismissed");
            });
            alert.Show();
        }

        /// <summary>
        /// The three request codes share this handler; a result other than Ok leaves every field as
        /// it was.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == 1)
            {
                if (resultCode == Result.Ok)
                {
                    // ExtraPlaces signals a real choice with the "OK" extra; the values themselves
                    // are read from the shared model, where that screen must have stored them
                    // before returning.
                    String returnValue = data.GetStringExtra("OK");
                    if (returnValue == "OK")
                    {
                        txtPlaceSearched.Text = DroidModel.placeFields.placeName;
                        lblLatDeg.Text = DroidModel.placeFields.latDegree.ToString();
                        lblLatMt.Text = DroidModel.placeFields.latMinute.ToString();
                        lblNS.Text = DroidModel.placeFields.northSouth;
                        lblLongDeg.Text = DroidModel.placeFields.longDegree.ToString();
                        lblLongMt.Text = DroidModel.placeFields.longMinute.ToString();
                        lblEW.Text = DroidModel.placeFields.eastWest;
                        lblZH.Text = DroidModel.placeFields.zoneHour.ToString();
                        lblZM.Text = DroidModel.placeFields.zoneMinte.ToString();
                        lblPN.Text = DroidModel.placeFields.posNeg;
                        // The zone button is relabelled as hour : minute : sign to match a zone
                        // picked through ZoneSelect.
                        btnZone.Text = DroidModel.placeFields.zoneHour.ToString() + " : " + DroidModel.placeFields.zoneMinte.ToString() + " : " + DroidModel.placeFields.posNeg;
                        // A list pick makes OK leave the coordinates already in the model
                        // untouched.
                        isMapSelected = false;
                    }
                }
            }
            else if (requestCode == 2)
            {
                if (resultCode == Result.Ok)
                {
                    // The map result is one comma-separated string and needs at least seven parts,
                    // or the indexing throws: "12,58,N,77,35,E,Name" gives latitude 12 58 N,
                    // longitude 77 35 E and the name "Name".
                    String[] rValues = data.GetStringExtra("Result").Split(',');
                    lblLatDeg.Text = rValues[0];
                    lblLatMt.Text = rValues[1];
                    lblNS.Text = rValues[2];
                    lblLongDeg.Text = rValues[3];
                    lblLongMt.Text = rValues[4];
                    lblEW.Text = rValues[5];
                    txtPlaceSearched.Text = rValues[6];
                    // OK will now copy these coordinates into the shared model, because they are
                    // not stored there yet.
                    isMapSelected = true;
                }
            }
            else if (requestCode == 3)
            {
                if (resultCode == Result.Ok)
                {
                    // The zone comes as three comma-separated parts, hour, minute and sign;
                    // "5,30,s" labels the button "5 : 30 : s" and fills the three zone labels.
                    String[] returnValue = data.GetStringExtra("Value").Split(',');
                    btnZone.Text = returnValue[0] + " : " + returnValue[1] + " : " + returnValue[2];
                    lblZH.Text = returnValue[0];
                    lblZM.Text = returnValue[1];
                    lblPN.Text = returnValue[2];
                }
            }
        }//end of method
    }//end of class
}
