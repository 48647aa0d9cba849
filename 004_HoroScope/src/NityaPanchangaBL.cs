/*
 * Builds a DataSet with one table, "Pan", holding a daily almanac for ten consecutive days
 * starting at the given date, one row per day. For each day it creates a PersonHoro at 11:00 on
 * that date and hands its positions and udayadi to JathakaPanchanga for tithi, nakshatra, yoga and
 * karana. It also asks HoroUtil for the solar month, samvathsara, ruthu and chandra masa. It then
 * builds a second PersonHoro at that day's sunrise for paksha, ayana and the Rahu and Gulika
 * periods from AnalyzeHelper. Names come from PanchangaDB lookups, and every column except
 * MiscOrder is stored as display text.
 */
using System;
using System.Data;
using HoroScope.Model;
using HoroScope.DAL;

namespace HoroScope
{
    class NityaPanchangaBL
    {
        /// <summary>
        /// Returns ten rows, for the dob date and the nine days after it; the time part of dob is
        /// ignored. The zone and location arguments go unchanged to every PersonHoro and HoroUtil
        /// call, and timeFormat reaches only getJathakaPanchanga.
        /// </summary>
        internal DataSet getPanchanga(double zHour, double zMinute, String pN, String nS, double longdeg, double longmt, double latdeg, double latmt, String eW, DateTime dob, String timeFormat)
        {
            String solarMonth = String.Empty;
            String solarRuthu = String.Empty;
            String yugaName = String.Empty;
            String prabhaka = String.Empty;
            DateTime sunriseDt = new DateTime();
            DateTime sunsetDt = new DateTime();
            HoroUtil hUtil = new HoroUtil();
            JathakaPanchanga jp = new JathakaPanchanga();
            PanchangaDB pdb = new PanchangaDB();

            // Truncating to the date, adding 11 hours and stepping back a day leaves dob at 11:00
            // on the previous day, so the loop's first advance lands on the input date; an input
            // of 5 March 18:30 becomes 4 March 11:00 here.
            dob = DateTime.Parse(dob.ToShortDateString());
            DateTime currntDt = dob.AddHours(11);
            dob = currntDt.AddDays(-1);
            DataSet Panchanga = new DataSet();
            DataTable pan = Panchanga.Tables.Add("Pan");
            pan.Columns.Add("MiscOrder", typeof(int));
            pan.Columns.Add("Shaka", typeof(String));
            pan.Columns.Add("Samvathsara", typeof(String));
            pan.Columns.Add("Ayana", typeof(String));
            pan.Columns.Add("Ruthu", typeof(String));
            pan.Columns.Add("ChandraMasa", typeof(String));
            pan.Columns.Add("Paksha", typeof(String));
            pan.Columns.Add("Date", typeof(String));
            pan.Columns.Add("Masa", typeof(String));
            pan.Columns.Add("Week", typeof(String));
            pan.Columns.Add("Sunrise", typeof(String));
            pan.Columns.Add("Sunset", typeof(String));
            pan.Columns.Add("Tithi", typeof(String));
            pan.Columns.Add("Nak", typeof(String));
            pan.Columns.Add("Yoga", typeof(String));
            pan.Columns.Add("Karana", typeof(String));
            pan.Columns.Add("Rahu", typeof(String));
            pan.Columns.Add("Gulika", typeof(String));
            // Incremented whenever a row's paksha differs from the previous row's, so consecutive
            // days of the same paksha share a MiscOrder value: Shukla, Shukla, Krishna gives 0, 0,
            // 1.
            int groupOrder=0;
            for (int i = 0; i < 10; i++)
            {
                solarMonth = String.Empty;
                solarRuthu = String.Empty;
                yugaName = String.Empty;
                prabhaka = String.Empty;
                // Moves to the next calendar day at 11:00, so with the example above iteration 0
                // gives 5 March 11:00 and iteration 9 gives 14 March 11:00; without resetting to
                // midnight first, each pass would add another 11 hours.
                dob = DateTime.Parse(dob.ToShortDateString());
                dob = dob.AddDays(+1);
                  dob = dob.AddHours(11);

                DataRow dr = Panchanga.Tables["Pan"].NewRow();
                JathakaPanchangaModel nitya = new JathakaPanchangaModel();
                PersonHoro ph = new PersonHoro(zHour, zMinute, pN, nS, longdeg, longmt,
                                latdeg, latmt, eW, dob, "M");
                // The Tithi, Nak, Yoga and Karana columns come from this model, computed from the
                // 11:00 positions rather than the sunrise ones.
                nitya = jp.getJathakaPanchanga(dob, ph.plnt, 44.00, ph.udayadi, zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, timeFormat);
              
                // Day and month are zero-padded to two digits, giving dd-MM-yyyy.
                dr["Date"] = dob.Day.ToString().PadLeft(2, '0') + "-" + dob.Month.ToString().PadLeft(2, '0') + "-" + dob.Year;
                hUtil.getSouraMasa(dob, out solarMonth, out solarRuthu, out sunsetDt, zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW);
                hUtil.getSamvathsara(dob, out yugaName, out prabhaka, out sunriseDt,zHour,zMinute,pN,nS,longdeg,longmt,latdeg,latmt,eW);
                string ruthu = hUtil.getRuthu(dob, zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW);
                // The out values from getSouraMasa and getSamvathsara are overwritten here:
                // sunrise and sunset come from udayadi hours added to that day's midnight
                // (asthaHours is on a 12-hour clock).
                sunriseDt = DateTime.Parse(dob.ToShortDateString());
                sunriseDt = sunriseDt.AddHours(ph.udayadi.udayaHours);
                sunsetDt = DateTime.Parse(dob.ToShortDateString());
                sunsetDt = sunsetDt.AddHours(ph.udayadi.asthaHours + 12);
                String cMonth = hUtil.getChandraMasa(dob, (int)zHour, (int)zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, ph.udayadi.udayaHours);
                // Rebuilds ph at the computed sunrise, so paksha, ayana and the Rahu and Gulika
                // periods below use this instance, while nitya and cMonth already used the 11:00
                // one.
                ph = new PersonHoro(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, sunriseDt, "M");
                double pakshaElongation = ph.plnt[2] - ph.plnt[1];
                int pakshaIndex=0;
                // Moon minus sun is brought into 0 to 360; below 180 gives index 0, 180 and above
                // gives 1, and exactly 0 keeps the initial 0. Moon 10 and sun 200 give -190 + 360
                // = 170, so index 0.
                if (pakshaElongation < 0)
                {
                    pakshaElongation += 360;
                }
                if (pakshaElongation > 0 && pakshaElongation < 180)
                {
                    pakshaIndex = 0;
                }
                if (pakshaElongation >= 180 && pakshaElongation < 360)
                {
                    pakshaIndex = 1;
                }
                String pName = pdb.getPakshaName(pakshaIndex);
                // One row is added per pass, so Rows.Count equals i and Rows[i - 1] is the
                // previous day; the count check skips the first pass, where i - 1 would be -1.
                if ((Panchanga.Tables[0].Rows.Count > 0) && Panchanga.Tables[0].Rows[i - 1]["Paksha"].ToString() != pName)
                {
                   groupOrder ++;
                }
                dr["Paksha"] = pName;
                dr["MiscOrder"] = groupOrder;
                // plnt[0] is added to the sun's longitude; results above 270 or below 90 select
                // index 0, and 90 through 270 select 1, so 100 + 24 = 124 gives 1.
                double sayanaRavi = ph.plnt[1] + ph.plnt[0];
                int ayanaIndex=0;

                if (sayanaRavi > 270 || sayanaRavi < 90)
                {
                    ayanaIndex=0;
                }
                else
                {
                    ayanaIndex=1;
                }
                String ayName = pdb.getAyanaName(ayanaIndex);
                AnalyzeHelper ah = new AnalyzeHelper();
                DateTime rahuStDt;
                DateTime rahuEndDt;
              
                // Both periods take the sunrise-based udayadi together with dob at 11:00 on the
                // current day.
                ah.getRahuKala(ph.udayadi, dob, out rahuStDt, out rahuEndDt);

                DateTime gulikaStDt;
                DateTime gulikaEndDt;
                ah.getGulikaKala(ph.udayadi, dob, out gulikaStDt, out gulikaEndDt);
                dr["Shaka"] = prabhaka;
                dr["Samvathsara"] = yugaName;
                dr["Ayana"] = ayName;
                dr["Ruthu"] = ruthu;
                dr["ChandraMasa"] = cMonth;
                dr["Masa"] = solarMonth + "-" + solarRuthu;
                // Converting DayOfWeek gives Sunday as 0 through Saturday as 6, which is the index
                // passed to varaNames.
                dr["Week"] = pdb.varaNames(Convert.ToInt32(dob.DayOfWeek));
                // Sunrise and Sunset use the 24-hour Hour property, while Rahu and Gulika below
                // use the 12-hour "hh" format with an AM/PM designator.
                dr["Sunrise"] = sunriseDt.Hour.ToString().PadLeft(2, '0') + ":" + sunriseDt.Minute.ToString().PadLeft(2, '0') + ":" + sunriseDt.Second.ToString().PadLeft(2, '0');
                dr["Sunset"] = sunsetDt.Hour.ToString().PadLeft(2, '0') + ":" + sunsetDt.Minute.ToString().PadLeft(2, '0') + ":" + sunsetDt.Second.ToString().PadLeft(2, '0'); 
                dr["Tithi"] = nitya.nityaTithi + " " + nitya.nityaTithiGhati + "-" + nitya.nityaTithiVighati + "(" + nitya.tithiTime + ")";
                dr["Nak"] = nitya.nityaNakshatra + " " + nitya.nityaNakshatraGhati + "-" + nitya.nityaNakshatraVighati + "(" + nitya.nakTime + ")";
                dr["Yoga"] = nitya.nityaYoga + " " + nitya.nityaYogaGhati + "-" + nitya.nityaYogaVighati + "(" + nitya.yogaTime + ")";
                dr["Karana"] = nitya.nityaKarana + " " + nitya.nityaKaranaGhati + "-" + nitya.nityaKaranaVighati + "(" + nitya.karanaTime+ ")";
                dr["Rahu"] = rahuStDt.ToString("hh:mm:ss tt") + " - " + rahuEndDt.ToString("hh:mm:ss tt");
                dr["Gulika"] = gulikaStDt.ToString("hh:mm:ss tt") + " - " + gulikaEndDt.ToString("hh:mm:ss tt");
                Panchanga.Tables["Pan"].Rows.Add(dr);
            }
            return Panchanga;
        }
    }
}
