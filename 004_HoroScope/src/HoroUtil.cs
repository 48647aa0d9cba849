/*
 * Works out calendar labels for a birth or event date and turns computed chart values into display
 * strings and DataSets. The calendar methods (getSamvathsara, getRuthu, getSouraMasa, getKollam,
 * getChandraMasa) share one pattern. Each loads an XML resource table through DALHelper and
 * filters its date ranges with zero-padded year-month-day strings from getDateString. When the
 * date falls next to a range boundary, a longitude computed by SamvathRuthuPreCalc or PersonHoro
 * decides whether the neighbouring row applies instead. The table builders and the localized text
 * helpers read names from the shared PanchangaDB instance and the language from
 * ConfigValue.langCode.
 */
using System;
using System.Data;
using System.Linq;
using HoroScope.Model;
using HoroCommon;
using HoroScope.DAL;


namespace HoroScope
{
    class HoroUtil
    {
        /// <summary>
        /// Every name lookup goes through this instance: years, seasons, months, planets, signs and
        /// nakshatras.
        /// </summary>
        PanchangaDB panchanga = new PanchangaDB();
        /// <summary>
        /// Supplies the thithi sputa and the sun values that settle which table row applies on
        /// boundary days.
        /// </summary>
        SamvathRuthuPreCalc samvathRuthuPreCalc = new SamvathRuthuPreCalc();
        /// <summary>
        /// Conversion constants: hCrcleByPI is 180/π (degrees per radian) and piByHCrcle is π/180
        /// (radians per degree).
        /// </summary>
        internal static readonly double pI = 3.14159265359;
        internal static readonly double hCrcleByPI = 57.29577951308233;
        internal static readonly double piByHCrcle = 0.0174532925199;

        /// <summary>
        /// Zone offset in signed decimal hours, for example 5 h 30 m with pn "+" gives 5.5.
        /// getSamvathsara and getRuthu both overwrite it before reading it, and it is compared with
        /// 5.5 to pick which boundary date is examined.
        /// </summary>
        double ztCrrn = 0;

        /// <summary>
        /// Truncates toward zero through a cast to int, so a negative input gives a negative
        /// fraction: fract(-2.75) is -0.75, while fract(2.75) is 0.75.
        /// </summary>
        internal static double fract(double x) 
        {

            System.Int64 iX = (int)x;
            double ret = x - iX;
            return ret;
        }

        /// <summary>
        /// Splits a longitude in degrees into four truncated, zero-padded parts joined by dashes:
        /// the 30-degree sign index, the degrees within that sign, the arc minutes and the arc
        /// seconds. For example, 105 gives 105/30 = 3.5, so sign 3 and 0.5*30 = 15 degrees, which
        /// yields "03-15-00-00". Parts are truncated, not rounded, so floating error can show one
        /// unit less in a lower field.
        /// </summary>
        internal string sputaCorrectin(double degree)
        {
            string sputaD, sputaM, sputaS,sputaTS;

            double a = (degree / 30);
            int degreeR = (int)a;
            double min = (a - degreeR) * 30;

            int minR = (int)min;
            double sec = (min - minR) * 60 ;
            int secR = (int)(sec);

            int thSec = (int)((sec - secR) * 60);

            sputaD = Convert.ToString(degreeR).PadLeft(2,'0');
            sputaM = Convert.ToString(minR).PadLeft(2,'0');
            sputaS = Convert.ToString(secR).PadLeft(2,'0');
            sputaTS = Convert.ToString(thSec).PadLeft(2, '0');

            return sputaD + "-" + sputaM + "-" + sputaS + "-"+sputaTS;
        }

        /// <summary>
        /// Converts the time of day of dob to decimal hours and compares it with udayaHours. A time
        /// before that hour belongs to the previous day, so the whole DateTime, time included,
        /// moves back 24 hours. For example, with udayaHours 6.25, a dob at 05:30 (5.5) gives the
        /// previous date at 05:30.
        /// </summary>
        internal DateTime savanaDinacalc(Udayadi udayadi, DateTime dob)
        {
            double hr=  (((double)dob.Second) / 60 + (double)dob.Minute) / 60 + dob.Hour;
            DateTime sVNDt;
            if (hr < udayadi.udayaHours)
            {
                sVNDt = dob.AddDays(-1);
            }
            else
            {
                sVNDt = dob;
            }
            return sVNDt;
        }

        /// <summary>
        /// Returns the time elapsed since udayaHours at 2.5 units per hour, so a full 24 hours is
        /// 60 units. A time before udayaHours wraps through midnight. With udayaHours 6, 04:00
        /// gives (4+24-6)*2.5 = 55 and 08:30 gives 2.5*2.5 = 6.25.
        /// </summary>
        internal double getUdayadiGhatiVighati(DateTime dob, Udayadi udayadi)
        {
            double retVal;
            double hr = ((double)dob.Minute + ((double)dob.Second / 60)) / 60 + (double)dob.Hour;
            if (hr < udayadi.udayaHours)
            {
                retVal = (hr + 24 - udayadi.udayaHours) * 2.5;
            }
            else
            {
                retVal = (hr - udayadi.udayaHours) * 2.5;
            }
            return retVal;
        }

