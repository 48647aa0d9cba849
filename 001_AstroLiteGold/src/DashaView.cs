/*
 * Lists the main dasha periods in a grid and opens the sub-period screen for the one tapped.
 * OnCreate sets the three header labels in the language given by ConfigValue.langCode. It then
 * binds a DashaAdapter built from the shared DroidModel.dashaDS, whose rows DroidHelper.getDashaHT
 * turns into a two-column string table. Each grid cell carries its dasha id as the view Tag, and a
 * tap passes that id to AntarDasha as the "DashaID" extra.
 */
using System;
using System.Collections;
using System.Data;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DroidBL.Model;
using HoroCommon;

namespace AstroLiteGold
{

    [Activity(Label = "Dasha View")]
    public class DashaView : Activity
    {

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.autogv);

            Typeface tf = Typeface.CreateFromAsset(Assets, "DroidSansFallback.ttf");

            Hashtable ht = new Hashtable();

            // The label table is filled only for the codes "eng", "kan" and "mal", compared in
            // lowercase. The header lookups below expect one of these three to have matched, each
            // branch adding the same three keys.
            if (ConfigValue.langCode.ToLower()== "eng")
            {
                ht.Add("Dasha", "DASHA");
                ht.Add("StartDt", "START DATE");
                ht.Add("EndDt", "END DATE");
            }
            else
                if (ConfigValue.langCode.ToLower() == "kan")
                {
                    ht.Add("Dasha", "ದಶಾ");
                    ht.Add("StartDt", "ಆರಂಭ");
                    ht.Add("EndDt", "ನಿರ್ಗಮ");
                }
                else
                    if (ConfigValue.langCode.ToLower() == "mal")
                    {
                        ht.Add("Dasha", "ദശാ");
                        ht.Add("StartDt", "ആരംഭം");
                        ht.Add("EndDt", "അന്ത്യം");
                    }

            TextView tv = FindViewById<TextView>(Resource.Id.txtDashId);
            TextView txtH = FindViewById<TextView>(Resource.Id.txtH);
            TextView tvS = FindViewById<TextView>(Resource.Id.txtStrDt);
            TextView tvE = FindViewById<TextView>(Resource.Id.txtEndDt);
            // The "Dasha" label goes into both the txtDashId and txtH views.
            tv.Text = ht["Dasha"].ToString();
            txtH.Text = ht["Dasha"].ToString();
            tvS.Text = ht["StartDt"].ToString();
            tvE.Text = ht["EndDt"].ToString();
            tv.SetTypeface(tf,TypefaceStyle.Bold);
            txtH.SetTypeface(tf, TypefaceStyle.Bold);
            tvS.SetTypeface(tf, TypefaceStyle.Bold);
            tvE.SetTypeface(tf, TypefaceStyle.Bold);
            

            GridView gridview = FindViewById<GridView>(Resource.Id.gridview);
            gridview.StretchMode = StretchMode.ColumnWidth;
            gridview.SetDrawSelectorOnTop(true);
            gridview.SetVerticalSpacing(6);
            gridview.Adapter = new DashaAdapter(this, DroidModel.dashaDS);

            // Only a cell whose Tag holds a non-empty id opens AntarDasha; a cell with an empty
            // Tag does nothing when tapped.
            gridview.ItemClick += (object sender, AdapterView.ItemClickEventArgs args) =>
            {
                TextView textView = (TextView)args.View;
                string tag = textView.Tag.ToString();
                if (!string.IsNullOrEmpty(tag))
                {
                    Intent antarDashaIntent = new Intent(this, typeof(AntarDasha));
                    antarDashaIntent.PutExtra("DashaID", tag);
                    StartActivity(antarDashaIntent);
                }
            };

        }

        /// <summary>
        /// Feeds the grid from a string[,] in which column 0 is the dasha id, stored as the cell
        /// Tag, and column 1 is the text shown.
        /// </summary>
        public class DashaAdapter : BaseAdapter
        {
            Context context;
            string[,] arry;

            public DashaAdapter(Context c, DataSet ds)
            {
                context = c;
                arry = DroidBL.DroidHelper.getDashaHT(ds);
                
            }
            public override int Count
            {
                get
                {
                    // Length of a two-dimensional array counts every cell, so with two columns per
                    // row, dividing by 2 gives the row count: 9 rows make Length 18 and Count 9.
                    return arry.Length/2;
                }
            }

            /// <summary>
            /// Item objects and ids are not used here; the click handler reads the Tag of the
            /// clicked view instead.
            /// </summary>
            public override Java.Lang.Object GetItem(int position)
            {
                return null;
            }

            public override long GetItemId(int position)
            {
                return 0;
            }

            // create a new TextView for each item referenced by the Adapter
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // The typeface is loaded from assets on every call, including calls for recycled
                // views.
                Typeface tf = Typeface.CreateFromAsset(context.Assets, "DroidSansFallback.ttf");

                TextView tView;
                // Styling is applied only to newly created views; a recycled convertView already
                // has it, so only the text and tag are reset below.
                if (convertView == null)
                {  // if it's not recycled, initialize some attributes
                    tView = new TextView(context);
                    tView.SetTextColor(Color.DarkGoldenrod);
                    tView.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
                    tView.SetTypeface(tf, TypefaceStyle.Bold);
                    tView.SetBackgroundColor(Color.Black);
                    tView.SetLines(1);
                    
                    
                    
                }
                else
                {
                    tView = (TextView)convertView;
                }

                

                tView.Text = arry[position,1];
                tView.Tag = arry[position,0];
                return tView;
            }

        }

    }
}
