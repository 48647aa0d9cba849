/*
 * Finds each stretch between one sunrise and the next when chanSputa lies inside one of 27 fixed
 * bands, and formats those stretches as text. getVishaString and getAmruthaString differ only in
 * their band table and labels, and both pass the table to getCalcResult. getCalcResult samples
 * chanSputa hourly through ChanSputaOnUdaya. On a hit it interpolates the band's start and end
 * times from the chanSputa change over the neighbouring sunrise-to-sunrise days. Times print as an
 * offset from sunrise scaled by 2.5 per hour, and as clock times shifted by getCorrectionedTime,
 * with labels chosen by ConfigValue.langCode.
 */
using System;
using System.Collections;
using HoroCommon;

namespace HoroScope
{
    public class VishaAmrithaCalc
    {
        /// <summary>
        /// Returns the visha label and band list, or the novisha text when the scan finds no band;
        /// timeFormat must be non-null.
        /// </summary>
        public string getVishaString(
            double zHour,
            double zMinute,
            string pn,
            string ns,
            double longdeg,
            double longmt,
            double latdeg,
            double latmt,
            string ew,
            DateTime dob,
            string timeFormat)
        {
            // Row 0 holds each band's lower bound and row 1 its upper bound, in ascending order.
            // Each band is about 0.889 wide (12 − 11.111…), and none crosses 360, so matching
            // never wraps.
            double[,] array_visha = new double[2, 27];
            array_visha[0, 0] = 11.111111111111112;
            array_visha[1, 0] = 12d;
            array_visha[0, 1] = 18.666666666666668;
            array_visha[1, 1] = 19.555555555555557;
            array_visha[0, 2] = 33.333333333333336;
            array_visha[1, 2] = 34.22222222222222;
            array_visha[0, 3] = 48.88888888888889;
            array_visha[1, 3] = 49.77777777777778;
            array_visha[0, 4] = 56.44444444444444;
            array_visha[1, 4] = 57.333333333333336;
            array_visha[0, 5] = 69.11111111111111;
            array_visha[1, 5] = 70d;
            array_visha[0, 6] = 86.66666666666667;
            array_visha[1, 6] = 87.55555555555556;
            array_visha[0, 7] = 97.77777777777779;
            array_visha[1, 7] = 98.66666666666667;
            array_visha[0, 8] = 113.77777777777779;
            array_visha[1, 8] = 114.66666666666667;
            array_visha[0, 9] = 126.66666666666667;
            array_visha[1, 9] = 127.55555555555557;
            array_visha[0, 10] = 137.7777777777778;
            array_visha[1, 10] = 138.6666666666669;
            array_visha[0, 11] = 150.6666666666669;
            array_visha[1, 11] = 151.5555555555557;
            array_visha[0, 12] = 164.8888888888891;
            array_visha[1, 12] = 165.7777777777778;
            array_visha[0, 13] = 177.7777777777778;
            array_visha[1, 13] = 178.6666666666669;
            array_visha[0, 14] = 189.7777777777778;
            array_visha[1, 14] = 190.6666666666669;
            array_visha[0, 15] = 203.1111111111111;
            array_visha[1, 15] = 204d;
            array_visha[0, 16] = 215.5555555555557;
            array_visha[1, 16] = 216.4444444444446;
            array_visha[0, 17] = 229.7777777777778;
            array_visha[1, 17] = 230.6666666666669;
            array_visha[0, 18] = 244.4444444444446;
            array_visha[1, 18] = 245.3333333333334;
            array_visha[0, 19] = 258.6666666666669;
            array_visha[1, 19] = 259.5555555555556;
            array_visha[0, 20] = 271.1111111111114;
            array_visha[1, 20] = 272d;
            array_visha[0, 21] = 282.2222222222223;
            array_visha[1, 21] = 283.1111111111114;
            array_visha[0, 22] = 295.5555555555556;
            array_visha[1, 22] = 296.4444444444446;
            array_visha[0, 23] = 310.6666666666669;
            array_visha[1, 23] = 311.5555555555556;
            array_visha[0, 24] = 323.5555555555556;
            array_visha[1, 24] = 324.4444444444446;
            array_visha[0, 25] = 338.6666666666669;
            array_visha[1, 25] = 339.5555555555556;
            array_visha[0, 26] = 353.3333333333337;
            array_visha[1, 26] = 354.2222222222223;

            // An empty result means the hourly scan matched no band.
            string visha = getCalcResult(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, dob, array_visha, timeFormat);
            string returnData = string.Empty;
            if (!string.IsNullOrEmpty(visha))
            {
                returnData = getLanguageText("visha") + " " + visha;
            }
            else
            {
                returnData = getLanguageText("novisha");
            }
            return returnData;
        }