        /// <summary>
        /// Finds the samvat row whose stdate..endate range, inclusive at both ends, contains sVNDt,
        /// and returns its name, its sshaka value and its start date. On the start or end day, the
        /// thithi sputa at the boundary and on the following day can move the answer to the
        /// preceding or the following row. When a neighbour is chosen, samStDt is updated to that
        /// row's start.
        /// </summary>
        internal void getSamvathsara(DateTime sVNDt, out string samvathsar, out string shakaVarsha, out DateTime samStDt, double zHour, double zMinute, string pn,
            string ns, double longdeg, double longmt, double latdeg, double latmt, string ew)
        {
            double thSputa = 0, thSputaP1 = 0;
            samvathsar = string.Empty;
            shakaVarsha = string.Empty;
            int samarhashi = 0;

            string chkDt = getDateString(sVNDt, "F");
            DataSet ds = DALHelper.LoadSysXMLFromResource("samvat");

            // Only the first matching row is used from here on. The dates are compared as
            // formatted strings, which is why getDateString pads months and days.
            string strFilterExpr="stdate <='"+chkDt+"' and '"+chkDt+"'<= endate";
            DataRow[] dr = ds.Tables[0].Select(strFilterExpr);            
            // A date outside every range fails the whole calculation instead of returning empty
            // names.
            if (dr.Length <= 0)
            {
                throw new Exception("Samvathsara Data Not Found");
            }
            samStDt = DateTime.Parse(dr[0]["stdate"].ToString());
            DateTime samEnDt = DateTime.Parse(dr[0]["endate"].ToString());
            // The minutes are added before the sign is applied, so zHour 5, zMinute 30 and pn "-"
            // give -5.5 and not -4.5.
            ztCrrn = (zMinute / 60) + zHour;
            if (pn == "-")
            {
                ztCrrn = ztCrrn * (-1);
            }
            // Start-side check. East of 5.5 the start day and the day after are examined, and at
            // exactly 5.5 the day before is examined as well. ToShortDateString compares calendar
            // dates only, so the time part of sVNDt is ignored.
            if ((ztCrrn > 5.5 && (sVNDt.ToShortDateString() == samStDt.ToShortDateString() 
                    || sVNDt.ToShortDateString() == samStDt.AddDays(1).ToShortDateString()))
                || (ztCrrn == 5.5 && (sVNDt.ToShortDateString() == samStDt.ToShortDateString()
                    || sVNDt.ToShortDateString() == samStDt.AddDays(1).ToShortDateString()
                    || sVNDt.ToShortDateString() == samStDt.AddDays(-1).ToShortDateString())))
            {
                // Sputa at the row's start date and on the next day, both computed for the same
                // place and zone.
                thSputa = samvathRuthuPreCalc.getThithiSputaForSamvathsara(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew,samStDt);
                thSputaP1 = samvathRuthuPreCalc.getThithiSputaForSamvathsara(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, samStDt.AddDays(1));

                // With thSputa 350 and thSputaP1 15, or thSputa 5, the current row holds. Only
                // thSputa 350 with thSputaP1 5 falls to the next branch. Any other value, such as
                // 100, reaches the final else, which also keeps the current row.
                if((thSputa>348 && thSputaP1>12)||thSputa<12)
                {
                    samarhashi = int.Parse(dr[0]["samva"].ToString());
                    samvathsar = panchanga.samvathsaraNameList(samarhashi);
                    shakaVarsha = dr[0]["sshaka"].ToString();
                }
                else if((thSputa>348 && thSputaP1<12))
                {
                    // Four days before the start is taken to lie inside the preceding row's range.
                    // If no row covers it, the method throws.
                    DateTime dtTmp = samStDt.AddDays(-4);
                    DateTime dateTmp = DateTime.Parse(dtTmp.ToString());
                    string chkDtTmp = getDateString(dateTmp, "F");
                    strFilterExpr = "stdate <='" + chkDtTmp + "' and '" + chkDtTmp + "'<= endate";
                    dr = ds.Tables[0].Select(strFilterExpr);
                    if (dr.Length <= 0)
                    {
                        throw new Exception("Samvathsara Data Not Found");
                    }
                    samStDt = DateTime.Parse(dr[0]["stdate"].ToString());
                    samarhashi = int.Parse(dr[0]["samva"].ToString());
                    samvathsar = panchanga.samvathsaraNameList(samarhashi);
                    shakaVarsha = dr[0]["sshaka"].ToString();
                }
                else 
                { 
                    samarhashi = int.Parse(dr[0]["samva"].ToString());
                    samvathsar = panchanga.samvathsaraNameList(samarhashi);
                    shakaVarsha = dr[0]["sshaka"].ToString();
                }
            }
            else if ((ztCrrn<5.5 && (sVNDt.ToShortDateString() == samEnDt.ToShortDateString())) ||
                (ztCrrn==5.5 && (sVNDt.ToShortDateString() == samEnDt.ToShortDateString())))
            {
                thSputa = samvathRuthuPreCalc.getThithiSputaForSamvathsara(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, samEnDt);
                thSputaP1 = samvathRuthuPreCalc.getThithiSputaForSamvathsara(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, samEnDt.AddDays(1));

                // The same sputa test as on the start side, but here a match moves forward to the
                // row covering four days after the end, and samStDt becomes that row's start.
                if((thSputa>348 && thSputaP1>12)||thSputa<12)
                {
                    DateTime dtTmp = samEnDt.AddDays(4);
                    DateTime dateTmp = DateTime.Parse(dtTmp.ToString());
                    string chkDtTmp = getDateString(dateTmp, "F");
                    strFilterExpr = "stdate <='" + chkDtTmp + "' and '" + chkDtTmp + "'<= endate";
                    dr = ds.Tables[0].Select(strFilterExpr);
                    if (dr.Length <= 0)
                    {
                        throw new Exception("Samvathsara Data Not Found");
                    }
                    samStDt = DateTime.Parse(dr[0]["stdate"].ToString());

                    samarhashi = int.Parse(dr[0]["samva"].ToString());
                    samvathsar = panchanga.samvathsaraNameList(samarhashi);
                    shakaVarsha = dr[0]["sshaka"].ToString();
                }
                else if(thSputa>348 && thSputaP1<12)
                {
                    samarhashi = int.Parse(dr[0]["samva"].ToString());
                    samvathsar = panchanga.samvathsaraNameList(samarhashi);
                    shakaVarsha = dr[0]["sshaka"].ToString();
                }
                else 
                {
                    samarhashi = int.Parse(dr[0]["samva"].ToString());
                    samvathsar = panchanga.samvathsaraNameList(samarhashi);
                    shakaVarsha = dr[0]["sshaka"].ToString();
                }
            }
            else
            {
                // Dates away from the boundaries use the first matching row directly.
                samarhashi = int.Parse(dr[0]["samva"].ToString());
                samvathsar = panchanga.samvathsaraNameList(samarhashi);
                shakaVarsha = dr[0]["sshaka"].ToString();
            }
        }

