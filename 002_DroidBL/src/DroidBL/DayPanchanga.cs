/*
 * Builds a one-day panchanga card for today at 11:00 at the default place and draws it on a copy
 * of a background bitmap. getDayPanchanga first picks seven row labels by language code. It then
 * calls setLocation, which reads the default place key from a settings XML file and passes the
 * matching row of a places XML file to PlaceHelper. Place fields on Model.DroidModel then feed a
 * PersonHoro and a JathakaPanchanga calculation. Their results are formatted into strings and
 * drawn as a label column and a value column.
 */
using System;
using System.Collections;
using System.Data;
using Android.Graphics;

namespace DroidBL
{
    public class DayPanchanga
    {
        public Bitmap getDayPanchanga(Bitmap bm, Typeface  tf, string xmlPath,string settingFilePath)
        {
            // Only the kan, eng and mal codes fill this table, and each label DrawText call below
            // reads all seven keys from it.
            Hashtable ht = new Hashtable();
            if (HoroCommon.ConfigValue.langCode.ToLower() == "kan")
            {
                ht.Add("Date", "ದಿನಾಂಕ");
                ht.Add("Sunrise", "ಸೂರ್ಯೋದಯ");
                ht.Add("Tithi", "ತಿಥಿ");
                ht.Add("Week", "ವಾರ");
                ht.Add("Nak", "ನಕ್ಷತ್ರ");
                ht.Add("Yoga", "ಯೋಗ");
                ht.Add("Karana", "ಕರಣ");
            }
            else if (HoroCommon.ConfigValue.langCode.ToLower() == "eng")
            {
                ht.Add("Date", "Date");
                ht.Add("Sunrise", "Sunrise");
                ht.Add("Tithi", "Tithi");
                ht.Add("Week", "Week");
                ht.Add("Nak", "Nakshatra");
                ht.Add("Yoga", "Yoga");
                ht.Add("Karana", "Karana");
            }
            else if (HoroCommon.ConfigValue.langCode.ToLower() == "mal")
            {
                ht.Add("Date", "തീയ്യതി");
                ht.Add("Week", "ആഴ്ച");
                // Some Malayalam labels end in U+200D, a zero width joiner, which stays part of
                // the drawn text.
                ht.Add("Sunrise", "സൂര്യോദയം\u200D");
                ht.Add("Tithi", "തിഥി");
                ht.Add("Nak", "നക്ഷത്രം\u200D");
                ht.Add("Yoga", "യോഗം\u200D");
                ht.Add("Karana", "കരണം\u200D");
            }

            // Runs before placeFields are read below, so the default place row reaches PlaceHelper
            // first.
            setLocation(xmlPath,settingFilePath);
            HoroScope.DAL.PanchangaDB pdb = new HoroScope.DAL.PanchangaDB();
            DateTime dt = DateTime.Now;
            // Formatting and then re-parsing the short date drops the time of day. A run at 14:35
            // therefore still gives 11:00 of the same day for panchangaDt.
            DateTime todayDt = DateTime.Parse(dt.ToShortDateString());
            DateTime panchangaDt= todayDt.AddHours(11);
         
            HoroScope.JathakaPanchanga jp = new HoroScope.JathakaPanchanga();
            HoroScope.Model.JathakaPanchangaModel jpm = new HoroScope.Model.JathakaPanchangaModel();
            HoroScope.PersonHoro ph = new HoroScope.PersonHoro(Model.DroidModel.placeFields.zoneHour, Model.DroidModel.placeFields.zoneMinte, Model.DroidModel.placeFields.posNeg, Model.DroidModel.placeFields.northSouth,
                Model.DroidModel.placeFields.longDegree, Model.DroidModel.placeFields.longMinute, Model.DroidModel.placeFields.latDegree, Model.DroidModel.placeFields.latMinute, Model.DroidModel.placeFields.eastWest, panchangaDt, "M");
            // Both calls use the same panchangaDt and place fields, and the ph.plnt and ph.udayadi
            // values computed by PersonHoro are passed in here.
            jpm = jp.getJathakaPanchanga(panchangaDt,ph.plnt , 44, ph.udayadi, Model.DroidModel.placeFields.zoneHour, Model.DroidModel.placeFields.zoneMinte, Model.DroidModel.placeFields.posNeg, Model.DroidModel.placeFields.northSouth,
                Model.DroidModel.placeFields.longDegree, Model.DroidModel.placeFields.longMinute, Model.DroidModel.placeFields.latDegree, Model.DroidModel.placeFields.latMinute, Model.DroidModel.placeFields.eastWest, "STANDARD");
            // Day and month are zero padded, so day 5 of month 3 gives "05-03-", followed by the
            // year and the upper-case place name in parentheses.
            string date = panchangaDt.Day.ToString().PadLeft(2, '0') + "-" + panchangaDt.Month.ToString().PadLeft(2, '0') + "-" + panchangaDt.Year + " (" + Model.DroidModel.placeFields.placeName.ToUpper() + ")";
            // Convert.ToInt32 on DayOfWeek gives 0 for Sunday through 6 for Saturday, and this is
            // the index passed to varaNames.
            string Vara = pdb.varaNames(Convert.ToInt32(panchangaDt.DayOfWeek));
            // Sunrise is midnight of panchangaDt plus udayaHours. AddHours takes fractions, so 6.5
            // hours gives 06:30:00.
            DateTime sunRise = DateTime.Parse(panchangaDt.ToShortDateString()).AddHours(ph.udayadi.udayaHours);
            string sunRiseStr = sunRise.Hour.ToString().PadLeft(2, '0') + ":" + sunRise.Minute.ToString().PadLeft(2, '0')
                + ":" + sunRise.Second.ToString().PadLeft(2, '0');
            string tithi = jpm.nityaTithi + " " + jpm.nityaTithiGhati + "-" + jpm.nityaTithiVighati + "(" + jpm.tithiTime + ")";
            string nak = jpm.nityaNakshatra + " " + jpm.nityaNakshatraGhati.ToString() + "-" + jpm.nityaNakshatraVighati + "(" + jpm.nakTime + ")";
            string yoga = jpm.nityaYoga + " " + jpm.nityaYogaGhati + "-" + jpm.nityaYogaVighati + "(" + jpm.yogaTime + ")";
            string karana = jpm.nityaKarana + " " + jpm.nityaKaranaGhati + "-" + jpm.nityaKaranaVighati + "(" + jpm.karanaTime + ")";
            Bitmap bmp = Bitmap.CreateBitmap(bm.Width, bm.Height, bm.GetConfig());
            Canvas c = new Canvas(bmp);
            Rect rect = new Rect(0, 0, bm.Width, bm.Height);
            c.DrawBitmap(bm, rect, rect, null);
            Paint p = new Paint();
            p.TextSize = 21;
            p.SetARGB(255, 255, 4, 4);
            p.AntiAlias = true;
            p.Dither = true;
            p.SetStyle(Paint.Style.FillAndStroke);
            p.StrokeJoin = Paint.Join.Bevel;
            p.StrokeWidth = 1;
            p.SetTypeface(tf);
            // Labels sit at x 15 and values at x 178. Each label shares its baseline with its
            // value, and the rows run 30 pixels apart from 65 to 245.
            c.DrawText(ht["Date"].ToString(), 15, 65, p);
            c.DrawText(ht["Sunrise"].ToString(), 15, 95, p);
            c.DrawText(ht["Tithi"].ToString(), 15, 125, p);
            c.DrawText(ht["Week"].ToString(), 15, 155, p);
            c.DrawText(ht["Nak"].ToString(), 15, 185, p);
            c.DrawText(ht["Yoga"].ToString(), 15, 215, p);
            c.DrawText(ht["Karana"].ToString(), 15, 245, p);
            c.DrawText(date, 178, 65, p);
            c.DrawText(sunRiseStr, 178, 95, p);
            c.DrawText(tithi, 178, 125, p);
            c.DrawText(Vara, 178, 155, p);
            c.DrawText(nak, 178, 185, p);
            c.DrawText(yoga, 178, 215, p);
            c.DrawText(karana, 178, 245, p);
            return bmp;
        }

        private void setLocation(string xmlPath,string settingFilePath)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(settingFilePath, XmlReadMode.ReadSchema);
            // Rows.Find needs a primary key, which comes from the schema read with
            // XmlReadMode.ReadSchema. The value column of the DefaLoc row holds the key of the
            // default place.
            string defalt = ds.Tables[0].Rows.Find("DefaLoc")["value"].ToString();
            DataSet placeDS = new DataSet();
            placeDS.ReadXml(xmlPath, XmlReadMode.ReadSchema);
            DataRow dr = placeDS.Tables[0].Rows.Find(defalt);
            // When no place has that key, nothing is passed to PlaceHelper and the method returns.
            if (dr != null)
            {
                DroidBL.PlaceHelper ph = new PlaceHelper();
                ph.getPlaceMastByID(defalt, dr);
            }
        }
    }
}
