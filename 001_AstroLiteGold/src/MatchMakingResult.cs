/*
 * Shows one section of a match-making result in a WebView. The section is chosen by the "selected"
 * string extra on the launching intent. The four kundali names become a bitmap, which is
 * PNG-encoded, turned into Base64 and embedded as an inline image. The introduction, details and
 * dasha comparison sections are built as HTML tables from the static dataset MatchDetails.melaDS,
 * with labels picked by ConfigValue.langCode. Both display paths load the markup against the
 * assets base URL, apply the same zoom and viewport settings, and then post a progress-dialog
 * dismissal to the UI thread.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.IO;
using Android.Graphics;
using System.Data;
using System.Text;
using HoroCommon;
using HoroScope;
using DroidBL;
using Android.Util;
using System.Collections;
using Android.Webkit;
using System.Net.NetworkInformation;
using Android.Text;
using Android.Graphics.Drawables;

namespace AstroLiteGold
{
    [Activity (Label="Match Making Result")]			
    public partial class MatchMakingResult : Activity
    {
        /// <summary>
        /// WebViewClient that keeps navigation inside the activity's WebView instead of handing
        /// links to another app.
        /// </summary>
        private class MonkeyWebViewClient : WebViewClient
        {
            /// <summary>
            /// Returning true tells the WebView the load has been handled here, after the same URL
            /// has been loaded into this view.
            /// </summary>
            public override bool ShouldOverrideUrlLoading (WebView view, string url)
            {
                view.LoadUrl (url);
                return true;
            }
        }
        /// <summary>
        /// Static section name shared by every instance of the activity, initialised to the
        /// introduction section's name.
        /// </summary>
        public static string lastDisp = "Introduction";
		/// <summary>
		/// WebView found in OnCreate; both display paths load into it and configure it.
		/// </summary>
		private WebView webView;
        private ScrollView scWeb;
        /// <summary>
        /// Dialog that both display paths dismiss, but only when it is non-null and currently
        /// showing.
        /// </summary>
        private ProgressDialog progress;
		/// <summary>
		/// The layout must contain webView1, because both display paths call it without a null
		/// check.
		/// </summary>
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
            SetContentView(Resource.Layout.MatchMakingResult);
            // A missing extra gives null here, and the ToLower call on the next step then throws.
            string selected = Intent.GetStringExtra("selected");
			webView = FindViewById<WebView> (Resource.Id.webView1);
			
			string fileType = string.Empty;
			// Matching is case-insensitive, so "MaleGrahaKundali" and "malegrahakundali" both
			// choose the bitmap path. Any name outside these seven cases leaves fileType empty and
			// falls to showHTML.
			switch (selected.ToLower()) {
				case "femalegrahakundali" :
				case "malegrahakundali" :
				case "femaleamshakakundali" :
				case "maleamshakakundali" :
					fileType = "bmp";
					break;
                case "introduction":
                case "details":
                case "dashacomparison":
					fileType = "html";
					break;
			}

			// Every value except the four kundali names goes to showHTML, including unknown ones,
			// which load an empty page there.
			if (fileType == "bmp")
				showBMP (selected);
			else
				showHTML (selected); 
		}

		/// <summary>
		/// Builds the chart image from a background bitmap and shows it as an inline image, so no
		/// file is written for the WebView.
		/// </summary>
		private void showBMP(string type) {
			
			System.IO.Stream stream = null;
            // The raw resource is decoded once per call and its stream closed right away, because
            // only the decoded Bitmap is needed after this.
            stream = this.Resources.OpenRawResource(Resource.Drawable.back);
            
            Bitmap back = BitmapFactory.DecodeStream(stream);
            stream.Close();
              

            // getGeneralKundali receives the decoded background and the selected name, and the
            // bitmap it returns is what gets displayed.
            Bitmap bmp = getGeneralKundali(back, type);

          MemoryStream ms = new MemoryStream();
          // PNG output is lossless, so the image drawn on the background keeps its exact pixels.
          // The MemoryStream then holds the whole encoded image for ToArray.
          bmp.Compress(Bitmap.CompressFormat.Png, 100, ms);
          byte[] data = ms.ToArray();
          // Base64 lets the image bytes travel inside the HTML string as a data URI rather than as
          // a separate resource.
          string img = Base64.EncodeToString(data, Base64Flags.Default);
          string html = "<img src=\"data:image/jpeg;base64," + img + "\" />";
          webView.LoadData(html, "text/html","UTF-8");
          webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html", "UTF-8", "");
          // Installed after loading, so links followed from the page open in this same view.
          webView.SetWebViewClient(new MonkeyWebViewClient());
          webView.Settings.BuiltInZoomControls = true;
          webView.Settings.SetSupportZoom(true);
          // Starts the view at 65 percent scale, so a large chart bitmap appears zoomed out and
          // the user can zoom in with the built-in controls.
          webView.SetInitialScale(65);
          webView.Settings.LoadWithOverviewMode = false;
          // With wide viewport on and overview mode off, the page keeps its own width and the
          // initial scale above decides the first view.
          webView.Settings.UseWideViewPort = true;
          webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
          webView.ScrollbarFadingEnabled = true;
          webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);

          // The worker thread does nothing but post the dismissal back through RunOnUiThread,
          // since a dialog may only be touched on the UI thread. The IsShowing check makes the
          // step a no-op when no dialog is up.
          Thread t1 =  new Thread(() =>
            {
              RunOnUiThread(() =>
                        {
                            if (progress != null && progress.IsShowing)
                            {
                                progress.Dismiss();

                            }
                        });
            });

          t1.Start();
		} // showBMP()

		/// <summary>
		/// Builds one of three HTML sections and loads it with the same WebView setup as the bitmap
		/// path.
		/// </summary>
		private void showHTML(string type) {			
			string html = string.Empty;
			// An unrecognised name matches no case, so html stays empty and the view shows a blank
			// page.
			switch (type.ToLower()) {
				case "introduction" :
						// The introduction and details sections read only the first row of the
						// first table, so melaDS must hold at least one table with one row before
						// this runs.
						html = getMatchIntroduction (MatchDetails.melaDS.Tables[0].Rows [0]);
						break;
                case "details":
						html = getMatchMakeDetails (MatchDetails.melaDS.Tables [0].Rows [0]);
						break;
                case "dashacomparison":
						// The dasha comparison gets the whole DataSet because it also reads the
						// DashaFemale and DashaMale tables as well as the first table's summary
						// row.
						html = writeMatchDashaDetailToHTML (MatchDetails.melaDS);
						break;
			}
			webView.LoadData(html, "text/html","UTF-8");
			// The assets base URL matters here, because the generated pages link StyleSh.css by a
			// relative path.
			webView.LoadDataWithBaseURL ("file:///android_asset/", html, "text/html", "UTF-8", "");
			webView.SetWebViewClient (new MonkeyWebViewClient ());
			webView.Settings.BuiltInZoomControls = true;
			webView.Settings.SetSupportZoom (true);
            webView.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
			webView.Settings.LoadWithOverviewMode = false;
			webView.Settings.UseWideViewPort = true;
			webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
			webView.ScrollbarFadingEnabled = true;
            // Same UI-thread dismissal as in showBMP, run after the HTML has been handed to the
            // WebView.
            Thread t1 = new Thread(() =>
            {
                RunOnUiThread(() =>
                {
                    if (progress != null && progress.IsShowing)
                    {
                        progress.Dismiss();

                    }
                });
            });

            t1.Start();
		}

        /// <summary>
        /// Builds the malefic-similarity and seventh/eighth house section from one result row,
        /// using captions for the current language and DataRow columns for the computed text.
        /// </summary>
        private string getMatchMakeDetails(DataRow horoRow)
        {
            // Each language branch fills the same seven keys. Hashtable returns null for an absent
            // key, so a langCode other than kan, eng or mal makes the first ToString below throw.
            Hashtable langHT = new Hashtable();

             // The comparison lowercases langCode first, so "KAN" and "kan" both select the
             // Kannada captions.
             if (ConfigValue.langCode.ToLower()  == "kan")
            {
                langHT.Add("PapaTitle","ಪಾಪ ಗ್ರಹರ ಸಾಮ್ಯತೆ ವಿಮರ್ಶೆ");
                langHT.Add("Cap1","ಸ್ತ್ರೀ-ಪುರುಷರ ಜಾತಕದ ಲಗ್ನ, ಚಂದ್ರ ಹಾಗೂ ಶುಕ್ರರಿಂದ ೧೨,೨,೪,೭,೧,೮ ಈ ರಾಶಿಗಳಲ್ಲಿ ಇರುವ ಪಾಪಗ್ರಹರ ಬಲಾಬಲವನ್ನು ಇಲ್ಲಿ ವಿಮರ್ಶೆ ಮಾಡಲಾಗಿದೆ.");
                langHT.Add("Cap2","ಸ್ತ್ರೀ ಜಾತಕದ ಪಾಪಸಾಮ್ಯತೆ");
                langHT.Add("Cap3","ಪುರುಷ ಜಾತಕದ ಪಾಪಸಾಮ್ಯತೆ");
                langHT.Add("Cap4","ಸ್ತ್ರೀ ಜಾತಕದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವ ವಿಮರ್ಶೆ");
                langHT.Add("Cap5","ಪುರುಷ ಜಾತಕದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವ ವಿಮರ್ಶೆ");
                langHT.Add("SapTitle","ಸಪ್ತಮಾಷ್ಟಮ ಭಾವ ವಿಮರ್ಶೆ");


            }
            else if (ConfigValue.langCode.ToLower() == "eng")
            {
                langHT.Add("PapaTitle","Analysis of malefic planets similarity");
                langHT.Add("Cap1","Strength of malefic planets in the 12-2-4-7-1-8 bhava from lagna, moon and venus of both male and female horoscopes are analyzed.");
                langHT.Add("Cap2","Female");
                langHT.Add("Cap3","Male");
                langHT.Add("Cap4","Female");
                langHT.Add("Cap5","Male");

                langHT.Add("SapTitle","Analysis of Sapthamashtama Bhava");

            }

            else if (ConfigValue.langCode.ToLower() == "mal")
            {

                langHT.Add("PapaTitle","പാപഗ്രഹരുടെ സാമ്യം");
                langHT.Add("Cap1","സ്ത്രീ പുരുഷരുടെ ജാതകത്തില്\u200D ലഗ്നം,ചന്ദ്ര,ശുക്രനില്നിന്നു 12,2,4,7,1,8 ഈ ഭാവങ്ങളില്\u200D നില്കുന്ന പാപഗ്രഹരുടെ സാമ്യതയെ ചിന്തിച്ചിരിക്കുന്നു.");
                langHT.Add("Cap2","സ്ത്രീജാതക പാപസാദൃശ്യം");
                langHT.Add("Cap3","പുരുഷ ജാതക പാപസാദൃശ്യം");
                langHT.Add("Cap4","സ്ത്രീ ജാതകം");
                langHT.Add("Cap5","പുരുഷ ജാതകം");

                langHT.Add("SapTitle","സപ്തമാഷ്ടമ ഗുണദോഷ നിരൂപണം");

            }

            // The head tag is never closed; the link to StyleSh.css sits in it, and the stylesheet
            // resolves through the assets base URL set by showHTML.
            StringBuilder sb = new StringBuilder();
            sb.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            sb.Append("<TABLE>");
            sb.Append("<TR><TD ALIGN=LEFT>  <FONT COLOR=\"#000000\" SIZE=4 ><B>" + langHT["PapaTitle"].ToString() + " </B></FONT></TD></TR>");

            // These four fixed Devanagari verse rows are identical in every language and are not
            // taken from the language table.
            sb.Append("<TR bgcolor=#FFDEA2><TD ALIGN=LEFT><FONT COLOR=\"#000000\" SIZE=4 ><B>दम्पत्यॊरैक्यकालॆ व्ययधनहिबुकॆसप्तमॆलज्नरन्ध्रॆ।</B></FONT></TD></TR>");
            sb.Append("<TR bgcolor=#FFDEA2><TD ALIGN=LEFT><FONT COLOR=\"#000000\" SIZE=4 ><B>लग्नाच्चन्द्राच्चशुक्रादहिरविरविजाभूमिपुत्रॊध्वजॊश्च॥</B></FONT></TD></TR>");
            sb.Append("<TR bgcolor=#FFDEA2><TD ALIGN=LEFT><FONT COLOR=\"#000000\" SIZE=4 ><B>तत्साम्यॆपुत्रपौत्रप्रचुरधनगुरौदम्पतीदीर्घकालम्।</B></FONT></TD></TR>");
            sb.Append("<TR bgcolor=#FFDEA2><TD ALIGN=LEFT><FONT COLOR=\"#000000\" SIZE=4 ><B>तस्मिन्नॆकत्रहीनॆमृतिरितिमुनयःप्राहुरत्र्यादयस्तॆ॥</B></FONT></TD></TR>");








            // Row values are appended without HTML encoding, so any markup held in those columns
            // is rendered as markup.
            sb.Append("<TR bgcolor=#FFBE28><TD ALIGN=LEFT><FONT COLOR=\"#000000\"><B>" + langHT["Cap1"].ToString() + "</B></FONT></TD></TR>");
            sb.Append("<TR bgcolor=#FFBE28><TD ALIGN=LEFT><FONT COLOR=\"#000000\"  SIZE=4><B>" + langHT["Cap2"].ToString() + "</B></FONT></TD></TR>");
            // The female similarity text comes first, then the male text, then the combined
            // SamyateCalc result.
            sb.Append("<TR bgcolor=#FFDEA2><TD><FONT COLOR=\"#000000\" ><B>" + horoRow["PapaSamyateF"].ToString() + "</B></FONT></TD></TR>");
            sb.Append("<TR bgcolor=#FFBE28 ><TD ALIGN=JUSTIFY><FONT COLOR=\"#000000\"  SIZE=4><B>" + langHT["Cap3"].ToString() + "</B></FONT></TD></TR>");
            sb.Append("<TR bgcolor=#FFDEA2><TD ALIGN=LEFT><FONT COLOR=\"#000000\"><B>" + horoRow["PapaSamyateM"].ToString() + "</B></FONT></TD></TR>");
            sb.Append("<TR bgcolor=#FFDEA2><TD ALIGN=LEFT><FONT COLOR=\"#000000\"><B>" + horoRow["SamyateCalc"].ToString() + "</B></FONT></TD></TR>");

// sapthamashtama Content
            sb.Append("<TR><TD ALIGN=LEFT><FONT COLOR=\"#000000\" SIZE=4 ><B>" + langHT["SapTitle"].ToString() + " </B></FONT> </TD></TR>");
            
            // In English Cap4 and Cap5 are plain Female and Male, because the section title above
            // already names the analysis.
            sb.Append("<TR bgcolor=#FFBE28><TD ALIGN=LEFT><FONT COLOR=\"#000000\" SIZE=4><B>" + langHT["Cap4"].ToString() + "</B></FONT></TD></TR>");
            sb.Append("<TR bgcolor=#FFDEA2><TD ALIGN=LEFT><FONT COLOR=\"#000000\" SIZE=3><B>" + horoRow["PapaPredictF"].ToString() + "</B></FONT></TD></TR>");

            sb.Append("<TR bgcolor=#FFBE28><TD ALIGN=LEFT><FONT COLOR=\"#000000\" SIZE=4><B>" + langHT["Cap5"].ToString() + "</B></FONT></TD></TR>");
            sb.Append("<TR bgcolor=#FFDEA2><TD ALIGN=LEFT><FONT COLOR=\"#000000\" SIZE=3><B>" + horoRow["PapaPredictM"].ToString() + "</B></FONT></TD></TR>");
            // The 78Dosha and AyaVyaya rows have no caption of their own and appear straight after
            // the male prediction.
            sb.Append("<TR bgcolor=#FFDEA2><TD ALIGN=LEFT><FONT COLOR=\"#000000\" SIZE=3><B>" + horoRow["78Dosha"].ToString() + "</B></FONT></TD></TR>");
            sb.Append("<TR bgcolor=#FFDEA2><TD ALIGN=LEFT><FONT COLOR=\"#000000\" SIZE=3><B>" + horoRow["AyaVyaya"].ToString() + "</B></FONT></TD></TR>");
            

            
            sb.Append("</TABLE> </BODY> </HTML>");

            return sb.ToString();



        }


        /// <summary>
        /// Builds a side-by-side dasha table: female periods on the left, a coloured separator
        /// cell, male periods on the right, then summary text and the conclusion.
        /// </summary>
        private string writeMatchDashaDetailToHTML(DataSet dashaDetDS) {     
		// The font size applies only to the section header row; Kannada raises it to 18pt, and the
		// other languages keep 13pt.
		string fontSz = "13pt";
            Hashtable langHT = new Hashtable();

            // As in the other builders, a langCode outside eng, kan and mal leaves langHT empty,
            // and the header ToString calls then throw.
            if (ConfigValue.langCode.ToLower() == "eng")
            {
                langHT.Add("Conclusion","CONCLUSION");
                langHT.Add("FDASHAVIVARA","FEMALE DASHA");
                langHT.Add("MDASHAVIVARA","MALE DASHA");
                langHT.Add("DASHA","DASHA");
                langHT.Add("ARAMBHA","START");
                langHT.Add("ANTHYA","END");
                langHT.Add("Remarks"," ");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {                
				fontSz = "18pt";
            		langHT.Add("Conclusion","ಮೊತ್ತ ವಿಮರ್ಶೆ" );
                    langHT.Add("FDASHAVIVARA","ಸ್ತ್ರೀ ದಶಾ ವಿವರ");
                    langHT.Add("MDASHAVIVARA","ಪುರುಷ ದಶಾ ವಿವರ");
                    langHT.Add("DASHA","ದಶಾ");
                    langHT.Add("ARAMBHA","ಆರಂಭ");
                    langHT.Add("ANTHYA","ಅಂತ್ಯ");
                    langHT.Add("Remarks"," ");
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
                langHT.Add("Conclusion","മൊത്തം");
                langHT.Add("FDASHAVIVARA","ദശാ വിവരങ്ങള്\u200D(സ്ത്രീ)");
                langHT.Add("MDASHAVIVARA","ദശാ വിവരങ്ങള്\u200D(പുരുഷന്\u200D)");
                langHT.Add("DASHA","ദശാ");
                langHT.Add("ARAMBHA","ആരംഭം");
                langHT.Add("ANTHYA","അന്ത്യം");
                langHT.Add("Remarks"," ");
            }

            // The header rows span four columns on each side so that they line up over the
            // four-column period rows below.
            StringBuilder sb = new StringBuilder();
            sb.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            sb.Append("<TABLE BORDER=2>");
            // The pink separator cell appears in every row, so the female and male halves stay
            // visually split throughout the table.
            sb.Append("<TR bgcolor=\"#FFBE28\" height=\"30\" style= font-size:"+fontSz+"> <TD colspan=4 ALIGN='CENTER'><B>"+langHT["FDASHAVIVARA"].ToString() +" </B></TD><TD bgcolor=\"#FE2E64\">    </TD><TD colspan=4 ALIGN='CENTER'><B>" + langHT["MDASHAVIVARA"].ToString() + " </B></TD></TR>");
            // The Shishta and Age rows read the first table's first row, so that row must exist
            // along with the dasha tables.
            sb.Append("<TR bgcolor=\"#FFBE28\" height=\"30\"> <TD colspan=4 ALIGN='CENTER'><B>" + dashaDetDS.Tables[0].Rows[0]["ShishtaFemale"].ToString() + "</B></TD><TD bgcolor=\"#FE2E64\">    </TD><TD colspan=4 ALIGN='CENTER'><B>" + dashaDetDS.Tables[0].Rows[0]["ShishtaMale"].ToString() + "</B></TD></TR>");
            sb.Append("<TR bgcolor=\"#FFBE28\" height=\"30\"> <TD colspan=4 ALIGN='CENTER'><B>" + dashaDetDS.Tables[0].Rows[0]["AgeFemale"].ToString() + "</B></TD><TD bgcolor=\"#FE2E64\">    </TD><TD colspan=4 ALIGN='CENTER'><B>" + dashaDetDS.Tables[0].Rows[0]["AgeMale"].ToString() + "</B></TD></TR>");

            // The Remarks caption is a single space in every language, which keeps the fourth
            // column but leaves its heading blank.
            sb.Append("<TR bgcolor=\"#FFBE28\" height=\"30\"> <TD><B>" + langHT["DASHA"].ToString() + "</B></TD> <TD><B>" + langHT["ARAMBHA"].ToString() + "</B></TD> <TD><B>" + langHT["ANTHYA"].ToString() + "</B></TD> <TD><B>" + langHT["Remarks"].ToString() + "</B></TD><TD bgcolor=\"#FE2E64\">    </TD> <TD><B>" + langHT["DASHA"].ToString() + "</B></TD> <TD><B>" + langHT["ARAMBHA"].ToString() + "</B></TD> <TD><B>" + langHT["ANTHYA"].ToString() + "</B></TD><TD><B>" + langHT["Remarks"].ToString() + "</B></TD></TR>");


            // The index i walks the male table in step with the female foreach, pairing rows by
            // position.
            int i= 0;
            foreach (DataRow row in dashaDetDS.Tables["DashaFemale"].Rows)
            {
                sb.Append("<TR bgcolor=\"#FFDEA2\" height=\"30\"> <TD>" + row["Dasha"].ToString() + "</TD> <TD>" + row["StartDt"].ToString() + "</TD> <TD>" + row["EndDt"].ToString() + "</TD><TD>" + row["Remarks"].ToString() + "</TD><TD bgcolor=\"#FE2E64\">    </TD>");

                // Male cells are added only while i is within the male row count. With 9 female
                // and 7 male rows, rows 0 to 6 are paired and rows 7 and 8 hold only female cells.
                // With 10 male rows against 9 female ones, male row 9 is never shown.
                if(i < dashaDetDS.Tables["DashaMale"].Rows.Count) {
                    DataRow rowM = dashaDetDS.Tables["DashaMale"].Rows[i];           
                        sb.Append("<TD>" + rowM["Dasha"].ToString() + "</TD> <TD>" + rowM["StartDt"].ToString() + "</TD> <TD>" + rowM["EndDt"].ToString() + "</TD><TD>" + rowM["Remarks"].ToString() + "</TD> </TR>");        
                }          
                // Incrementing after the check keeps i equal to the index of the female row just
                // written.
                i++;
            }

            sb.Append("</TABLE>");

            // A second borderless table shows three summary values from the first row, separated
            // by line breaks in one cell.
            sb.Append("<TABLE>");
            sb.Append("<TR><TD><p>" + dashaDetDS.Tables[0].Rows[0]["EkaKalaSandhi"].ToString() + "<BR>" + dashaDetDS.Tables[0].Rows[0]["VedadiDosha"].ToString() + "<BR>" + dashaDetDS.Tables[0].Rows[0]["EkaNakshatra"].ToString() + "</p></TD></TR>");
            sb.Append("</TABLE>");

            // The conclusion gets its own table, with the translated heading above the Final
            // column's text.
            sb.Append("<TABLE>");
            sb.Append("<TR bgcolor=\"#FFBE28\"><TD><p>" + langHT["Conclusion"].ToString() + "</p></TD></TR>");
            sb.Append("<TR><TD><p>" + dashaDetDS.Tables[0].Rows[0]["Final"].ToString() + "</p></TD></TR>");
            sb.Append("</TABLE></body>");

            return sb.ToString();
        }

        /// <summary>
        /// Builds the introduction grid: birth stars and signs for both people, then kuta rows,
        /// each showing one kuta's value beside a possibly different kuta's score, then a totals
        /// row.
        /// </summary>
        private string getMatchIntroduction(DataRow astRow)
        {
            // Each language branch adds the same twenty keys, and the table cells below look each
            // one up by name.
            Hashtable langHT = new Hashtable();

            if (ConfigValue.langCode.ToLower() == "kan")
            {
                
				langHT.Add("bgstart","ವರನ ನಕ್ಷತ್ರ");
                langHT.Add("bgsign" ,"ವರನ ರಾಶಿ");
                langHT.Add("bstart" ,"ವಧುವಿನ ನಕ್ಷತ್ರ");
                langHT.Add("bsign"  ,"ವಧುವಿನ ರಾಶಿ");
                langHT.Add("DinaKuta","ದಿನ ಕೂಟ");
                langHT.Add("VarnaKuta","ವರ್ಣ ಕೂಟ");
                langHT.Add("GanaKuta","ಗಣ ಕೂಟ");
                langHT.Add("VashyaKuta","ವಶ್ಯ ಕೂಟ");
                langHT.Add("MahendraKuta","ಮಾಹೇಂದ್ರ ಕೂಟ");
                langHT.Add("DinaKutaGuna","ತಾರಾ ಕೂಟ");
                langHT.Add("StreeDeergha","ಸ್ತ್ರೀ ದೀರ್ಘ");
                langHT.Add("YoniKuta","ಯೋನಿ ಕೂಟ");
                langHT.Add("GrahaMaitraKuta","ಗ್ರಹಮೈತ್ರ ಕೂಟ");
                langHT.Add("RashiKuta","ರಾಶಿ ಕೂಟ");
                langHT.Add("RashyadhipaKuta","ರಾಶ್ಯಧಿಪ ಕೂಟ");
                langHT.Add("RajjuKuta","ರಜ್ಜು ಕೂಟ");
                langHT.Add("NadeeKuta","ನಾಡೀ ಕೂಟ");
                langHT.Add("VedhaKuta","ವೇಧ ಕೂಟ");
                langHT.Add("Total","ಮೊತ್ತ");
                langHT.Add("TotalGuna","ಮೊತ್ತ ಗುಣ");
            }
			else if (ConfigValue.langCode.ToLower() == "eng")
            {
                langHT.Add("bgstart","BrideGroom's Birth Star");
                langHT.Add("bgsign","BrideGroom's Birth Sign");
                langHT.Add("bstart","Bride's Birth Star");
                langHT.Add("bsign","Bride's Star Sign");
                langHT.Add("DinaKuta","Dina Kuta");
                langHT.Add("VarnaKuta","Varna Kuta");
                langHT.Add("GanaKuta","Gana Kuta");
                langHT.Add("VashyaKuta","Vashya Kuta");
                langHT.Add("MahendraKuta","Mahendra Kuta");
                langHT.Add("DinaKutaGuna","Tara Kuta");
                langHT.Add("StreeDeergha","Stree Deergha");
                langHT.Add("YoniKuta","Yoni Kuta");
                langHT.Add("GrahaMaitraKuta","Graha MaitraKuta");
                langHT.Add("RashiKuta","RashiKuta");
                langHT.Add("RashyadhipaKuta","Rashyadhipa Kuta");
                langHT.Add("RajjuKuta","Rajju Kuta");
                langHT.Add("NadeeKuta","Nadee Kuta");
                langHT.Add("VedhaKuta","Vedha Kuta");
                langHT.Add("Total","Total");
                langHT.Add("TotalGuna","Total Guna");
                
            }
            else if (ConfigValue.langCode.ToLower() == "mal")
            {
				langHT.Add("bgstart","പുരുഷന്ടെ നക്ഷത്രം");
                langHT.Add("bgsign","പുരുഷന്ടെ രാശി");
                langHT.Add("bstart","സ്ത്രീയുടെ നക്ഷത്രം");
                langHT.Add("bsign","സ്ത്രീയുടെ രാശി");
                langHT.Add("DinaKuta","ദിന പ്പൊരുത്തം");
                langHT.Add("VarnaKuta","വര്\u200Dണ പ്പൊരുത്തം");
                langHT.Add("GanaKuta","ഗണ പ്പൊരുത്തം");
                langHT.Add("VashyaKuta","വശ്യ പ്പൊരുത്തം");
                langHT.Add("MahendraKuta","മാഹേന്ദ്ര പ്പൊരുത്തം");
                langHT.Add("DinaKutaGuna","താരാ പ്പൊരുത്തം");
                langHT.Add("StreeDeergha","സ്ത്രീദൈര്\u200Dഘ്യ പ്പൊരുത്തം");
                langHT.Add("YoniKuta","യോനി പ്പൊരുത്തം");
                langHT.Add("GrahaMaitraKuta","ഗ്രഹമൈത്രി പ്പൊരുത്തം");
                langHT.Add("RashiKuta","രാശി പ്പൊരുത്തം");
                langHT.Add("RashyadhipaKuta","രാശ്യധിപ പ്പൊരുത്തം");
                langHT.Add("RajjuKuta","രജ്ജു");
                langHT.Add("NadeeKuta","നാദീ പ്പൊരുത്തം");
                langHT.Add("VedhaKuta","വേധ പ്പൊരുത്തം");
                langHT.Add("Total","മൊത്തം");
                langHT.Add("TotalGuna","മൊത്തം(ജുണ)");
            }

            // Row colours alternate between #FFF2D9 and #FFDEA2 from the star row down, and the
            // totals row returns to the header colour.
            StringBuilder sb = new StringBuilder();
            sb.Append("<!DOCTYPE HTML><html><head><link href= \"StyleSh.css\" rel=\"stylesheet\" type=\"text/css\" /><body>");
            sb.Append("<TABLE BORDER=2>");
            // The three invocation rows are fixed Devanagari text shown in every language, each
            // spanning all four columns.
            sb.Append("<TR bgcolor=\"#FFBE28\" height=\"30\"> <TD colspan=4 ALIGN='CENTER' style= font-size:20pt ><B>||श्री उमामहॆश्वरौ प्रसीदताम्||</B></TD></TR>");
            sb.Append("<TR bgcolor=\"#FFBE28\" height=\"30\"> <TD colspan=4 ALIGN='CENTER'style= font-size:17pt><B>||श्री गुरुभ्यॊ नमः||</B></TD></TR>");
            sb.Append("<TR bgcolor=\"#FFBE28\" height=\"30\"> <TD colspan=4 ALIGN='CENTER'style= font-size:17pt><B>||श्री महा गणपतयॆ नमः||</B></TD></TR>");
            // Bride values sit in columns one and two and groom values in columns three and four,
            // each label in front of its value.
            sb.Append("<TR bgcolor=\"#FFF2D9\" height=\"20\"> <TD>" + langHT["bstart"].ToString() + "</TD> <TD>" + astRow["FemaleNakshathra"].ToString() + "</TD> <TD>" + langHT["bgstart"].ToString() + "</TD> <TD>" + astRow["MaleNakshathra"].ToString() + "</TD> </TR>");
            sb.Append("<TR bgcolor=\"#FFDEA2\" height=\"20\"> <TD>" + langHT["bsign"].ToString() + "</TD> <TD>" + astRow["FemaleRashi"].ToString() + "</TD> <TD>" + langHT["bgsign"].ToString() + "</TD> <TD>" + astRow["MaleRashi"].ToString() + "</TD> </TR>");
            // From here each row pairs a kuta value column with a *Guna column. The second pair
            // uses its own label, so the two halves of a row can name different kutas.
            sb.Append("<TR bgcolor=\"#FFF2D9\" height=\"20\"> <TD>" + langHT["DinaKuta"].ToString() + "</TD> <TD>" + astRow["DinaKuta"].ToString() + "</TD> <TD>" + langHT["VarnaKuta"].ToString() + "</TD> <TD>" + astRow["VarnaKutaGuna"].ToString() + "</TD> </TR>");
            sb.Append("<TR bgcolor=\"#FFDEA2\" height=\"20\"> <TD>" + langHT["GanaKuta"].ToString() + "</TD> <TD>" + astRow["GanaKuta"].ToString() + "</TD> <TD>" + langHT["VashyaKuta"].ToString() + "</TD> <TD>" + astRow["VashyaKutaGuna"].ToString() + "</TD> </TR>");
            sb.Append("<TR bgcolor=\"#FFF2D9\" height=\"20\"> <TD>" + langHT["MahendraKuta"].ToString() + "</TD> <TD>" + astRow["MahendraKuta"].ToString() + "</TD> <TD>" + langHT["DinaKutaGuna"].ToString() + "</TD> <TD>" + astRow["DinaKutaGuna"].ToString() + "</TD> </TR>");
            sb.Append("<TR bgcolor=\"#FFDEA2\" height=\"20\"> <TD>" + langHT["StreeDeergha"].ToString() + "</TD> <TD>" + astRow["StreeDeergha"].ToString() + "</TD> <TD>" + langHT["YoniKuta"].ToString() + "</TD> <TD>" + astRow["YoniKutaGuna"].ToString() + "</TD> </TR>");
            sb.Append("<TR bgcolor=\"#FFF2D9\" height=\"20\"> <TD>" + langHT["YoniKuta"].ToString() + "</TD> <TD>" + astRow["YoniKuta"].ToString() + "</TD> <TD>" + langHT["GrahaMaitraKuta"].ToString() + "</TD> <TD>" + astRow["RashyadhipaGuna"].ToString() + "</TD> </TR>");
            sb.Append("<TR bgcolor=\"#FFDEA2\" height=\"20\"> <TD>" + langHT["RashiKuta"].ToString() + "</TD> <TD>" + astRow["RashiKuta"].ToString() + "</TD> <TD>" + langHT["GanaKuta"].ToString() + "</TD> <TD>" + astRow["GanaKutaGuna"].ToString() + "</TD> </TR>");
            sb.Append("<TR bgcolor=\"#FFF2D9\" height=\"20\"> <TD>" + langHT["RashyadhipaKuta"].ToString() + "</TD> <TD>" + astRow["RashyadhipaKuta"].ToString() + "</TD> <TD>" + langHT["RashiKuta"].ToString() + "</TD> <TD>" + astRow["RashiKutaGuna"].ToString() + "</TD> </TR>");
            sb.Append("<TR bgcolor=\"#FFDEA2\" height=\"20\"> <TD>" + langHT["RajjuKuta"].ToString() + "</TD> <TD>" + astRow["RajjuKuta"].ToString() + "</TD> <TD>" + langHT["NadeeKuta"].ToString() + "</TD> <TD>" + astRow["naadiKutaGuna"].ToString() + "</TD> </TR>");
            sb.Append("<TR bgcolor=\"#FFF2D9\" height=\"20\"> <TD>" + langHT["VashyaKuta"].ToString() + "</TD> <TD>" + astRow["VashyaKuta"].ToString() + "</TD> <TD>" + langHT["MahendraKuta"].ToString() + "</TD> <TD>" + astRow["MahendraKutaGuna"].ToString() + "</TD> </TR>");
            sb.Append("<TR bgcolor=\"#FFDEA2\" height=\"20\"> <TD>" + langHT["VedhaKuta"].ToString() + "</TD> <TD>" + astRow["VedhaKuta"].ToString() + "</TD> <TD>" + langHT["StreeDeergha"].ToString() + "</TD> <TD>" + astRow["StreeDeerghaGuna"].ToString() + "</TD> </TR>");
            sb.Append("<TR bgcolor=\"#FFF2D9\" height=\"20\"> <TD>" + langHT["VarnaKuta"].ToString() + "</TD> <TD>" + astRow["VarnaKuta"].ToString() + "</TD> <TD>" + langHT["RajjuKuta"].ToString() + "</TD> <TD>" + astRow["RajjuKutaGuna"].ToString() + "</TD> </TR>");
            sb.Append("<TR bgcolor=\"#FFDEA2\" height=\"20\"> <TD>" + langHT["NadeeKuta"].ToString() + "</TD> <TD>" + astRow["naadiKuta"].ToString() + "</TD> <TD>" + langHT["VedhaKuta"].ToString() + "</TD> <TD>" + astRow["VedhaKutaGuna"].ToString() + "</TD> </TR>");
            // Both totals carry percent signs added here. For example, NakKuta 75, GunaTot 24 and
            // GunaTotPer 66.7 render as "75%" and "24 (66.7%)".
            sb.Append("<TR bgcolor=\"#FFBE28\" height=\"20\"> <B> <TD>" + langHT["Total"].ToString() + "</TD> <TD>" + astRow["NakKuta"].ToString() + "%</TD> <TD>" + langHT["TotalGuna"].ToString() + "</TD> <TD>" + astRow["GunaTot"].ToString() + " (" + astRow["GunaTotPer"].ToString() + "%)</TD> </B> </TR>");
            sb.Append("</TABLE>");

            return sb.ToString();
        }

        
    }
}