        /// <summary>
        /// Looks up the Ruthu row whose rstdate..rendate range contains sVNDt and returns its
        /// season name. On boundary days getThithiSputaForRuthu, evaluated at the boundary date,
        /// can move the answer to the neighbouring row.
        /// </summary>
        internal string getRuthu(DateTime sVNDt, double zHour, double zMinute,string pn, string ns,
            double longdeg, double longmt, double latdeg, double latmt, string ew)
        {
            string ruthuStr = string.Empty;
            int ruthuHash = 0;
            string chkDt = getDateString(sVNDt, "F");
            DataSet ds = DALHelper.LoadSysXMLFromResource("Ruthu");

            string strFilterExpr = "rstdate <='" + chkDt + "' and '" + chkDt + "'<= rendate";
            DataRow[] dr = ds.Tables[0].Select(strFilterExpr);
            // A date outside every range throws instead of returning an empty name.
            if (dr.Length == 0)
            {
                throw new Exception("Ruthu Data Not Found.. Upgrade Your Version!");
            }
            DateTime ruthuStdt = DateTime.Parse(dr[0]["rstdate"].ToString());
            DateTime ruthuEnddt = DateTime.Parse(dr[0]["rendate"].ToString());
            // Recomputed here from the same arguments, so the value left by getSamvathsara has no
            // effect on this method.
            ztCrrn = (zMinute / 60) + zHour;
            if (pn == "-")
            {
                ztCrrn = ztCrrn * (-1);
            }

            // This is the same boundary handling as getSamvathsara, but a single sputa at the
            // season start decides it. Above 348 means the old season still holds, below 24 the
            // new one. At the start date a value from 24 to 348 leaves ruthuStr empty.
            if ((ztCrrn > 5.5 && (sVNDt.ToShortDateString() == ruthuStdt.ToShortDateString() 
                    || sVNDt.ToShortDateString() == ruthuStdt.AddDays(1).ToShortDateString()))
                || (ztCrrn == 5.5 && (sVNDt.ToShortDateString() == ruthuStdt.ToShortDateString()
                    || sVNDt.ToShortDateString() == ruthuStdt.AddDays(1).ToShortDateString()
                    || sVNDt.ToShortDateString() == ruthuStdt.AddDays(-1).ToShortDateString())))
            {
                // Only the start date itself is evaluated, not the day after as in getSamvathsara.
                double ut = samvathRuthuPreCalc.getThithiSputaForRuthu(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, ruthuStdt);
                if (ut > 348)
                {
                    // Four days before the season start is taken to be inside the previous row's
                    // range. If it is not, the method throws.
                    DateTime dtTmp = ruthuStdt.AddDays(-4);
                    string chkDtTmp = getDateString(dtTmp, "F");
                    strFilterExpr = "rstdate <='" + chkDtTmp + "' and '" + chkDtTmp + "'<= rendate";
                    dr = ds.Tables[0].Select(strFilterExpr);
                    if (dr.Length == 0)
                    {
                        throw new Exception("Ruthu Data Not Found.. Upgrade Your Version");
                    }
                    ruthuHash = int.Parse(dr[0]["rutu"].ToString());
                    ruthuStr = panchanga.ruthuNameList(ruthuHash);
                }
                else if (ut < 24)
                {
                    ruthuHash = int.Parse(dr[0]["rutu"].ToString());
                    ruthuStr = panchanga.ruthuNameList(ruthuHash);
                }
            }
            else if ((ztCrrn < 5.5 && (sVNDt.ToShortDateString() == ruthuEnddt.ToShortDateString())) ||
               (ztCrrn == 5.5 && (sVNDt.ToShortDateString() == ruthuEnddt.ToShortDateString())))
            {
                // Evaluated at the row's end date, not on the day after it.
                double ut = samvathRuthuPreCalc.getThithiSputaForRuthu(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, ruthuEnddt);
                // At the end date the branches run the other way: below 24 moves four days on
                // into the next one, and anything else keeps the current season.
                if (ut >= 24)
                {
                    ruthuHash = int.Parse(dr[0]["rutu"].ToString());
                    ruthuStr = panchanga.ruthuNameList(ruthuHash);
                }
                else if (ut < 24)
                {
                    // Four days after the end is taken to be inside the next season's range.
                    DateTime dtTmp = ruthuEnddt.AddDays(4);
                    string chkDtTmp = getDateString(dtTmp, "F");
                    strFilterExpr = "rstdate <='" + chkDtTmp + "' and '" + chkDtTmp + "'<= rendate";
                    dr = ds.Tables[0].Select(strFilterExpr);
                    if (dr.Length == 0)
                    {
                        throw new Exception("Ruthu Data Not Found.. Upgrade Your Version!");
                    }
                    ruthuHash = int.Parse(dr[0]["rutu"].ToString());
                    ruthuStr = panchanga.ruthuNameList(ruthuHash);
                }
            }
            else
            {
                // Dates away from the boundaries take the season of the first matching row.
                ruthuHash = int.Parse(dr[0]["rutu"].ToString());
                ruthuStr = panchanga.ruthuNameList(ruthuHash);
            }
            // The result can be empty when the start-date sputa lies between the two thresholds.
            return ruthuStr;
        }