        public string getAmruthaString(
            double zHour,
            double zMinute,
            string pn,
            string ns,
            double longdeg,
            double longmt,
            double latdeg,
            double latmt,
            string ew,
            DateTime dob,
            string timeFormat)
        {
            // Same layout as the visha table, with lower bounds in row 0 and upper bounds in row
            // 1, e.g. 9.333… to 10.222…, again about 0.889 wide.
            double[,] array_amrutha = new double[2, 27];
            array_amrutha[0, 0] = 9.333333333333334;
            array_amrutha[1, 0] = 10.222222222222223;
            array_amrutha[0, 1] = 24d;
            array_amrutha[1, 1] = 24.88888888888889;
            array_amrutha[0, 2] = 38.66666666666667;
            array_amrutha[1, 2] = 39.55555555555556;
            array_amrutha[0, 3] = 51.55555555555556;
            array_amrutha[1, 3] = 52.44444444444445;
            array_amrutha[0, 4] = 61.77777777777778;
            array_amrutha[1, 4] = 62.66666666666667;
            array_amrutha[0, 5] = 74.44444444444444;
            array_amrutha[1, 5] = 75.33333333333334;
            array_amrutha[0, 6] = 92d;
            array_amrutha[1, 6] = 92.8888888888889;
            array_amrutha[0, 7] = 103.11111111111111;
            array_amrutha[1, 7] = 104.00000000000001;
            array_amrutha[0, 8] = 119.11111111111111;
            array_amrutha[1, 8] = 120d;
            array_amrutha[0, 9] = 132d;
            array_amrutha[1, 9] = 132.88888888888889;
            array_amrutha[0, 10] = 143.11111111111111;
            array_amrutha[1, 10] = 144d;
            array_amrutha[0, 11] = 156d;
            array_amrutha[1, 11] = 156.88888888888889;
            array_amrutha[0, 12] = 170d;
            array_amrutha[1, 12] = 170.8888888888889;
            array_amrutha[0, 13] = 183.11111111111111;
            array_amrutha[1, 13] = 184d;
            array_amrutha[0, 14] = 195.11111111111111;
            array_amrutha[1, 14] = 196d;
            array_amrutha[0, 15] = 208.44444444444446;
            array_amrutha[1, 15] = 209.33333333333334;
            array_amrutha[0, 16] = 220.8888888888889;
            array_amrutha[1, 16] = 221.7777777777778;
            array_amrutha[0, 17] = 235.11111111111111;
            array_amrutha[1, 17] = 236d;
            array_amrutha[0, 18] = 249.7777777777778;
            array_amrutha[1, 18] = 250.66666666666669;
            array_amrutha[0, 19] = 264d;
            array_amrutha[1, 19] = 264.8888888888889;
            array_amrutha[0, 20] = 276.44444444444446;
            array_amrutha[1, 20] = 277.33333333333337;
            array_amrutha[0, 21] = 287.5555555555556;
            array_amrutha[1, 21] = 288.44444444444446;
            array_amrutha[0, 22] = 300.8888888888889;
            array_amrutha[1, 22] = 301.77777777777777;
            array_amrutha[0, 23] = 316d;
            array_amrutha[1, 23] = 316.8888888888889;
            array_amrutha[0, 24] = 328.8888888888889;
            array_amrutha[1, 24] = 329.7777777777778;
            array_amrutha[0, 25] = 344d;
            array_amrutha[1, 25] = 344.8888888888889;
            array_amrutha[0, 26] = 358.6666666666667;
            array_amrutha[1, 26] = 359.5555555555556;

            string amrutha = getCalcResult(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, dob, array_amrutha, timeFormat);
            string returnData = string.Empty;
            if (!string.IsNullOrEmpty(amrutha))
            {
                returnData = getLanguageText("amrutha") + " " + amrutha;
            }
            else
            {
                returnData = getLanguageText("noamrutha");
            }
            return returnData;
        }

