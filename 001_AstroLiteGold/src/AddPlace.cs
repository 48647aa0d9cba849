/*
 * Collects a place's name, its latitude and longitude as whole degrees and minutes with hemisphere
 * letters, and a zone time chosen on a separate ZoneSelect screen, then saves the place into
 * LATLON.xml in the app's personal folder. The coordinates can be typed in or filled from the last
 * known device location. The zone time comes back through OnActivityResult and is kept in zoneTime
 * until Save is pressed. btnSave_Click loads the file if it exists, runs plValidate, hands the
 * values and data set to PlaceHelper.addPlaceToFav, writes the file back only when that call
 * reports success, and then closes with an OK result.
 */
using System;
using System.Data;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using DroidBL;
using Android.Locations;
using Android.Util;

namespace AstroLiteGold
{
	/// <summary>
	/// The class is itself the listener passed to RequestLocationUpdates, which is why it
	/// implements the four location callbacks below.
	/// </summary>
	[Activity (Label = "Add Place")]			
	public class AddPlace : Activity, ILocationListener
	{
		private Button btnSave;
		private Button btnClose;
		private Button btnZone;
		private Button btnGPS;
		private EditText txtName;
			
		/// <summary>
		/// Degrees and minutes are kept in separate whole-number fields, and no seconds are kept.
		/// The two letter fields hold the hemisphere as free text.
		/// </summary>
		private EditText numLatdeg;
		private EditText numLatMt;
		private EditText domainNS;
		private EditText numLongDeg;	
		private EditText numLongMt;
		private EditText domainEW;
		/// <summary>
		/// This is set only by the GPS button, so it stays null until the button is pressed.
		/// OnDestroy checks it before removing updates.
		/// </summary>
		private LocationManager locationManager;
		private Geocoder geocoder;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.addPlace);
			txtName = FindViewById<EditText> (Resource.Id.txtName);

			numLatdeg = FindViewById<EditText> (Resource.Id.txtlatdeg);
			numLatMt = FindViewById<EditText> (Resource.Id.txtlatmin);
			domainNS = FindViewById<EditText> (Resource.Id.txtlatMeridean);

			numLongDeg = FindViewById<EditText> (Resource.Id.txtlongDeg);
			numLongMt = FindViewById<EditText> (Resource.Id.txtlongmin);
			domainEW = FindViewById<EditText> (Resource.Id.txtlongMeridean);

			btnZone = FindViewById<Button> (Resource.Id.bntZoneTime);
			btnZone.Click += new EventHandler (btnZone_Click);

			btnGPS = FindViewById<Button> (Resource.Id.bntGetPosition);
			btnGPS.Click += new EventHandler (btnGPS_Click);