        /// <summary>
        /// Finds the saumasa row with the latest sdate on or before savanaDate and checks the sun
        /// value there and on the next day. When (value % 30) is within 0.9 of a 30-degree
        /// boundary, the month start is adjusted by one day, and souraDina becomes the whole days
        /// from that start to savanaDate. The loop then steps back to earlier rows while that count
        /// is zero or negative.
        /// </summary>
        internal void getSouraMasa(DateTime savanaDate, out string souraMasa, out string souraDina, out DateTime souMsStDt,double zHour, double zMinute, string pn, string ns,
            double longdeg, double longmt, double latdeg, double latmt, string ew)
        {
            souraMasa = "";
            souraDina = "";
            souMsStDt = new System.DateTime();
            DataSet ds = DALHelper.LoadSysXMLFromResource("saumasa");
            string chkDt = getDateString(savanaDate, "F");
            int saumasaHash = 0;
            // Begins as a zero span, so a pass in which no branch assigns d leaves Days at 0 and
            // keeps the loop running.
            TimeSpan d= new TimeSpan();
            string chkSdDt = chkDt;
            do
            {
                string strFilterExpr = "sdate<='" + chkSdDt + "'";
                // Compute returns the single largest sdate at or before chkSdDt. If no row
                // qualifies it returns DBNull, whose string is empty, and DateTime.Parse throws.
                souMsStDt = DateTime.Parse(ds.Tables[0].Compute("max(sdate)", strFilterExpr).ToString());
                double sg = samvathRuthuPreCalc.getSunValueOnSoumasa(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, souMsStDt);
                // Just under a boundary (for example 29.5) on the start date: the table date
                // stands as the month start.
                if ((sg % 30) > 29.1)
                {
                    string smDtTmp = getDateString(souMsStDt, "F");
                    strFilterExpr = "sdate='" + smDtTmp + "'";
                    DataRow[] dr = ds.Tables[0].Select(strFilterExpr);
                    if (dr.Length <= 0)
                    {
                        throw new Exception("Souramasa Data Not Found");
                    }
                    saumasaHash = int.Parse(dr[0]["masa"].ToString());
                    souraMasa = panchanga.souraMasaList(saumasaHash);
                    d = savanaDate.Subtract(souMsStDt);
                    souraDina = d.Days.ToString();
                }
                else if ((sg % 30) < 0.9)
                {
                    string smDtTmp = getDateString(souMsStDt, "F");
                    strFilterExpr = "sdate='" + smDtTmp + "'";
                    DataRow[] dr = ds.Tables[0].Select(strFilterExpr);
                    if (dr.Length <= 0)
                    {
                        throw new Exception("Souramasa Data Not Found");
                    }
                    saumasaHash = int.Parse(dr[0]["masa"].ToString());
                    souraMasa = panchanga.souraMasaList(saumasaHash);
                    souMsStDt = souMsStDt.AddDays(-1);
                    d = savanaDate.Subtract(souMsStDt);
                    souraDina = d.Days.ToString();
                }
                else
                {
                    // The start date itself is not near a boundary, so the next day decides. Just
                    // under a boundary there moves the start one day later. Just past a boundary
                    // keeps the table date. If neither holds, no output is set in this pass.
                    double sg1 = samvathRuthuPreCalc.getSunValueOnSoumasa(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, souMsStDt.AddDays(1));
                    if ((sg1 % 30) > 29.1)
                    {
                        string smDtTmp = getDateString(souMsStDt, "F");
                        strFilterExpr = "sdate='" + smDtTmp + "'";
                        DataRow[] dr = ds.Tables[0].Select(strFilterExpr);
                        if (dr.Length <= 0)
                        {
                            throw new Exception("Souramasa Data Not Found");
                        }
                        saumasaHash = int.Parse(dr[0]["masa"].ToString());
                        souraMasa = panchanga.souraMasaList(saumasaHash);
                        souMsStDt = souMsStDt.AddDays(1);
                        d = savanaDate.Subtract(souMsStDt);
                        souraDina = d.Days.ToString();
                    }
                    else if ((sg1 % 30) < 0.9)
                    {
                        string smDtTmp = getDateString(souMsStDt, "F");
                        strFilterExpr = "sdate='" + smDtTmp + "'";
                        DataRow[] dr = ds.Tables[0].Select(strFilterExpr);
                        if (dr.Length <= 0)
                        {
                            throw new Exception("Souramasa Data Not Found");
                        }
                        saumasaHash = int.Parse(dr[0]["masa"].ToString());
                        souraMasa = panchanga.souraMasaList(saumasaHash);
                        d = savanaDate.Subtract(souMsStDt);
                        souraDina = d.Days.ToString();
                    }
                }
                // Steps five days before the chosen start, so the next pass's max(sdate) finds an
                // earlier row. This matters when savanaDate falls on or before the adjusted start,
                // for example when the start moved one day later.
                chkSdDt = getDateString(souMsStDt.AddDays(-5), "F");

            } while (d.Days <= 0);
        }

        /// <summary>
        /// Returns the kollam column of the KOLLAM row whose range contains savanDt; here endate is
        /// excluded. Within one day of the row's start, a sun value above 28 within its 30-degree
        /// sign switches to the row covering two days before that start.
        /// </summary>
        internal string getKollam(DateTime savanDt, double zHour, double zMinute, string pn, string ns,
            double longdeg, double longmt, double latdeg, double latmt, string ew)
        {
            DataSet ds = DALHelper.LoadSysXMLFromResource("KOLLAM");
            string strFilterExpr;
            string chkDt = getDateString(savanDt, "F");
            strFilterExpr = "stdate <='" + chkDt + "' and '" + chkDt + "'< endate";
            DataRow[] dr = ds.Tables[0].Select(strFilterExpr);
            if (dr.Length <= 0)
            {
                throw new Exception("Data Not Found!");
            }
            DateTime kollamStdt = DateTime.Parse(dr[0]["stdate"].ToString());

            if ((savanDt.ToShortDateString() == kollamStdt.ToShortDateString() 
                || savanDt.ToShortDateString() == kollamStdt.AddDays(1).ToShortDateString()
                || savanDt.ToShortDateString() == kollamStdt.AddDays(-1).ToShortDateString()))
            {
                // The date is round-tripped through its short string, so the sun value is computed
                // for midnight of savanDt, not for its time of day.
                double sg = samvathRuthuPreCalc.getSunValueOnSoumasa(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew,DateTime.Parse(savanDt.ToShortDateString()));
                if ((sg % 30) > 28)
                {
                    string kollamStdtStr = getDateString(kollamStdt.AddDays(-2), "F");
                    strFilterExpr = "stdate <='" + kollamStdtStr + "' and '" + kollamStdtStr + "'< endate";
                    dr = ds.Tables[0].Select(strFilterExpr);
                }
            }
            return dr[0]["kollam"].ToString();
        }

        /// <summary>
        /// Formats the integer part and the truncated sixtieths of the fraction, for example 12.75
        /// gives "12 : 45". Negative input gives negative parts in both fields, such as "-1 : -30"
        /// for -1.5.
        /// </summary>
        internal String getGhatiVighati(double x)
        {
            string istr = ((int)(x)).ToString();
            double dgt = fract(x);
            int fint = (int)(dgt * 60);
            string fs = (fint).ToString();
            return istr + " : " + fs;
        }