        /// <summary>
        /// Returns every band hit as "offset to offset (clock - clock), ", each entry ending with a
        /// comma and space. The callers use emptiness to pick the no-band text.
        /// </summary>
        private string getCalcResult(
            double zHour,
            double zMinute,
            string pn,
            string ns,
            double longdeg,
            double longmt,
            double latdeg,
            double latmt,
            string ew,
            DateTime dob,
            double[,] array,
            string timeFormat)
        {
            DateTime sunrise;
            DateTime sunriseFrom = dob;
            DateTime sunriseTo;
            DateTime calcDay;
            double chanSputa;
            double chanSputaTo;
            double chanSputaFrom;
            DateTime sunriseEnd;
            DateTime bandStartDt;
            DateTime bandEndDt;

            String returnData = string.Empty;
            ChanSputaOnUdaya chanSputaOnUdaya = new ChanSputaOnUdaya();
            // This first call only locates the sunrise for dob's date. If dob is earlier than that
            // sunrise, the previous day's sunrise becomes the base.
            chanSputaOnUdaya.getChanSputaOnUdaya(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, dob, out sunrise, out chanSputa);
            // Either branch yields three sunrises: the base in sunrise, the day before in
            // sunriseEnd with chanSputaFrom, and the day after in sunriseTo with chanSputaTo.
            if (dob < sunrise)
            {
                //previus day sunrise
                chanSputaOnUdaya.getChanSputaOnUdaya(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, sunrise.AddDays(-1), out sunrise, out chanSputa);
                chanSputaOnUdaya.getChanSputaOnUdaya(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, sunrise.AddDays(-1), out sunriseEnd, out chanSputaFrom);
                chanSputaOnUdaya.getChanSputaOnUdaya(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, sunrise.AddDays(1), out sunriseTo, out chanSputaTo);
            }
            else
            {
                // Passes the sunrise instant back in as the input date-time, so chanSputa is
                // computed from sunrise rather than from dob.
                chanSputaOnUdaya.getChanSputaOnUdaya(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, sunrise, out sunrise, out chanSputa);
                chanSputaOnUdaya.getChanSputaOnUdaya(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, sunrise.AddDays(-1), out sunriseEnd, out chanSputaFrom);
                chanSputaOnUdaya.getChanSputaOnUdaya(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, sunrise.AddDays(1), out sunriseTo, out chanSputaTo);
            }
            // sunriseFrom is the moving scan cursor, while calcDay stays fixed as the zero point
            // for the printed offsets.
            sunriseFrom = sunrise;
            calcDay = sunrise;

            // chans1 is chanSputa's change from the previous sunrise to this one, and chans2 its
            // change from this one to the next, each wrapped into 0–360. For example, 355 followed
            // by 7 gives −348, plus 360 = 12.
            double chans1 = chanSputa - chanSputaFrom;
            if (chans1 < 0)
            {
                chans1 += 360;
            }
            double chans2 = chanSputaTo - chanSputa;
            if (chans2 < 0)
            {
                chans2 += 360;
            }
            // Each pass samples at the cursor; the loop ends once the cursor, after its one-hour
            // step, is later than the next sunrise.
            do
            {
                // Overwrites sunrise with the sunrise of the cursor's date, which the date-format
                // test below compares with dob.
                chanSputaOnUdaya.getChanSputaOnUdaya(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, sunriseFrom, out sunrise, out chanSputa);


                for (int i = 0; i < 27; i++)
                {
                    // Bounds are strict, so a sample exactly on a boundary matches no band. Bands
                    // do not overlap, and the break stops after the single match.
                    if (array[0, i] < chanSputa && array[1, i] > chanSputa)
                    {
                        DateTime sunrise1;
                        double chanGap = chanSputa - array[0, i];

                        // Turns a degree gap into hours: r = chanGap/chans2, plus r(1 − r)/2 times
                        // (chans2 − chans1)/chans2 to correct for the changing daily rate, all
                        // times 24. For example, chans1 = 12, chans2 = 13 and chanGap = 6.5 give r
                        // = 0.5 and a correction of 0.125 × 1/13 ≈ 0.0096, so about 12.23 hours.
                        double gapHours = ((chanGap / chans2 + (chanGap / chans2) * (1 - (chanGap / chans2)) / 2 * (chans2 - chans1) / chans2) * 24);
                        // First estimate of the band start: step back from the sample by the time
                        // needed to cover the gap down to the lower bound.
                        bandStartDt = sunriseFrom.AddHours(-gapHours);

                        // Refines the start once: chanSputa is re-read at the estimate, and the
                        // remaining gap to the lower bound, positive or negative, moves the start
                        // forward or back. This overwrites chanSputa, which the next pass reads
                        // afresh.
                        chanSputaOnUdaya.getChanSputaOnUdaya(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, bandStartDt, out sunrise1, out chanSputa);
                        chanGap = array[0, i] - chanSputa;
                        gapHours = ((chanGap / chans2 + (chanGap / chans2) * (1 - (chanGap / chans2)) / 2 * (chans2 - chans1) / chans2) * 24);
                        bandStartDt = bandStartDt.AddHours(gapHours);

                        // The end is estimated from a point 1.6 hours past the refined start,
                        // adding the interpolated time still needed to reach the upper bound.
                        chanSputaOnUdaya.getChanSputaOnUdaya(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, bandStartDt.AddHours(1.6), out sunrise1, out chanSputa);
                        chanGap = array[1, i] - chanSputa;
                        gapHours = ((chanGap / chans2 + (chanGap / chans2) * (1 - (chanGap / chans2)) / 2 * (chans2 - chans1) / chans2) * 24);
                        bandEndDt = bandStartDt.AddHours(gapHours + 1.6);

                        string format = "HH:mm";

                        // Switches to a full date when the band starts or ends on a later date
                        // than dob, or when dob is before the sunrise last returned.
                        if (bandStartDt.Date > dob.Date || dob < sunrise || bandEndDt.Date > dob.Date)
                        {
                            format = "dd/MM/yyyy HH:mm";
                        }

                        int fromHrs, toHrs, fromMin, toMin;
                        string fromString, toString, retString;
                        // Offsets from the base sunrise are hours times 2.5, with the fraction
                        // shown in 60ths, and (int) truncates toward zero. For example, 4.5 hours
                        // gives 11.25, printed "11:15"; minutes are not zero-padded.
                        fromHrs = (int)((bandStartDt.Subtract(calcDay)).TotalHours * 2.5);
                        fromMin = (int)((bandStartDt.Subtract(calcDay).TotalHours * 2.5 - fromHrs) * 60);
                        toHrs = (int)((bandEndDt.Subtract(calcDay)).TotalHours * 2.5);
                        toMin = (int)(((bandEndDt.Subtract(calcDay)).TotalHours * 2.5 - toHrs) * 60);
                        fromString = fromHrs.ToString() + ":" + fromMin.ToString();
                        toString = toHrs.ToString() + ":" + toMin.ToString();

                        // A band starting before the base sunrise gives a negative offset.
                        // Truncation can leave fromHrs at 0 with only fromMin negative: a scaled
                        // offset of −0.2 gives 0 and −12, which also takes the before-sunrise
                        // branch.
                        if (fromHrs >= 0 && fromMin >= 0)
                        {
                            retString = fromString + getLanguageText("to") + toString + " (" + getCorrectionedTime(bandStartDt, format, timeFormat) + " - " + getCorrectionedTime(bandEndDt, format, timeFormat) + ")";
                        }
                        else
                        {
                            // The label says "before", so the ghatis before sunrise print unsigned.
                            fromString = Math.Abs(fromHrs).ToString() + ":" + Math.Abs(fromMin).ToString();
                            retString = getLanguageText("udayath") + fromString + getLanguageText("to") + toString + " (" + getCorrectionedTime(bandStartDt, format, timeFormat) + " - " + getCorrectionedTime(bandEndDt, format, timeFormat) + ")";
                        }
                        if (!string.IsNullOrEmpty(retString))
                        {
                            returnData += retString + ", ";
                        }
                        // Resumes after the band's estimated end, so a later hourly sample does
                        // not report the same band again.
                        sunriseFrom = bandEndDt;
                        break;
                    }
                }
                // Advances the cursor by one hour after every pass, whether or not a band matched.
                sunriseFrom = sunriseFrom.AddHours(1);
            }
            while (!(sunriseFrom > sunriseTo));
            return returnData;
        }

