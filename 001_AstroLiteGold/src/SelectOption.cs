/*
 * Lists the report options that DroidHelper.getOptions returns for the "value" extra and turns a
 * tapped option into a page. "dasha" opens DashaView. Every other value goes through getPage,
 * which either builds HTML from data held in static DroidModel fields or, for values it does not
 * name, draws a chart onto the "back" drawable and wraps it as an inline PNG. The page goes to
 * PanchangaResult under "data". If building it throws, the exception text goes to ShowError
 * instead. getPage reads only what DroidModel already holds, so those fields must be filled before
 * a pick.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Widget;
using DroidBL;
using DroidBL.Model;

namespace AstroLiteGold
{
    /// <summary>
    /// Lists the report pages of the chart createHoro last computed ("value" H or P). A pick shows
    /// the page in PanchangaResult; "dasha" opens DashaView.
    /// </summary>
    [Activity(Label = "Select Option")]
    public class SelectOption : Activity
    {
        private List<Animal> options;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.optionlist);

            options = DroidHelper.getOptions(Intent.GetStringExtra("value"));
            ListView lstOptions = FindViewById<ListView>(Resource.Id.lstOptions);
            lstOptions.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, options.ConvertAll(o => o.Name));
            lstOptions.ItemClick += lstOptions_ItemClick;
        }

        void lstOptions_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            string value = options[e.Position].Value;
            // dasha has its own activity and skips getPage entirely.
            if (value == "dasha")
            {
                StartActivity(new Intent(this, typeof(DashaView)));
                return;
            }

            // Any exception from getPage or the builders it calls is caught here. Its full text is
            // shown in ShowError rather than ending the activity.
            try
            {
                Intent display = new Intent(this, typeof(PanchangaResult));
                display.PutExtra("data", getPage(value));
                StartActivity(display);
            }
            catch (Exception ex)
            {
                Intent display = new Intent(this, typeof(ShowError));
                display.PutExtra("err", ex.ToString());
                StartActivity(display);
            }
        }

        /// <summary>
        /// The HTML page of an option value; the values without a builder here are chart pages.
        /// </summary>
        private string getPage(string value)
        {
            // Each named value maps to one builder fed from DroidModel. shadBalaDS serves three
            // pages and bhavaBalaDS serves two. Values not listed here fall through to the chart
            // drawing below.
            switch (value)
            {
                case "introduction": return DroidHelper.getIntroductionToHTML(DroidModel.introStrOne, DroidModel.introStrTwo, DroidModel.introArray);
                case "prashnaintroduction": return DroidHelper.getPrashnaIntroductionToHTML(DroidModel.pArray);
                case "bhavasputa": return DroidHelper.getBhavaSputaToHTML(DroidModel.bhavaAdiMadhya, DroidModel.ayanaSputa);
                case "grahasputa": return DroidHelper.getGrahaSputaToHTML(DroidModel.grahaSputa, DroidModel.moudyaStr, DroidModel.anuVighStr);
                case "sapthavarga": return DroidHelper.getSapthaVargaToHTML(DroidModel.sapthaVargaDS);
                case "ashtakavargakoshtaka": return DroidHelper.getAshtakaVargaToHTML(DroidModel.ashtakaKoshtaka);
                case "kalachakradasha": return DroidHelper.getKalaChakraToHTML(DroidModel.kalaChakraDS);
                case "rashmiganitha": return DroidHelper.getRashmiBalaToHTML(DroidModel.rashmiDS);
                case "grahamithratva": return DroidHelper.getGrahaMitratvaToHTML(DroidModel.shadBalaDS);
                case "bhavashashtyamsha": return DroidHelper.getBhavaShashtyamshaToHTML(DroidModel.shadBalaDS);
                case "shadbala": return DroidHelper.getshadBalaToHTML(DroidModel.shadBalaDS);
                case "bhavabala": return DroidHelper.getBhavaBalaToHTML(DroidModel.bhavaBalaDS);
                case "bhavadrikbala": return DroidHelper.getBhavaDrikBalaToHTML(DroidModel.bhavaBalaDS);
                case "dashasan": return DroidHelper.getDashaSandhiHTML(DroidModel.dashaDS.Tables["Remedy"]);
                case "prashna": return DroidHelper.getPrashnaGanitaToHTML(DroidModel.prashnaDS);
                case "khrooradrekana": return DroidHelper.getKrooraDrekanaToHTML(DroidModel.krooraDrekana);
                case "trisputadasha": return DroidHelper.getTrisputaDashaToHTML(DroidModel.prashnaModel.trsputaDS);
            }

            // Charts are drawn on the "back" drawable and sent inline as a PNG, as MatchMakingResult does.
            Bitmap back;
            // The raw drawable is decoded into a new bitmap, and the stream is disposed once
            // decoding finishes.
            using (Stream raw = this.Resources.OpenRawResource(Resource.Drawable.back))
                back = BitmapFactory.DecodeStream(raw);
            Typeface tf = Typeface.CreateFromAsset(Assets, "DroidSansFallback.ttf");
            // The option value itself is passed on as the chart type.
            Bitmap bmp = new BMPFactory().DrawIntoBitmap(back, value, tf);

            MemoryStream ms = new MemoryStream();
            // The quality argument has no effect for lossless PNG. The bytes are Base64-encoded
            // into a data URI, so the page carries the image with no separate file.
            bmp.Compress(Bitmap.CompressFormat.Png, 100, ms);
            return "<img src=\"data:image/png;base64," + Base64.EncodeToString(ms.ToArray(), Base64Flags.Default) + "\" />";
        }
    }
}