        /// <summary>
        /// Builds twelve rows from entries 0 to 11 of both arrays. Each row's Antya is the next
        /// row's Adi, and row 12 wraps to bhavaAdi[0], so the two arrays need at least twelve
        /// elements each.
        /// </summary>
        internal DataSet getBhavaSputaAdi(double[] bhavaAdi, double[] bhavaMadhya)
        {
            DataSet ds = new DataSet();
            DataTable tbl = ds.Tables.Add("BhavaSputaAdi");
            tbl.Columns.Add("Bhava", typeof(Int32));
            tbl.Columns.Add("Adi", typeof(string));
            tbl.Columns.Add("Madhya", typeof(string));
            tbl.Columns.Add("Antya", typeof(string));
            // horoId is never set per row, so every row carries the default "1".
            DataColumn myDataColumn = new DataColumn("horoId");
            myDataColumn.DefaultValue = "1";
            tbl.Columns.Add(myDataColumn);

            for (int i = 0; i <= 11; i++)
            {
                DataRow dr = ds.Tables["BhavaSputaAdi"].NewRow();
                dr["Bhava"] = (i + 1);
                dr["Adi"] = sputaCorrectin(bhavaAdi[i]);
                dr["Madhya"] = sputaCorrectin(bhavaMadhya[i]);
                if (i == 11)
                {
                    dr["Antya"] = sputaCorrectin(bhavaAdi[0]);
                }
                else
                {
                    dr["Antya"] = sputaCorrectin(bhavaAdi[i + 1]);
                }

                ds.Tables["BhavaSputaAdi"].Rows.Add(dr);
            }
            return ds;
        }

        /// <summary>
        /// Writes one row per planet index 1 to 11 (index 0 is skipped), so planet needs at least
        /// twelve entries. Sputa uses sputaCorrectin, Rashi is derived from value/30, and the
        /// nakshathra and pada come from 27 equal divisions of 360 degrees.
        /// </summary>
        internal DataSet getGrahaSputa(double[] planet, bool isVakraKuja, bool isVakraBudha,
            bool isVakraGuru, bool isVakraShukra, bool isVakraShani)
        {
            DataSet ds = new DataSet();
            DataTable tbl = ds.Tables.Add("GrahaSputa");
            tbl.Columns.Add("Graha", typeof(String));
            tbl.Columns.Add("Sputa", typeof(String));
            tbl.Columns.Add("Gathi", typeof(String));
            tbl.Columns.Add("Rashi", typeof(String));
            tbl.Columns.Add("Nakshathra", typeof(String));
            tbl.Columns.Add("Pada", typeof(String));
            tbl.Columns.Add("NakShort", typeof(String));
            DataColumn myDataColumn = new DataColumn("horoId");
            myDataColumn.DefaultValue = "2";
            tbl.Columns.Add(myDataColumn);

            for (int i = 1; i <= 11; i++)
            {
                DataRow dr = ds.Tables["GrahaSputa"].NewRow();
                dr["Graha"] = panchanga.getGrahaName(i);
                dr["Sputa"] = sputaCorrectin(planet[i]);
                // Gathi code 1 is used when the matching vakra flag is set for indices 3 to 7, and
                // always for indices 8 and 9. All other indices get code 0. The single & with bool
                // operands gives the same result as &&.
                if ((i == 3 && isVakraKuja == true) || (i == 4 && isVakraBudha == true) ||
                    (i == 5 && isVakraGuru == true) || (i == 6 && isVakraShukra == true) ||
                    (((i == 7) & isVakraShani) || (i == 8) || (i == 9)))
                {
                    dr["Gathi"] = panchanga.getGathiName(1);
                }
                else
                {
                    dr["Gathi"] = panchanga.getGathiName(0);
                }

                double rashiDoubleVal = planet[i] / 30;
                dr["Rashi"] = panchanga.rashiNameFetching(rashiDoubleVal);
                // Multiplying by 0.075 splits 360 degrees into 27 parts. The whole part plus 1 is
                // the nakshathra number, and the fraction times 4, plus 1, is the pada. For
                // example, 100 degrees gives 7.5, so nakshathra 8 and pada 3.
                int naksh = ((int)(planet[i] * 0.075) + 1);
                dr["Nakshathra"] = panchanga.nakshathraNames(naksh);
                dr["Pada"] = (int)((planet[i] * 0.075 - (int)(planet[i] * 0.075)) * 4) + 1;
                dr["NakShort"] = panchanga.getShortNakshathraNames(naksh);
                ds.Tables["GrahaSputa"].Rows.Add(dr);
            }
            return ds;
        }

        /// <summary>
        /// Copies rows 1 to 7 and columns 1 to 12 of ashtaka, with planet names in the Rashi
        /// column, then appends a total row from samudaya[1..12]. Index 0 in both dimensions is
        /// ignored, so the arrays must reach index 12.
        /// </summary>
        internal DataSet getAshtakaKoshtaka(int[,] ashtaka, int[] samudaya)
        {
            DataSet ds = new DataSet();
            DataTable tbl = ds.Tables.Add("Ashtaka");
            tbl.Columns.Add("Rashi", typeof(String));
            tbl.Columns.Add("1", typeof(Int32));
            tbl.Columns.Add("2", typeof(Int32));
            tbl.Columns.Add("3", typeof(Int32));
            tbl.Columns.Add("4", typeof(Int32));
            tbl.Columns.Add("5", typeof(Int32));
            tbl.Columns.Add("6", typeof(Int32));
            tbl.Columns.Add("7", typeof(Int32));
            tbl.Columns.Add("8", typeof(Int32));
            tbl.Columns.Add("9", typeof(Int32));
            tbl.Columns.Add("10", typeof(Int32));
            tbl.Columns.Add("11", typeof(Int32));
            tbl.Columns.Add("12", typeof(Int32));
            DataColumn myDataColumn = new DataColumn("horoId");
            myDataColumn.DefaultValue = "4430";
            tbl.Columns.Add(myDataColumn);

            for (int i = 1; i <= 7; i++)
            {
                DataRow dr = ds.Tables["Ashtaka"].NewRow();
                dr["Rashi"] = panchanga.getGrahaName(i);
                dr["1"] = ashtaka[i, 1];
                dr["2"] = ashtaka[i, 2];
                dr["3"] = ashtaka[i, 3];
                dr["4"] = ashtaka[i, 4];
                dr["5"] = ashtaka[i, 5];
                dr["6"] = ashtaka[i, 6];
                dr["7"] = ashtaka[i, 7];
                dr["8"] = ashtaka[i, 8];
                dr["9"] = ashtaka[i, 9];
                dr["10"] = ashtaka[i, 10];
                dr["11"] = ashtaka[i, 11];
                dr["12"] = ashtaka[i, 12];
                ds.Tables["Ashtaka"].Rows.Add(dr);
            }
            DataRow drn = ds.Tables["Ashtaka"].NewRow();
            drn["Rashi"] = panchanga.getTotalWord();
            drn["1"] = samudaya[1];
            drn["2"] = samudaya[2];
            drn["3"] = samudaya[3];
            drn["4"] = samudaya[4];
            drn["5"] = samudaya[5];
            drn["6"] = samudaya[6];
            drn["7"] = samudaya[7];
            drn["8"] = samudaya[8];
            drn["9"] = samudaya[9];
            drn["10"] = samudaya[10];
            drn["11"] = samudaya[11];
            drn["12"] = samudaya[12];
            ds.Tables["Ashtaka"].Rows.Add(drn);
            return ds;
        }

