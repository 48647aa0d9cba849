using System;
using System.Collections.Generic;
using System.Data;
using DroidBL;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using DroidBL.Model;

namespace AstroLiteGold
{
    /// <summary>
    /// ExtraPlaces Activity 
    /// </summary>
    [Activity(Label = "Place List")]
    public class ExtraPlaces : Activity
    {
        /// <summary>
        /// contains the list Place having StartsWith of the search entry
        /// </summary>
        private CustomListAdapter listAdapter;
        /// <summary>
        /// consists of the Place Master
        /// </summary>
        private DataSet moreDs;
        /// <summary>
        /// called when the activity is first created.
        /// gets the matching place based on search text
        /// </summary>
        /// <param name="bundle">value of activity state</param>
        protected override void OnCreate(Bundle bundle)
        {
            // Create your application here
            base.OnCreate(bundle);
            // The place list is loaded from the bundled LATLON.xml asset, not from the favourites
            // file in the personal folder.
            moreDs = new DataSet();
            SetContentView(Resource.Layout.placelist);

            //searchString
            string searchString = Intent.GetStringExtra("start");

            //readXml file into a DataSet
            using (System.IO.Stream asset = this.Assets.Open("LATLON.xml", Android.Content.Res.Access.Streaming))
                moreDs.ReadXml(asset, System.Data.XmlReadMode.ReadSchema);
            
            // Create your application here
            listAdapter = new CustomListAdapter(this, moreDs, searchString);

            // Get our list view
            ListView listView = FindViewById<ListView>(Resource.Id.listView);
            
            // Assign the list to our display list
            listView.Adapter = listAdapter;

            // Setup item click event
            listView.ItemClick += listView_ItemClick;
        
        }

        /// <summary>
        /// the event handler for clicking the list items in the searched list
        /// to display the place details of the selected item
        /// </summary>
        /// <param name="sender">sender obeject</param>
        /// <param name="e">system event agrument</param>
        void listView_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // Get our item from the list adapter
            Animal item = listAdapter.GetItemAtPosition(e.Position);

            //Get the Required row based on the selection of the item from the list
            DataRow dr = moreDs.Tables[0].Rows.Find(item.Value);

            PlaceHelper ph = new PlaceHelper();

            // The chosen place is handed to PlaceHelper before the result is returned.
            ph.getPlaceMastByID(item.Value, dr);
            Intent resultIntent = new Intent();

            // The caller gets only an Ok result and an "OK" flag, not the place itself.
            resultIntent.PutExtra("OK", "OK");
            SetResult(Result.Ok, resultIntent);

            this.Finish();
            
        }

       /// <summary>
        /// Custom List Adapter with custom view
        /// </summary>
        public class CustomListAdapter : BaseAdapter
        {
            /// <summary>
            /// the activity object
            /// </summary>
            Activity context;
            /// <summary>
            /// List consisting of the Place having "starts with" search characters 
            /// </summary>
            public List<Animal> items;
            /// <summary>
            /// Constructor the place list 
            /// assigned to items list 
            /// </summary>
            /// <param name="context">Activity object</param>
            /// <param name="ds">contains the Place Master</param>
            /// <param name="startsWith">search characters</param>
            public CustomListAdapter(Activity context,DataSet ds, string startsWith)
            {
                this.context = context;
                // Only places whose name starts with the search string are kept; the filtering is
                // done by DroidHelper.getFavoritePlace.
                this.items = DroidHelper.getFavoritePlace(ds, startsWith);

            }

            /// <summary>
            /// overridden subclass of the BaseAdapter class 
            /// returns the items Count
            /// </summary>
            public override int Count
            {
                get
                {
                    return items.Count;
                }
            }
            /// <summary>
            /// overridden subclass of the BaseAdapter class 
            /// returns the position of the item
            /// </summary>
            /// <param name="position">the index of the list item</param>
            /// <returns>returns the position of the item</returns>
            public override Java.Lang.Object GetItem(int position)
            {
                // The position stands in for the item; click handling reads the entry through
                // GetItemAtPosition.
                return position;
            }
            /// <summary>
            /// overridden subclass of the BaseAdapter class 
            /// returns the position of the item
            /// </summary>
            /// <param name="position">the index of the list item</param>
            /// <returns>returns the position of the item</returns>
            public override long GetItemId(int position)
            {
                return position;
            }
            /// <summary>
            /// creates a new view for each item referenced by the Adapter
            /// </summary>
            /// <param name="position">the index of the list item</param>
            /// <param name="convertView">the convert view</param>
            /// <param name="parent">the view group</param>
            /// <returns>returns the view</returns>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                Animal item = items[position];

                View view = convertView;
                // Only new rows are inflated; recycled rows just get their text replaced.
                if (view == null)
                {
                    
                    view = context.LayoutInflater.Inflate(Resource.Layout.placecell, parent,false);
                }

                TextView lblPlace = view.FindViewById<TextView>(Resource.Id.SearchPlace);
                lblPlace.SetText(item.Name, TextView.BufferType.Normal);

                return view;
            }
            /// <summary>
            /// returns the Animal item class for the required position
            /// </summary>
            /// <param name="position">the index of the list item</param>
            /// <returns>returns the Animal item class for the required position</returns>
            public Animal GetItemAtPosition(int position)
            {
                return items[position];
            }
        }
        
    }
  

}