        /// <summary>
        /// Adds one hour for WAR or SUMMER and two for DOUBLE, matched case-insensitively, then
        /// formats the time. Any other value leaves the time unchanged.
        /// </summary>
        private string getCorrectionedTime(DateTime time, string dateFormat, string timeFormat)
        {
            if (timeFormat.ToUpper() == "WAR" || timeFormat.ToUpper() == "SUMMER")
            {
                time = time.AddHours(1);
            }
            else if (timeFormat.ToUpper() == "DOUBLE")
            {
                time = time.AddHours(2);
            }
            return time.ToString(dateFormat);
        }

        /// <summary>
        /// Builds a fresh table on each call for the language in ConfigValue.langCode, matched
        /// case-insensitively against mal, kan and eng.
        /// </summary>
        private string getLanguageText(string code)
        {
            Hashtable returnName = new Hashtable();
            if (ConfigValue.langCode.ToLower() == "mal")
            {
                returnName.Add("visha", "വിഷ നാഴിക");
                returnName.Add("novisha", "വിഷ നാഴിക ൦");
                returnName.Add("amrutha", "അമൃത നാഴിക");
                returnName.Add("noamrutha", "അമൃത നാഴിക ൦");
                returnName.Add("to", " മുതല്\u200D ");
                returnName.Add("udayath", "ഉദയാല്\u200D പൂര്വമ് ");
            }
            else if (ConfigValue.langCode.ToLower() == "kan")
            {
                returnName.Add("visha", "ವಿಷಘಟಿ");
                returnName.Add("novisha", "ವಿಷಘಟಿ 0");
                returnName.Add("amrutha", "ಅಮೃತಘಟಿ");
                returnName.Add("noamrutha", "ಅಮೃತಘಟಿ 0");
                returnName.Add("to", " ರಿಂದ ");
                returnName.Add("udayath", "ಉದಯಾತ್ಪೂರ್ವ ");
            }
            else if (ConfigValue.langCode.ToLower() == "eng")
            {
                returnName.Add("visha", "VishaGhati");
                returnName.Add("novisha", "VishaGhati 0");
                returnName.Add("amrutha", "AmrutaGhati");
                returnName.Add("noamrutha", "AmrutaGhati 0");
                returnName.Add("to", " to ");
                returnName.Add("udayath", "before sunrise ");
            }

            // For any other language code the table is empty. An unknown key makes the Hashtable
            // indexer return null, so ToString throws NullReferenceException.
            return returnName[code].ToString();
        }
    }
}