        /// <summary>
        /// Fills the friend, neutral and enemy lists for grahano 1 to 7. In each case every number
        /// from 1 to 9 other than grahano itself goes into exactly one list. Any other grahano
        /// returns the object without adding entries.
        /// </summary>
        internal GrahaNaisagika getGrahaNaisagika(int grahano)
        {
            GrahaNaisagika grahaNaisagika = new GrahaNaisagika();

            switch (grahano)
            {
                case 1:
                    grahaNaisagika.Friend.Add(2);
                    grahaNaisagika.Friend.Add(3);
                    grahaNaisagika.Friend.Add(5);
                    grahaNaisagika.Friend.Add(9);
                    grahaNaisagika.Neutrals.Add(4);
                    grahaNaisagika.Enemies.Add(6);
                    grahaNaisagika.Enemies.Add(7);
                    grahaNaisagika.Enemies.Add(8);
                    break;
                case 2:
                    grahaNaisagika.Friend.Add(1);
                    grahaNaisagika.Friend.Add(4);
                    grahaNaisagika.Friend.Add(9);
                    grahaNaisagika.Neutrals.Add(3);
                    grahaNaisagika.Neutrals.Add(5);
                    grahaNaisagika.Neutrals.Add(6);
                    grahaNaisagika.Neutrals.Add(7);
                    grahaNaisagika.Enemies.Add(8);
                    break;
                case 3:
                    grahaNaisagika.Friend.Add(1);
                    grahaNaisagika.Friend.Add(2);
                    grahaNaisagika.Friend.Add(5);
                    grahaNaisagika.Friend.Add(9);
                    grahaNaisagika.Neutrals.Add(6);
                    grahaNaisagika.Neutrals.Add(7);
                    grahaNaisagika.Enemies.Add(4);
                    grahaNaisagika.Enemies.Add(8);
                    break;
                case 4:
                    grahaNaisagika.Friend.Add(1);
                    grahaNaisagika.Friend.Add(6);
                    grahaNaisagika.Friend.Add(8);
                    grahaNaisagika.Neutrals.Add(3);
                    grahaNaisagika.Neutrals.Add(5);
                    grahaNaisagika.Neutrals.Add(7);
                    grahaNaisagika.Neutrals.Add(9);
                    grahaNaisagika.Enemies.Add(2);
                    break;
                case 5:
                    grahaNaisagika.Friend.Add(1);
                    grahaNaisagika.Friend.Add(2);
                    grahaNaisagika.Friend.Add(3);
                    grahaNaisagika.Friend.Add(9);
                    grahaNaisagika.Neutrals.Add(7);
                    grahaNaisagika.Neutrals.Add(8);
                    grahaNaisagika.Enemies.Add(4);
                    grahaNaisagika.Enemies.Add(6);
                    break;
                case 6:
                    grahaNaisagika.Friend.Add(4);
                    grahaNaisagika.Friend.Add(7);
                    grahaNaisagika.Friend.Add(8);
                    grahaNaisagika.Neutrals.Add(3);
                    grahaNaisagika.Neutrals.Add(5);
                    grahaNaisagika.Enemies.Add(1);
                    grahaNaisagika.Enemies.Add(2);
                    grahaNaisagika.Enemies.Add(9);
                    break;
                case 7:
                    grahaNaisagika.Friend.Add(4);
                    grahaNaisagika.Friend.Add(6);
                    grahaNaisagika.Friend.Add(8);
                    grahaNaisagika.Neutrals.Add(5);
                    grahaNaisagika.Enemies.Add(1);
                    grahaNaisagika.Enemies.Add(2);
                    grahaNaisagika.Enemies.Add(3);
                    grahaNaisagika.Enemies.Add(9);
                    break;
            }
            
            return grahaNaisagika;
        }

        /// <summary>
        /// Adds three rows per planet index from 1 upward, with LoopNo -1, 0 and 1 and identical
        /// Value and RasiNo, so (LoopNo, Planet) stays unique for the primary key. Column lookups
        /// here ignore case, so "loopno" and "rasino" resolve to LoopNo and RasiNo. The sort
        /// applies only to DefaultView, and the table's own rows stay in insertion order.
        /// </summary>
        internal static DataTable getSortedPlanetTable(double[] planets)
        {
            DataTable tbl = new DataTable();

            tbl.Columns.Add("Planet", typeof(Int32));
            tbl.Columns.Add("LoopNo", typeof(Int32));
            tbl.Columns.Add("Value", typeof(Double));
            tbl.Columns.Add("RasiNo", typeof(Int32));
            DataColumn[] keys = new DataColumn[2];            
            keys[0] = tbl.Columns["loopno"]; 
            keys[1] = tbl.Columns["Planet"];
            tbl.PrimaryKey = keys;  
            tbl.DefaultView.Sort = "loopno,Value";
            for (int i = 1; i < planets.Length; i++)
            {
                for (int j = -1; j < 2; j++)
                {
                    DataRow dr = tbl.NewRow();
                    dr["Planet"] = i;
                    int rasi = (int)(planets[i] / 30);
                    // Gives a 1-based sign number. For example, 95 degrees gives sign 3 and RasiNo
                    // 4, while 345 degrees gives sign 11, (11+1)%12 = 0, which maps to 12.
                    int rasistart = (rasi + 1) % 12;
                    int rasino = rasistart == 0 ? 12 : rasistart;
                    dr["Value"] = planets[i];
                    dr["Loopno"] = j;
                    dr["rasino"] = rasino;
                    tbl.Rows.Add(dr);
                }
            }
            return tbl;
        }

