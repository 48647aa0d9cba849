using System;
using System.Data;
using HoroScope.Model;
using HoroScope.DAL;

namespace HoroScope
{
    /// <summary>
    /// Builds the ten-day almanac table, one row per day starting on the given date.
    /// </summary>
    class NityaPanchangaBL
    {
        internal DataSet getPanchanga(double zHour, double zMinute, String pN, String nS, double longdeg, double longmt, double latdeg, double latmt, String eW, DateTime dob, String timeFormat)
        {
            String solarMonth = String.Empty;
            String solarRuthu = String.Empty;
            String yugaName = String.Empty;
            String prabhaka = String.Empty;
            DateTime nextday6Am = new DateTime();
            DateTime nextday6Am1 = new DateTime();
            HoroUtil hUtil = new HoroUtil();
            JathakaPanchanga jp = new JathakaPanchanga();
            PanchangaDB pdb = new PanchangaDB();

            // Strips the time, then steps back a day at 11:00 so the loop's first add-a-day lands
            // on the given date.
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
            int groupOrder=0;
            for (int i = 0; i < 10; i++)
            {
                solarMonth = String.Empty;
                solarRuthu = String.Empty;
                yugaName = String.Empty;
                prabhaka = String.Empty;
                // Each pass resets to midnight, moves one day on and fixes the time at 11:00, so
                // every row is taken at the same hour.
                dob = DateTime.Parse(dob.ToShortDateString());
                dob = dob.AddDays(+1);
                  dob = dob.AddHours(11);

                DataRow dr = Panchanga.Tables["Pan"].NewRow();
                JathakaPanchangaModel nitya = new JathakaPanchangaModel();
                PersonHoro ph = new PersonHoro(zHour, zMinute, pN, nS, longdeg, longmt,
                                latdeg, latmt, eW, dob, "M");
                // The 44.00 passed here is a fixed ghati value, not derived from the place or
                // date.
                nitya = jp.getJathakaPanchanga(dob, ph.plnt, 44.00, ph.udayadi, zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, timeFormat);
              
                dr["Date"] = dob.Day.ToString().PadLeft(2, '0') + "-" + dob.Month.ToString().PadLeft(2, '0') + "-" + dob.Year;
                hUtil.getSouraMasa(dob, out solarMonth, out solarRuthu, out nextday6Am1, zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW);
                hUtil.getSamvathsara(dob, out yugaName, out prabhaka, out nextday6Am,zHour,zMinute,pN,nS,longdeg,longmt,latdeg,latmt,eW);
                string ruthu = hUtil.getRuthu(dob, zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW);
                // The out values from getSouraMasa and getSamvathsara are overwritten here:
                // sunrise and sunset come from udayadi hours added to that day's midnight
                // (asthaHours is on a 12-hour clock).
                nextday6Am = DateTime.Parse(dob.ToShortDateString());
                nextday6Am = nextday6Am.AddHours(ph.udayadi.udayaHours);
                nextday6Am1 = DateTime.Parse(dob.ToShortDateString());
                nextday6Am1 = nextday6Am1.AddHours(ph.udayadi.asthaHours + 12);
                String cMonth = hUtil.getChandraMasa(dob, (int)zHour, (int)zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, ph.udayadi.udayaHours);
                // Positions are recomputed at sunrise so the fortnight and solstice half reflect
                // that moment rather than 11:00.
                ph = new PersonHoro(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, nextday6Am, "M");
                // Moon minus Sun elongation, wrapped into 0..360; index stays 0 when it is exactly
                // 0.
                double Moon = ph.plnt[2] - ph.plnt[1];
                int index=0;
                if (Moon < 0)
                {
                    Moon += 360;
                }
                if (Moon > 0 && Moon < 180)
                {
                    index = 0;
                }
                if (Moon >= 180 && Moon < 360)
                {
                    index = 1;
                }
                String pName = pdb.getPakshaName(index);
                // Rows[i - 1] is read only once a row exists, so i is at least 1 here; groupOrder
                // rises each time the fortnight name changes from the previous day.
                if ((Panchanga.Tables[0].Rows.Count > 0) && Panchanga.Tables[0].Rows[i - 1]["Paksha"].ToString() != pName)
                {
                   groupOrder ++;
                }
                dr["Paksha"] = pName;
                dr["MiscOrder"] = groupOrder;
                // Sun longitude plus plnt[0]; values between 90 and 270 inclusive pick index 1,
                // everything else index 0.
                double b51 = ph.plnt[1] + ph.plnt[0];
                int index1=0;

                if (b51 > 270 || b51 < 90)
                {
                    index1=0;
                }
                else
                {
                    index1=1;
                }
                String ayName = pdb.getAyanaName(index1);
                AnalyzeHelper ah = new AnalyzeHelper();
                DateTime rahus;
                DateTime rahue;
              
                ah.getRahuKala(ph.udayadi, dob, out rahus, out rahue);

                DateTime guliks;
                DateTime guliks1;
                ah.getGulikaKala(ph.udayadi, dob, out guliks, out guliks1);
                dr["Shaka"] = prabhaka;
                dr["Samvathsara"] = yugaName;
                dr["Ayana"] = ayName;
                dr["Ruthu"] = ruthu;
                dr["ChandraMasa"] = cMonth;
                dr["Masa"] = solarMonth + "-" + solarRuthu;
                // DayOfWeek is 0 for Sunday through 6 for Saturday.
                dr["Week"] = pdb.varaNames(Convert.ToInt32(dob.DayOfWeek));
                dr["Sunrise"] = nextday6Am.Hour.ToString().PadLeft(2, '0') + ":" + nextday6Am.Minute.ToString().PadLeft(2, '0') + ":" + nextday6Am.Second.ToString().PadLeft(2, '0');
                dr["Sunset"] = nextday6Am1.Hour.ToString().PadLeft(2, '0') + ":" + nextday6Am1.Minute.ToString().PadLeft(2, '0') + ":" + nextday6Am1.Second.ToString().PadLeft(2, '0'); 
                dr["Tithi"] = nitya.nityaTithi + " " + nitya.nityaTithiGhati + "-" + nitya.nityaTithiVighati + "(" + nitya.tithiTime + ")";
                dr["Nak"] = nitya.nityaNakshatra + " " + nitya.nityaNakshatraGhati + "-" + nitya.nityaNakshatraVighati + "(" + nitya.nakTime + ")";
                dr["Yoga"] = nitya.nityaYoga + " " + nitya.nityaYogaGhati + "-" + nitya.nityaYogaVighati + "(" + nitya.yogaTime + ")";
                dr["Karana"] = nitya.nityaKarana + " " + nitya.nityaKaranaGhati + "-" + nitya.nityaKaranaVighati + "(" + nitya.karanaTime+ ")";
                // Rahu and Gulika use a 12-hour clock with AM/PM, unlike the 24-hour sunrise and
                // sunset columns.
                dr["Rahu"] = rahus.ToString("hh:mm:ss tt") + " - " + rahue.ToString("hh:mm:ss tt");
                dr["Gulika"] = guliks.ToString("hh:mm:ss tt") + " - " + guliks1.ToString("hh:mm:ss tt");
                Panchanga.Tables["Pan"].Rows.Add(dr);
            }
            return Panchanga;
        }
    }
}