			btnSave = FindViewById<Button> (Resource.Id.bntSavePlace);
			btnSave.Click += new EventHandler (btnSave_Click);
			btnClose = FindViewById<Button> (Resource.Id.bntClosePlace);
			btnClose.Click += new EventHandler (btnClose_Click);
		}

		/// <summary>
		/// Fills the coordinate fields from the last position the best enabled provider knows. It
		/// registers for updates on every press, until the screen closes, but the listener callbacks
		/// are empty, so only the cached fix is used.
		/// </summary>
		private void btnGPS_Click(object sender, EventArgs e)
		{
			geocoder = new Geocoder(this);

			locationManager = GetSystemService(Context.LocationService) as LocationManager;
			var criteria = new Criteria ();  
			criteria.Accuracy = Accuracy.NoRequirement;  
			// Passing true limits the choice to enabled providers, so the chosen provider may be a
			// network one rather than GPS.
			var provider = locationManager.GetBestProvider (criteria, true);  
			// With every provider off there is none to ask, and the message below shows.
			if (provider != null) {
				// Updates are requested at most every 1000 ms and every 1 metre of movement.
				locationManager.RequestLocationUpdates(provider, 1000, 1, this);
			}

			// This test looks only at GPS. With GPS off, the message shows even if another
			// provider was found and registered above.
			if (!locationManager.IsProviderEnabled(LocationManager.GpsProvider))
			{
				showMessage("Please enable GPS!");
				return;
			}
				
			// The fix comes from the chosen provider's cache, so it may not come from GPS and may
			// be old. When it is null, no field is changed.
			Android.Locations.Location location = locationManager.GetLastKnownLocation (provider);
			if (location != null) {
				// Casting to int truncates toward zero, and Math.Abs drops the sign, whose meaning
				// goes into the letter fields instead. For example a latitude of -12.5 gives 12
				// and S.
				numLatdeg.Text = Math.Abs ((int)location.Latitude).ToString ();
				numLongDeg.Text = Math.Abs ((int)location.Longitude).ToString ();
				if (location.Longitude < 0.0) {
					domainEW.Text = "W";
				} else {
					domainEW.Text = "E";				
				}
				if (location.Latitude < 0.0) {
					domainNS.Text = "S";
				} else {
					domainNS.Text = "N";					
				}
				// Subtracting the truncated degrees leaves the signed fraction. For example 77.25
				// leaves 0.25, which becomes 15 minutes, and -12.5 leaves -0.5, which becomes -30
				// and then 30 after Math.Abs. Minutes are truncated, not rounded.
				double diffLat = location.Latitude - (int)location.Latitude;
				diffLat = diffLat * 60;   // convert to minutes
				double diffLong = location.Longitude - (int)location.Longitude;
				diffLong = diffLong * 60;	// convert to minutes
				numLatMt.Text = Math.Abs ((int)diffLat).ToString ();
				numLongMt.Text = Math.Abs ((int)diffLong).ToString ();
			}
		}

		/// <summary>
		/// RemoveUpdates drops every registration made for this listener, however many GPS presses
		/// added one.
		/// </summary>
		protected override void OnDestroy ()
		{
			if (locationManager != null) {
				locationManager.RemoveUpdates (this);
			}
			base.OnDestroy ();
		}

		/// <summary>
		/// Location callbacks arrive here but change nothing. The fields are filled only from the
		/// cached fix read on each press.
		/// </summary>
		public void OnLocationChanged(Android.Locations.Location location)
		{
		}

		public void OnProviderDisabled(string provider)
		{

		}

		public void OnProviderEnabled(string provider)
		{

		}

		public void OnStatusChanged(string provider, Availability status, Bundle extras)
		{

		}

		/// <summary>
		/// Request code 1 is the one OnActivityResult checks, so both must change together.
		/// </summary>
		private void btnZone_Click (object sender, EventArgs e)
		{
			Intent intent = new Intent (this, typeof(ZoneSelect));
			StartActivityForResult (intent, 1);
		}

		private void btnSave_Click (object sender, EventArgs e)
		{
			// The file is read on every press, before validation. With no file, the data set
			// starts empty. ReadSchema restores the tables and column types that WriteSchema saved
			// below.
			PlaceHelper placeHelper = new PlaceHelper ();
			DataSet plDataSet = new DataSet ();
			string path = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.Personal), "LATLON.xml");
			if (File.Exists (path)) {
				plDataSet.ReadXml (path, XmlReadMode.ReadSchema);
			} 
			// The parsing below runs only after plValidate has checked that each number field
			// parses and that all three zone parts are non-empty.
			if (plValidate ()) {
				string placeName = txtName.Text;
				int latDeg = int.Parse (numLatdeg.Text);
				int latMt = int.Parse (numLatMt.Text);
				string northSouth = domainNS.Text;
				int longDeg = int.Parse (numLongDeg.Text);
				int longMt = int.Parse (numLongMt.Text);
				string eastWest = domainEW.Text;
				// zoneTime holds hours, minutes and a third text part taken from ZoneSelect's
				// comma-separated value. The first two must be whole numbers for int.Parse to
				// succeed.
				int zonehr = int.Parse(zoneTime[0]);
				int zonemn = int.Parse(zoneTime[1]);
				string zoneDiff = zoneTime[2];
				try {
					// The data set loaded above is passed in, and the file is rewritten from it
					// only when the call returns true. On false, the screen stays open without any
					// message.
					bool isSucceeded = placeHelper.addPlaceToFav (placeName, latDeg, latMt, northSouth, longDeg, longMt, eastWest,
						                   zonehr, zonemn, zoneDiff, plDataSet);
					if (isSucceeded) {
						plDataSet.WriteXml (path, XmlWriteMode.WriteSchema);
						Toast t = Toast.MakeText (this, "Succeeded!", ToastLength.Long);
						t.Show ();	
						Intent resultIntent = new Intent ();
						// The result intent carries no extras, so the caller only learns that the
						// save succeeded.
						this.SetResult (Result.Ok, resultIntent);
						this.Finish ();
					}

				} catch (Exception e1) {
					// An exception thrown by the helper or by writing the file is shown in a
					// dialog, and the screen stays open.
					showMessage (e1.Message);
				}
			}
		}

		/// <summary>
		/// Resets every field to white, then stops at the first bad field, marks it with the error
		/// colour and focuses it. Ranges are 0 to 90 for latitude degrees, 0 to 180 for longitude
		/// degrees and 0 to 59 for minutes. Text that is not a number marks its field too.
		/// </summary>
		private bool plValidate ()
		{
			// All seven fields are reset first, so after each attempt only the field that failed
			// is marked.
			txtName.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ffffffff"));
			numLatdeg.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ffffffff"));
			numLatMt.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ffffffff"));
			domainNS.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ffffffff"));
			numLongDeg.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ffffffff"));
			numLongMt.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ffffffff"));
			domainEW.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ffffffff"));

			if (string.IsNullOrEmpty (txtName.Text) || txtName.Text.Length < 1) {				
				txtName.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ccffccff"));
				txtName.RequestFocusFromTouch ();
				return false;
			}
			if (!int.TryParse (numLatdeg.Text, out _) || int.Parse (numLatdeg.Text) < 0 || int.Parse (numLatdeg.Text) > 90) {				
				numLatdeg.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ccffccff"));
				numLatdeg.RequestFocusFromTouch ();
				return false;
			}
			if (!int.TryParse (numLatMt.Text, out _) || int.Parse (numLatMt.Text) < 0 || int.Parse (numLatMt.Text) > 59) {				
				numLatMt.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ccffccff"));
				numLatMt.RequestFocusFromTouch ();
				return false;
			}
			// The hemisphere fields are only checked for being non-empty; any text passes.
			if (string.IsNullOrEmpty (domainNS.Text)) {				
				domainNS.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ccffccff"));
				domainNS.RequestFocusFromTouch ();
				return false;
			}
			if (!int.TryParse (numLongDeg.Text, out _) || int.Parse (numLongDeg.Text) < 0 || int.Parse (numLongDeg.Text) > 180) {				
				numLongDeg.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ccffccff"));
				numLongDeg.RequestFocusFromTouch ();
				return false;
			}
			if (!int.TryParse (numLongMt.Text, out _) || int.Parse (numLongMt.Text) < 0 || int.Parse (numLongMt.Text) > 59) {				
				numLongMt.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ccffccff"));
				numLongMt.RequestFocusFromTouch ();
				return false;
			}
			if (string.IsNullOrEmpty (domainEW.Text)) {				
				domainEW.SetBackgroundColor (Android.Graphics.Color.ParseColor ("#ccffccff"));
				domainEW.RequestFocusFromTouch ();
				showMessage ("Please select East or West");
				return false;
			}
			// The zone parts are checked last and reported only by message, since they have no
			// field to mark. All three are null until a zone has been chosen.
			if (string.IsNullOrEmpty (zoneTime [0]) || string.IsNullOrEmpty (zoneTime [1]) || string.IsNullOrEmpty (zoneTime [2])) {					
				showMessage ("Please select zone time");
				return false;
			}
			return true; 
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			if (requestCode == 1 && resultCode == Result.Ok) {
				// The chosen zone arrives as one comma-separated string under "Value". Splitting
				// it replaces the whole array, so the array's length becomes the number of parts
				// returned.
				zoneTime = data.GetStringExtra ("Value")
					.Split (new Char[] { ',' });
				btnZone.Text = "Zone Time : " + zoneTime [0] + " : " + zoneTime [1] + " : " + zoneTime [2];
			}
		}

		/// <summary>
		/// The dialog does not block, so the caller's code after showMessage keeps running.
		/// Pressing OK only logs a line and closes the dialog.
		/// </summary>
		private void showMessage (String msg)
		{
			AlertDialog.Builder alert = new AlertDialog.Builder (this);
			AlertDialog dialog = alert.Create ();
			dialog.SetTitle ("AstroLite");
			dialog.SetIcon (Android.Resource.Drawable.IcDialogInfo);
			// Set the message to display
			dialog.SetMessage (msg);
			dialog.SetButton ("OK", delegate(object s, DialogClickEventArgs e) {
				Console.WriteLine ("OK Button clicked, alert dismissed");
			});
			// Show the alert dialog to the user.
			dialog.Show ();
		}

		/// <summary>
		/// Closing without SetResult gives the caller the default cancelled result.
		/// </summary>
		private void btnClose_Click (object sender, EventArgs e)
		{
			Finish ();
		}

		/// <summary>
		/// Starts as three nulls, so Save fails validation until a zone has been picked.
		/// OnActivityResult replaces the array with the parts of the returned string.
		/// </summary>
		private string[] zoneTime = new string[3];
	}
}