        /// <summary>
        /// Degrees, minutes and seconds, each truncated. For example, 24.5 gives "24°-30-0".
        /// Minutes and seconds are not zero-padded, unlike sputaCorrectin.
        /// </summary>
        internal string getAyanaSputa(double ayanaSputa)
        {
            int d = (int)ayanaSputa;
            double mt = ((ayanaSputa - d) * 60);
            int _mt = (int)mt;
            int _sec = (int)((mt - _mt) * 60);
            return d + "°-"+_mt +"-"+_sec;
        }

        internal DataSet getSapthaVargaKoshtaka(int[,] varga)
        {
            DataSet ds = new DataSet();
            DataTable tbl = ds.Tables.Add("SapthaVarga");
            tbl.Columns.Add("Graha", typeof(String));
            tbl.Columns.Add("Rashi", typeof(String));
            tbl.Columns.Add("Drekana", typeof(String));
            tbl.Columns.Add("Sapthamsha", typeof(String));
            tbl.Columns.Add("Navamsha", typeof(String));
            tbl.Columns.Add("Trimshamsha", typeof(String));
            tbl.Columns.Add("Dwadashamsha", typeof(String));
            tbl.Columns.Add("Hora", typeof(String));
            DataColumn myDataColumn = new DataColumn("horoId");
            myDataColumn.DefaultValue = "3";
            tbl.Columns.Add(myDataColumn);

            for (int i = 1; i <= 11; i++)
            {
                DataRow dr = ds.Tables["SapthaVarga"].NewRow();
                dr["Graha"] = panchanga.getGrahaName(i);
                dr["Rashi"] = panchanga.getSapthaVargaGrahaName(varga[1, i]);
                dr["Drekana"] = panchanga.getSapthaVargaGrahaName(varga[2, i]);
                dr["Sapthamsha"] = panchanga.getSapthaVargaGrahaName(varga[3, i]);
                dr["Navamsha"] = panchanga.getSapthaVargaGrahaName(varga[4, i]);
                dr["Trimshamsha"] = panchanga.getTrimshamshaGrahaName(varga[5, i]);
                dr["Dwadashamsha"] = panchanga.getSapthaVargaGrahaName(varga[6, i]);
                dr["Hora"] = panchanga.getHoraGrahaName(varga[7, i]);
                ds.Tables["SapthaVarga"].Rows.Add(dr);
            }
            return ds;
        }

        /// <summary>
        /// Removes one hour for "WAR" or "SUMMER" and two for "DOUBLE". Any other value leaves dob
        /// unchanged. setTimeCorrectionBack applies the exact reverse, so calling both in turn
        /// restores the original value.
        /// </summary>
        internal void setTimeCorrectionFormat(ref DateTime dob, string cmbValue)
        {
            if (cmbValue == "WAR" || cmbValue == "SUMMER")
            {
                dob = dob.AddHours(-1);
            }
            else if (cmbValue == "DOUBLE")
            {
                dob = dob.AddHours(-2);
            }
        }

        internal void setTimeCorrectionBack(ref DateTime dob, string cmbValue)
        {
            if (cmbValue == "WAR" || cmbValue == "SUMMER")
            {
                dob = dob.AddHours(+1);
            }
            else if (cmbValue == "DOUBLE")
            {
                dob = dob.AddHours(+2);
            }
        }

        /// <summary>
        /// Adds the same one or two hours to the truncated udaya and astha hours, for example 6.4
        /// with "SUMMER" gives 7. For any other cmbValue both outputs stay 0, not the unshifted
        /// hours.
        /// </summary>
        internal void getRectifidUdayastha(double udayaHour, double asthaHour, string cmbValue,out int udayaHPrint,out int asthaHPrint)
        {
            udayaHPrint = 0;
            asthaHPrint = 0;
            if (cmbValue == "WAR" || cmbValue == "SUMMER")
            {
                udayaHPrint = (int)udayaHour + 1;
                asthaHPrint = (int)asthaHour + 1;
            }
            else if (cmbValue == "DOUBLE")
            {
                udayaHPrint = (int)udayaHour + 2;
                asthaHPrint = (int)asthaHour + 2;
            }
        }

        /// <summary>
        /// "F" gives year-month-day, which the XML range filters depend on, and any other value
        /// gives day-month-year. For 5 March 2021 these are "2021-03-05" and "05-03-2021". Only the
        /// month and day are padded.
        /// </summary>
        internal string getDateString(DateTime date, string value)
        {
            string month = string.Empty;
            string day = string.Empty;
            string chkDt = string.Empty;
            if (date.Month < 10)
            {
                month = "0" + date.Month;
            }
            else
            {
                month = date.Month.ToString();
            }
            if (date.Day < 10)
            {
                day = "0" + date.Day;
            }
            else
            {
                day = date.Day.ToString();
            }
            if (value == "F")
            {
                return date.Year + "-" + month + "-" + day;
            }
            else
            {
                return day + "-" + month + "-" + date.Year;
            }
        }

        /// <summary>
        /// Returns the name for ConfigValue.ayanaType in the current language. An unknown language
        /// or type returns an empty string. The breaks inside the if blocks only leave the switch
        /// early.
        /// </summary>
        internal string getAyanamshaName()
        {
            string retstr = string.Empty;

            switch (ConfigValue.langCode)
            {
                case "KAN":
                    if (ConfigValue.ayanaType == "LH")
                    {
                        retstr = "ಲಹಿರಿ";
                        break;
                    }
                    else if (ConfigValue.ayanaType == "RN")
                    {
                        retstr = "ರಾಮನ್";
                        break;
                    }
                    else if (ConfigValue.ayanaType == "UD")
                    {
                        retstr = "ಇತರ";
                    }
                    break;

                case "ENG":
                    if (ConfigValue.ayanaType == "LH")
                    {
                        retstr = "Lahiri";
                        break;
                    }
                    else if (ConfigValue.ayanaType == "RN")
                    {
                        retstr = "Raman";
                        break;
                    }
                    else if (ConfigValue.ayanaType == "UD")
                    {
                        retstr = "UserDefined";
                    }
                    break;

                case "MAL":
                    if (ConfigValue.ayanaType == "LH")
                    {
                        retstr = "ലഹിരി";
                        break;
                    }
                    else if (ConfigValue.ayanaType == "RN")
                    {
                        retstr = "രാമന്\u200D";
                        break;
                    }
                    else if (ConfigValue.ayanaType == "UD")
                    {
                        retstr = "നിങ്ങള്\u200D സൂചിപ്പിച്ചത്\u200D";
                    }
                    break;

                default:
                    break;
            }
            return retstr;
        }

