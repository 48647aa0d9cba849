/*
 * Two Android activities: one lists the user's saved places and the other activates a licence.
 * FavoritePlace reads the places from an XML file in the app's personal folder into a DataSet and
 * builds a CustomListAdapter from it. The adapter appends two command rows that open the search or
 * add screens instead of naming a place. Tapping a real place hands its row to PlaceHelper and
 * closes with an OK result, a long press offers deletion, and OK results from the search screen
 * are passed back up. Licence first asks LicenceCheck whether this device already holds a licence;
 * if not, the user can request a key by SMS, fetch one online or type one in. The key is then
 * validated and a licence file is written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using System.Data;
using System.IO;

using DroidBL;

namespace AstroLiteGold
{
    /// <summary>
    /// Started for a result: when a place has been chosen here or in the search screen, it returns
    /// Result.Ok with an "OK" extra.
    /// </summary>
    [Activity(Label = "Favorite Place")]
    public class FavoritePlace : Activity
    {
        /// <summary>
        /// Owns the rows on screen; a delete edits its items directly so the list changes without
        /// reloading the file.
        /// </summary>
        CustomListAdapter listAdapter;
        DataSet favds;
        ListView listView;
        /// <summary>
        /// One path shared by loading here and by PlaceHelper.deleteFavPlace, so both work on the
        /// same file.
        /// </summary>
        string xmlPath;
    
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
         
            SetContentView(Resource.Layout.PlaceFavorite);
            favds = new DataSet();
            // Environment.SpecialFolder.Personal points into the app's own storage, so the file
            // belongs to this app alone.
            xmlPath = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.Personal),"LATLON.xml");
            if (File.Exists(xmlPath))
            {
                favds.ReadXml(xmlPath, XmlReadMode.Auto);
            }
            else
            {
                // If the helper reports it could not create the file, nothing is read and favds is
                // left without tables.
                if (DroidHelper.createFavXML(xmlPath))
                    favds.ReadXml(xmlPath, XmlReadMode.Auto);
            }


            listAdapter = new CustomListAdapter(this, favds);
            listView = FindViewById<ListView>(Resource.Id.lstPlaces);
            listView.Adapter = listAdapter;
     
            // Short taps go to listView_ItemClick, and the registration on the next line makes
            // long presses open the context menu.
            listView.ItemClick += new  EventHandler<AdapterView.ItemClickEventArgs> (listView_ItemClick);
            RegisterForContextMenu(listView);
        }

        /// <summary>
        /// The menu is built only for the places list, so other views get just the base menu.
        /// </summary>
        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);
            if (v.Id == Resource.Id.lstPlaces)
            {
                var info = (AdapterView.AdapterContextMenuInfo)menuInfo;
                menu.SetHeaderTitle("Menu");
                String[] menuItems = new String[] { "Delete", "Cancel" };
                for (int i = 0; i < menuItems.Length; i++)
                {

                    // The item id and order both follow the array index, so "Delete" is item 0 and
                    // "Cancel" is item 1.
                    menu.Add(0, i, i, menuItems[i]);
                }
            }
        }

        /// <summary>
        /// The chosen item's text is compared with "delete"; "Cancel" or any other entry changes
        /// nothing and goes to the base handler.
        /// </summary>
        public override bool OnContextItemSelected(IMenuItem item)
        {
            var info = (AdapterView.AdapterContextMenuInfo)item.MenuInfo;
            if(item.ToString().ToLower() == "delete")
            {
                // do delete
                PlaceHelper plhelper = new PlaceHelper();
                // Value is the key PlaceHelper uses to find the entry inside the XML file.
                string plvalue = listAdapter.GetItemAtPosition(info.Position).Value;
                if (plhelper.deleteFavPlace(plvalue, xmlPath))
                {
                    // The deleted place leaves the shown list too.
                    Animal deleted = listAdapter.GetItemAtPosition(info.Position);
                    // Only the adapter's list is changed; favds keeps its rows until the activity
                    // is created again.
                    listAdapter.items.Remove(deleted);
                    listAdapter.NotifyDataSetChanged();
                    showMessage("Place " + deleted.Name + " is deleted!");
                }
            }
            return base.OnContextItemSelected(item);
        }
        /// <summary>
        /// The dialog does not block, so code after a call keeps running while it is shown; its
        /// single button only logs.
        /// </summary>
        private void showMessage(string msg)
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
            Android.App.AlertDialog alertDialog = alert.Create();
            alertDialog.SetTitle("AstroLite");
            alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            alertDialog.SetMessage(msg);
            alertDialog.SetButton("OK", (s, e) =>
            {
                System.Console.WriteLine("OK Button clicked, alert dismissed");
            });
            alertDialog.Show();
        }
        /// <summary>
        /// Three cases: the two command rows appended by the adapter, and any real place.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Animal itemdata = listAdapter.GetItemAtPosition(e.Position);
            // Matching ignores case and surrounding spaces, so a Value of " More" would also count
            // as the command.
            if (itemdata.Value.ToLower().Trim() == "more")
            {
                // display more places..
                Toast.MakeText(this, "you can select more places!", ToastLength.Short).Show();
                Intent myActivity = new Intent(this, typeof(PlaceSearch));
                // Request code 1 is routed in OnActivityResult, where an OK from the search screen
                // closes this screen too.
                StartActivityForResult(myActivity,1);
            }
            else if (itemdata.Value.ToLower().Trim() == "add")
            {
                Toast.MakeText(this, "you can add places...", ToastLength.Short).Show();
                Intent myActivity = new Intent(this, typeof(AddPlace));
                StartActivityForResult(myActivity,2); // for add place
            }
            else
            {                
                // The place's name is lowercased for the toast before the place is handed on.
                Toast.MakeText(this, itemdata.Name.ToLower() + " selected!", ToastLength.Short).Show();

                // Rows.Find looks the place up by primary key and gives null when no row matches;
                // that value is passed on unchecked.
                DataRow row = favds.Tables[0].Rows.Find(itemdata.Value);

                PlaceHelper plhelper = new PlaceHelper();
                // The chosen Value and its row go to PlaceHelper before the screen closes.
                plhelper.getPlaceMastByID(itemdata.Value, row);

                Intent myIntent = new Intent();
                myIntent.PutExtra("OK", "OK");
                SetResult(Result.Ok, myIntent);
                Finish();
            }          
        }

      
        /// <summary>
        /// Only request codes 1 and 2 are acted on; other codes, or results other than Ok, leave
        /// this screen open.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == 1)
            {
                if (resultCode == Result.Ok)
                {

                    // The search screen must put an "OK" extra equal to "OK" for its choice to be
                    // passed up.
                    string result = data.GetStringExtra("OK");
                    if (result == "OK")
                    {
                        Intent myIntent = new Intent();
                        myIntent.PutExtra("OK", "OK");
                        SetResult(Result.Ok, myIntent);
                        Finish();
                    }
                }
            }
            if (requestCode == 2) // for add place activity
            {
                if (resultCode == Result.Ok)
                {
                    // No SetResult is called first, so the caller gets the default canceled result
                    // after a place is added.
                    Finish();
                }
            }
        }
       
        // list adapter

        public class CustomListAdapter : BaseAdapter
        {
            /// <summary>
            /// Public so the activity can remove deleted entries; the last two entries are always
            /// the command rows added below.
            /// </summary>
            public List<Animal> items;
            Activity context;

            public CustomListAdapter(Activity context,DataSet ds) : base()
            {
                this.context = context;
                // Places come from DroidHelper.getFavoritePlace with an empty second argument, and
                // the two command rows are appended after them.
                items = DroidHelper.getFavoritePlace(ds, "");

                items.Add(new Animal() { Name = "More Places...", Value= "more" });
                items.Add(new Animal() { Name = "Add New...", Value = "add" });
            }
            public override int Count
            {
                get { return items.Count; }
            }
            /// <summary>
            /// GetItem returns only the position; callers read rows through GetItemAtPosition
            /// instead.
            /// </summary>
            public override Java.Lang.Object GetItem(int position)
            {
                return position;
            }
            public override long GetItemId(int position)
            {
                return position;
            }
            /// <summary>
            /// A recycled convertView is reused when given; either way the row layout must contain
            /// the favname TextView.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                Animal item = items[position];
                View view = convertView;
                if (view == null) // no view to re-use, create new
                    view = context.LayoutInflater.Inflate(Resource.Layout.PlaceFavorite_item, parent, false) as LinearLayout;

                TextView txtName = view.FindViewById(Resource.Id.favname) as TextView;
                txtName.SetText(item.Name, TextView.BufferType.Normal);
                return view;
            }

            /// <summary>
            /// Positions outside the list throw ArgumentOutOfRangeException from the List indexer.
            /// </summary>
            public Animal GetItemAtPosition(int position)
            {
                return items[position];
            }
        }
    }



    /// <summary>
    /// A stored licence makes this screen close at once with the licence name; otherwise the user
    /// activates by hand.
    /// </summary>
    [Activity(Label = "Activation")]
    public class Licence : Activity
    {
        EditText txtName;
        EditText txtMobNo;
        EditText txtActKey;
        EditText txtCustId;
        EditText txtProCode;
        Button btnReqActKey;
        Button btnActivate;
        Button btnOnline;
        /// <summary>
        /// One LicenceCheck serves the start-up check, request codes, key validation and file
        /// creation.
        /// </summary>
        LicenceCheck licCheck = new LicenceCheck();
        /// <summary>
        /// Counts failed key checks for this activity instance only; the third one closes the
        /// screen.
        /// </summary>
        int cnt = 0;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Licence file name inside the app's files directory, built the same way again in
            // btnActivate_Click.
            string filename = "graha1_1_8.dll";

            // do check already licence avalable or not
            string licPath = this.GetFileStreamPath(filename).Path;
            string deviceID = GetDeviceId(this);
            string name = string.Empty;
            // True means a licence is present for this device id, and name is filled for the
            // caller.
            if (licCheck.getLicenceState(deviceID, licPath, out name))
            {
                Intent returnIntent = new Intent();
                returnIntent.PutExtra("Name", name);
                returnIntent.PutExtra("OK", "OK");
                SetResult(Result.Ok, returnIntent);
                // Finish only schedules the close, so the layout below is still loaded and wired
                // while the activity goes away.
                Finish();
            }
            SetContentView(Resource.Layout.activation_android);

            txtName = (EditText)FindViewById(Resource.Id.txtName);
            txtMobNo = (EditText)FindViewById(Resource.Id.txtMobNo);
            txtActKey = (EditText)FindViewById(Resource.Id.txtActKey);
            txtCustId = (EditText)FindViewById(Resource.Id.txtCustId);
            txtProCode = (EditText)FindViewById(Resource.Id.txtProCode);

            btnReqActKey = (Button)FindViewById(Resource.Id.btnReqActKey);
            btnActivate = (Button)FindViewById(Resource.Id.btnActivate);

            btnReqActKey.Click += new EventHandler(btnReqActKey_Click);
            btnActivate.Click += new EventHandler(btnActivate_Click);

            btnOnline = (Button)FindViewById(Resource.Id.btnOnline);
            btnOnline.Click += new EventHandler(btnOnline_Click);
        }

        private void btnOnline_Click(object sender, EventArgs e)
        {
            AstroLiteGold.AndiWCF.Service1 service = new AstroLiteGold.AndiWCF.Service1();
            // GetActivated gets the request code built from this device's id, the same code the
            // SMS request carries. The returned fields fill the form and then go through
            // btnActivate_Click just like typed input.
            AstroLiteGold.AndiWCF.AndiActivetionModel result = service.GetActivated(licCheck.getRequestCode(GetDeviceId(this)));
            txtActKey.Text = result.ActId;
            txtCustId.Text = result.CustId;
            txtName.Text= result.Name ;
            txtProCode.Text=result.ProId;
            // do activation
            btnActivate_Click(null, null);
        }



        /// <summary>
        /// Writes the licence only after chkValid passes, with the same file name and folder used
        /// by the start-up check.
        /// </summary>
        void btnActivate_Click(object sender, EventArgs e)
        {
            // generete key and do activation and store under Device location
            if (chkValid())
            {
                string filename = "graha1_1_8.dll";
                string licPath = this.GetFileStreamPath(filename).Path;

                if (licCheck.createLIC(txtName.Text, txtCustId.Text, txtActKey.Text, txtProCode.Text, licPath, filename))
                {
                    Toast.MakeText(this, "Succeeded!", ToastLength.Short).Show();

                    Intent newIntent = new Intent();
                    // Success closes with Result.Canceled and no extras; only a licence found at
                    // start-up returns Result.Ok with a name.
                    SetResult(Result.Canceled, newIntent);
                    
                    Finish();                                            
                }
                else
                {
                    Toast.MakeText(this, "Failure!", ToastLength.Long).Show();
                }
            }           

        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a message. The name is sent
        /// uppercased and trimmed, so "abcd " is checked as "ABCD".
        /// </summary>
        private bool chkValid()
        {
            if (txtName.Length() < 4)
            {
                ShowMessageBox("Please enter name! (Minimum 4 Characters)");
                return false;
            }
            if (string.IsNullOrEmpty(txtActKey.Text))
            {
                ShowMessageBox("Enter Key!");
                return false;
            }
            if (string.IsNullOrEmpty(txtCustId.Text))
            {
                ShowMessageBox("Enter CustomerId!");
                return false;
            }
            if (string.IsNullOrEmpty(txtProCode.Text))
            {
                ShowMessageBox("Invalid Product Code!");
                return false;
            }

            if (!licCheck.isValid(GetDeviceId(this),txtActKey.Text, txtName.Text.ToUpper().Trim(), txtCustId.Text, txtProCode.Text))
            {
                // Only key mismatches are counted; empty fields or a short name do not use up
                // attempts.
                cnt++;
                ShowMessageBox("InvalidKey!");
                // On the third mismatch the screen closes with Result.Canceled and a "FAILED"
                // extra, so the caller can tell this apart from a successful activation.
                if (cnt >= 3)
                {
                    Intent newIntent = new Intent();
                    newIntent.PutExtra("FAILED", "FAILED");
                    SetResult(Result.Canceled, newIntent);

                    Finish();  
                }
                return false;
            }
            return true;
        }

        void btnReqActKey_Click(object sender, EventArgs e)
        {
            // send SMS to admin and user mobile

            if (plValidate())
            {
                string mob = txtMobNo.Text;
                string requestcode = licCheck.getRequestCode(GetDeviceId(this));  
                SmsManager smsManager = SmsManager.Default;
                try
                {
                    // The fixed number gets the request code and name on every valid request; the
                    // user's own number gets a copy only when one was typed.
                    smsManager.SendTextMessage("5550100123", null, "Request : " + requestcode + "-" + txtName.Text, null, null);
                    if (!string.IsNullOrEmpty(mob))
                    {
                        smsManager.SendTextMessage(mob, null, "Request : " + requestcode + " - " + txtName.Text, null, null);
                    }

                    Toast toast;
                    toast=  Toast.MakeText(this, "Sent, Wait for reply!" + requestcode, ToastLength.Long);
                    toast.Show();
            }
                catch (Exception ex)
                {
                    // An error from either SMS send is shown, and the web-service request below is
                    // still tried.
                    ShowMessageBox(ex.Message);
                }


                // insert request
                if (haveNetworkConnection())
                {
                    // When Wi-Fi or mobile data is connected, the request is also recorded through
                    // the web service; when that call completes, the request button is hidden.
                    AstroLiteGold.AndiWCF.Service1 service = new AstroLiteGold.AndiWCF.Service1();
                    service.InsertRequestAsync(txtName.Text, requestcode);
                    service.InsertRequestCompleted += new AstroLiteGold.AndiWCF.InsertRequestCompletedEventHandler(service_InsertRequestCompleted);
                }
            }
        }

        void service_InsertRequestCompleted(object sender, AstroLiteGold.AndiWCF.InsertRequestCompletedEventArgs e)
        {
            btnReqActKey.Visibility = ViewStates.Invisible;
        
        }
       
        /// <summary>
        /// The mobile number may be left empty; only a length above 13 characters is rejected.
        /// </summary>
        private bool plValidate()
        {
            if (txtName.Length() < 4)
            {
                ShowMessageBox("Please enter name! (Minimum 4 Characters)");
                return false;
            }

            if (txtMobNo.Length() > 13)
            {
                ShowMessageBox("Please enter valid mobile no!");
                return false;
            }
            return true;

        }

        /// <summary>
        /// Same dialog as FavoritePlace.showMessage apart from the title "An Alert".
        /// </summary>
        private void ShowMessageBox(string msg)
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
            Android.App.AlertDialog alertDialog = alert.Create();
            alertDialog.SetTitle("An Alert");
            alertDialog.SetIcon(Android.Resource.Drawable.IcDialogAlert);
            alertDialog.SetMessage(msg);
            alertDialog.SetButton("OK", (s, e) =>
            {
                System.Console.WriteLine("OK Button clicked, alert dismissed");
            });
            alertDialog.Show();
        }

        /// <summary>
        /// The id feeds the request code, the licence check and key validation, so it must come out
        /// the same on every call. The telephony id is used when present. Otherwise, or when
        /// reading it throws, Android's secure id is left-padded with '2' to 16 characters and
        /// uppercased, so "0123456789abcd" becomes "220123456789ABCD".
        /// </summary>
        private string GetDeviceId(Android.Content.Context context)
        {
            string id = string.Empty;

            try
            {
                TelephonyManager manager = (TelephonyManager)context.GetSystemService(Context.TelephonyService);

                id = manager.DeviceId == null ? "UNAVAILABLE" : manager.DeviceId;

                if (id == "UNAVAILABLE")
                {
                    id = Android.Provider.Settings.Secure.GetString(context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                    id = id.PadLeft(16, '2').ToUpper();
                }
            }
            catch (Exception)
            {
                id = Android.Provider.Settings.Secure.GetString(context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
                id = id.PadLeft(16, '2').ToUpper();
            }

            return id;
        }

        /// <summary>
        /// Every network the system reports is checked, and any connected network named WIFI or
        /// MOBILE (in any case) counts as being online.
        /// </summary>
        private bool haveNetworkConnection()
        {
            bool HaveConnectedWifi = false;
            bool HaveConnectedMobile = false;

            Android.Net.ConnectivityManager cm = (Android.Net.ConnectivityManager)GetSystemService(ConnectivityService);
            Android.Net.NetworkInfo[] netInfo = cm.GetAllNetworkInfo();
            foreach (Android.Net.NetworkInfo ni in netInfo)
            {
                if (ni.TypeName.ToUpper() == "WIFI")
                    if (ni.IsConnected)
                        HaveConnectedWifi = true;
                if (ni.TypeName.ToUpper() == "MOBILE")
                    if (ni.IsConnected)
                        HaveConnectedMobile = true;
            }
            if (HaveConnectedWifi == true)
                return true;
            return HaveConnectedMobile;
        }
    }
}