        /// <summary>
        /// "M" matches in either case. Any other value, including an empty string, yields the
        /// second word. A language code other than the three listed returns an empty string, and a
        /// null sex throws at ToUpper.
        /// </summary>
        internal string setSexName(string sex)
        {
            string retstr = string.Empty;
            if (ConfigValue.langCode == "KAN")
            {
                if (sex.ToUpper() == "M")
                {
                    retstr = "ಪುರುಷ";
                }
                else
                {
                    retstr = "ಸ್ತ್ರೀ";
                }
            }

            if (ConfigValue.langCode == "ENG")
            {
                if (sex.ToUpper() == "M")
                {
                    retstr = "Male";
                }
                else
                {
                    retstr = "Female";
                }
            }
            if (ConfigValue.langCode == "MAL")
            {
                if (sex.ToUpper() == "M")
                {
                    retstr = "പുരുഷന്\u200D";
                }
                else
                {
                    retstr = "സ്ത്രീ";
                }
            }
            return retstr;
        }

        /// <summary>
        /// Counts whole days from the birth date to today and splits them using 365.25-day years
        /// and 30.4375-day months. For example, 400 days gives 1 year; 400 % 365.25 = 34.75 gives 1
        /// month; 34.75 % 30.4375 = 4.3125 gives 4 days. Unlike the other helpers, this one
        /// compares the language code in lower case.
        /// </summary>
        internal string getAge(DateTime dob)
        {
            string retStr = string.Empty;
            DateTime now = DateTime.Now.Date;
            DateTime dobDate = dob.Date;
            TimeSpan age = now.Subtract(dobDate);
            int yearVal = (int)(age.Days / 365.25);
            int monthVal = (int)((age.Days % 365.25) / 30.4375);
            int daysVal = (int)((age.Days % 365.25) % 30.4375);
            if (ConfigValue.langCode.ToLower() == "kan")
            {
                retStr = "ಜನ್ಮಾದಿ ಸಂದ ಪ್ರಾಯ : " + yearVal + " ವರ್ಷ " + monthVal + " ತಿಂಗಳು " + daysVal + " ದಿನ.";
            }

            if (ConfigValue.langCode.ToLower() == "eng")
            {
                retStr = "Age : " + yearVal + " Year " + monthVal + " Month " + daysVal + " Day.";
            }

            if (ConfigValue.langCode.ToLower() == "mal")
            {
                retStr = "വയസ്സ്  : " + yearVal + " വര്\u200Dഷം " + monthVal + " മാസം " + daysVal + " ദിവസം.";
            }

            return retStr;
        }

        /// <summary>
        /// Picks the chanMasa row containing the local date and uses the Moon-minus-Sun distance at
        /// that day's udayaHours to check the three days at either end of the row. A distance above
        /// 336 near the start moves to the previous row, and one below 24 near the end moves to the
        /// next row.
        /// </summary>
        internal string getChandraMasa(DateTime dob, int zHour, int zMinute,string pN, string nS, double longdeg, double longmt, double latdeg,
            double latmt, string eW, double udayaHours)
        {
            string cmasa = string.Empty;
            string chmasa;
            DataSet ds = DALHelper.LoadSysXMLFromResource("chanMasa");
            // The date part of dob plus udayaHours. A dob before it is counted to the previous
            // day, both for the PersonHoro chart and for the table lookup.
            DateTime udayD = DateTime.Parse(dob.ToShortDateString()).AddHours(udayaHours);
            PersonHoro personHoro;
            if (dob < udayD)
            {
                personHoro = new PersonHoro(zHour, zMinute, pN, nS,
                    longdeg, longmt, latdeg, latmt, eW, udayD.AddDays(-1), "M");
                dob = dob.AddDays(-1);
            }
            else
            {
                personHoro = new PersonHoro(zHour, zMinute, pN, nS,
                     longdeg, longmt, latdeg, latmt, eW, udayD, "M");
            }
            string chkDt = getDateString(dob, "F");
            string strFilterExpr = "stDate <='" + chkDt + "' and '" + chkDt + "'<= endDate";
            DataRow[] dr = ds.Tables[0].Select(strFilterExpr);
            if (dr.Length == 0)
            {
                throw new Exception("Ruthu Data Not Found.. Upgrade Your Version!");
            }
            DateTime chndrmsstdt = DateTime.Parse(dr[0]["stDate"].ToString());
            DateTime chndrmsenddt = DateTime.Parse(dr[0]["endDate"].ToString());
            // plnt[2] minus plnt[1] is wrapped to (0, 360]. For example, 10 minus 350 gives -340,
            // which becomes 20.
            double cd = personHoro.plnt[2] - personHoro.plnt[1];
            if (cd <= 0)
            {
                cd = cd + 360;
            }
            if ((dob) < (chndrmsstdt.AddDays(3)))
            {

                if (cd > 336)
                {
                    string stDt = getDateString(chndrmsstdt.AddDays(-1), "F");
                    strFilterExpr = "stDate <='" + stDt + "' and '" + stDt + "'<= endDate";
                    dr = ds.Tables[0].Select(strFilterExpr);
                }
            }
            else if ((dob) > (chndrmsenddt.AddDays(-3)))
            {
                if (cd < 24)
                {
                    string stDt = getDateString(chndrmsenddt.AddDays(+1), "F");
                    strFilterExpr = "stDate <='" + stDt + "' and '" + stDt + "'<= endDate";
                    dr = ds.Tables[0].Select(strFilterExpr);
                }
            }
            // A value such as "3_1" passes its second part first, as chandraMasaList(1, 3). A
            // plain number n passes (n, 0). Any other text throws in int.Parse.
            chmasa = dr[0]["chMasa"].ToString();

            if (chmasa.Split('_').Length == 2)
            {
                cmasa = panchanga.chandraMasaList(int.Parse(chmasa.Split('_')[1]), int.Parse(chmasa.Split('_')[0]));
            }
            else
            {
                cmasa = panchanga.chandraMasaList(int.Parse(chmasa), 0);
            }

            return cmasa;
        }
    }
}
