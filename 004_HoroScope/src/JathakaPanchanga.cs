/*
 * Computes panchanga values for a birth moment and fills a JathakaPanchangaModel with the names
 * PanchangaDB returns plus ghati/vighati counts and clock strings. PlanetSputas is sampled at
 * three sunrises one day apart around the birth. For each element (12° steps of Moon–Sun
 * elongation, 360/27° steps of Moon longitude and of the Moon+Sun sum, 6° elongation steps) the
 * end of the current step is estimated by second-order interpolation, re-sampled there and refined
 * once. Ghatis count from sunrise, 2.5 per hour, and each clock string passes through
 * getCorrectionedTime.
 */
using System;
using HoroScope.DAL;
using HoroScope.Model;

namespace HoroScope
{
    class JathakaPanchanga
    {
        /// <summary>
        /// dob is the birth moment and plnt holds the birth longitudes indexed by Planets.
        /// udayadi.udayaHours is the sunrise hour used both to place the day's sunrise and to turn
        /// ghati counts into clock times. The location and zone arguments are only passed through
        /// to every PlanetSputas sample.
        /// </summary>
        internal JathakaPanchangaModel getJathakaPanchanga(DateTime dob, double[] plnt, double udayadiGhati, HoroScope.Model.Udayadi udayadi, double zHour, double zMinute, string pN, string nS, double longdeg, double longmt, double latdeg, double latmt, string eW, string timeFormat)
        {
            PanchangaDB pDB = new PanchangaDB();
            JathakaPanchangaModel jpModel = new JathakaPanchangaModel();
            // Round-trips through the short-date string to drop the time of day, so parsing
            // depends on the current culture matching the format it produced.
            DateTime dt = DateTime.Parse(dob.ToShortDateString());
            dt = dt.AddHours(udayadi.udayaHours);
            //calclating previous day panchanga..
            PlanetSputas pSP1;
            PlanetSputas pSP2;
            PlanetSputas pSP3;
            // A birth before sunrise belongs to the previous day's panchanga. The three samples
            // shift back a day, and dt moves to the previous date plus that day's own sunrise hour
            // from pSP2.
            if (dob < dt)
            {
                pSP1 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dt.AddDays(-2));
                pSP2 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dt.AddDays(-1));
                pSP3 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dt);
                dt = DateTime.Parse(dt.AddDays(-1).ToShortDateString());
                dt = dt.AddHours(pSP2.udayadi.udayaHours);
            }
            else
            {
                // pSP1, pSP2 and pSP3 fall one day apart at the same clock time as dt, so pSP2 is
                // the reference sunrise and the other two give the motion before and after it.
                pSP1 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dt.AddDays(-1));
                pSP2 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dt);
                pSP3 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dt.AddDays(1));
            }
            double moonDiffPrev = 0;
            double dlta = 0, sunDiffPrv = 0, sunDiffPrv2 = 0, moonDiff = 0, moonDiff2 = 0, sunDiff2 = 0, delta = 0, sunDiff = 0, tgtSun = 0, tgtSun2 = 0, final = 0, tinhour = 0;
            // Elongation is wrapped into (0, 360]. A difference of exactly 0 becomes 360.
            moonDiffPrev = pSP1.plnt[(int)Planets.MOON] - pSP1.plnt[(int)Planets.SUN];
            if (moonDiffPrev <= 0)
            {
                moonDiffPrev += 360;
            }
            sunDiffPrv = pSP2.plnt[(int)Planets.MOON] - pSP2.plnt[(int)Planets.SUN];
            if (sunDiffPrv <= 0)
            {
                sunDiffPrv += 360;
            }
            sunDiffPrv2 = pSP3.plnt[(int)Planets.MOON] - pSP3.plnt[(int)Planets.SUN];
            if (sunDiffPrv2 <= 0)
            {
                sunDiffPrv2 += 360;
            }
            // Gives a 1-based 12° step number. For example, elongation 100 gives int(8.33)+1 = 9.
            dlta = Math.Round((double)((int)(sunDiffPrv / 12) + 1), 0);
            if (sunDiffPrv > 180)
            {
                // Elongation above 180 selects index 1, otherwise index 0.
                jpModel.nityaPaksha = pDB.getPakshaName(1);
            }
            else
            {
                jpModel.nityaPaksha = pDB.getPakshaName(0);
            }
            // Folds the step number: 30 becomes 16, 15 becomes 0, and 16–29 become 1–14. So 350°
            // gives 30 and then 16, while 175° gives 15 and then 0.
            if (dlta == 30)
            {
                dlta = 16;
            }
            else
            {
                dlta = dlta % 15;
            }
            jpModel.nityaTithi = pDB.tithiNames(dlta);
            // delta is the elongation gained from this sunrise to the next, and sunDiff is the
            // gain over the previous day. Both are wrapped positive so a pass through 360 still
            // counts as forward motion.
            delta = sunDiffPrv2 - sunDiffPrv;
            if (delta <= 0)
            {
                delta += 360;
            }
            sunDiff = sunDiffPrv - moonDiffPrev;
            if (sunDiff <= 0)
            {
                sunDiff += 360;
            }
            tgtSun = 0;
            // Degrees left to the next multiple of 12. For example, elongation 100 leaves 8.
            tgtSun = 12 - (sunDiffPrv % 12);
            // With p = tgtSun/delta, the result is (p + p(1-p)/2·(delta-sunDiff)/delta)·60 ghatis
            // after sunrise, which corrects linear interpolation for the change in daily motion.
            // With delta = sunDiff = 12 and tgtSun = 6, it gives 30 ghatis, and dividing by 2.5
            // gives 12 hours.
            final = ((tgtSun / delta) + ((tgtSun / delta) * (1 - (tgtSun / delta)) / 2) * (delta - sunDiff) / delta) * 60;
            tinhour = final / 2.5;
            DateTime dtTithiCorrection = dt.AddHours(tinhour);
            PlanetSputas pspmT = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dtTithiCorrection);
            sunDiff2 = pspmT.plnt[(int)Planets.MOON] - pspmT.plnt[(int)Planets.SUN];
            if (sunDiff2 <= 0)
            {
                sunDiff2 += 360;
            }
            tgtSun2 = 0;
            // Residual from the re-sampled elongation to the same boundary. A residual above 2° is
            // taken as having passed the 360 wrap and becomes negative, so the correction moves
            // backward.
            tgtSun2 = ((int)(sunDiffPrv / 12) + 1) * 12 - sunDiff2;
            if (tgtSun2 > 2)
            {
                tgtSun2 -= 360;
            }
            final = ((tgtSun2 / delta) + ((tgtSun2 / delta) * (1 - (tgtSun2 / delta)) / 2) * (delta - sunDiff) / delta) * 60;
            // Adds the refined correction to the estimate and re-expresses the end as ghatis since
            // dt.
            final = (dtTithiCorrection.AddHours(final / 2.5)).Subtract(dt).TotalHours * 2.5;
            // Sixty ghatis is the next sunrise, so a step still running then is reported as 60.
            if (final > 60)
            {
                final = 60;
            }
            jpModel.nityaTithiGhati = (int)final;
            // Vighatis are 60ths of a ghati, taken from what is left after the whole ghatis.
            jpModel.nityaTithiVighati = (int)((HoroUtil.fract(final)) * 60);
            // The clock time is sunrise hour plus ghatis/2.5 hours, written as "H:M". For example,
            // 6.5 plus 30/2.5 gives 18.5, which is "18:30". Minutes are not zero-padded, and hours
            // past 24 are not wrapped.
            jpModel.tithiTime = ((int)(udayadi.udayaHours + (final / 2.5))).ToString() + ":" + ((int)((HoroUtil.fract(udayadi.udayaHours + (final / 2.5))) * 60)).ToString();
            jpModel.tithiTime = getCorrectionedTime(jpModel.tithiTime,timeFormat);

            //for nakshatra
            int dlta1 = 0;
            double moonSputaPrv = 0, moonSputa = 0, moonSputaNext = 0, delta1 = 0, sunDiff1 = 0, tgtSun1 = 0, delta12 = 0, moonSputaAtEnd = 0, dltnk2 = 0, ghtcl1 = 0, ghtcl2 = 0, ghtASC = 0;
            dlta1 = 0;
            moonSputaPrv = pSP1.plnt[(int)Planets.MOON];
            moonSputa = pSP2.plnt[(int)Planets.MOON];
            moonSputaNext = pSP3.plnt[(int)Planets.MOON];
            // 13.333… is 360/27, so this is a 1-based number from 1 to 27. For example, a Moon at
            // 100° gives int(7.5)+1 = 8.
            dlta1 = (int)Math.Round((double)((int)(moonSputa / 13.333333333333334) + 1), 0);
            jpModel.nityaNakshatra = pDB.nakshathraNames(dlta1);
            // The Moon's daily motion after and before the reference sunrise, wrapped positive.
            // These feed the same interpolation as the elongation steps.
            delta1 = moonSputaNext - moonSputa;
            if (delta1 <= 0)
            {
                delta1 += 360;
            }
            sunDiff1 = moonSputa - moonSputaPrv;
            if (sunDiff1 <= 0)
            {
                sunDiff1 += 360;
            }
            delta12 = 0;
            tgtSun1 = 0;
            tgtSun1 = 13.333333333333334 - (moonSputa % 13.333333333333334);
            delta12 = ((tgtSun1 / delta1) + ((tgtSun1 / delta1) * (1 - (tgtSun1 / delta1)) / 2) * (delta1 - sunDiff1) / delta1) * 60;
            DateTime dtTithiCorrection1 = dt.AddHours(delta12 / 2.5);
            PlanetSputas pspmT1 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dtTithiCorrection1);
            moonSputaAtEnd = pspmT1.plnt[(int)Planets.MOON];
            tgtSun2 = 0;
            tgtSun2 = ((int)(moonSputa / 13.333333333333334) + 1) * 13.333333333333334 - moonSputaAtEnd;
            if (tgtSun2 > 2)
            {
                tgtSun2 -= 360;
            }
            delta12 = ((tgtSun2 / delta1) + ((tgtSun2 / delta1) * (1 - (tgtSun2 / delta1)) / 2) * (delta1 - sunDiff1) / delta1) * 60;
            delta12 = (dtTithiCorrection1.AddHours(delta12 / 2.5)).Subtract(dt).TotalHours * 2.5;

            // From here on the work is about the birth Moon rather than the sunrise Moon. This is
            // the arc left until the birth segment ends.
            tgtSun1 = 13.333333333333334 - (plnt[(int)Planets.MOON] % 13.333333333333334);
            ghtcl2 = ((tgtSun1 / delta1) + ((tgtSun1 / delta1) * (1 - (tgtSun1 / delta1)) / 2) * (delta1 - sunDiff1) / delta1) * 60;
            // First estimate of the segment end, counted forward from dob. It reuses the daily
            // motions sampled at sunrise for the second-order term.
            DateTime dtTithiCorrection11 = dob.AddHours(ghtcl2 / 2.5);
            PlanetSputas pspmT12 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dtTithiCorrection11);
            // Two samples one hour apart give the Moon's hourly motion near the estimate, so
            // ghtcl1 below is a correction in hours.
            PlanetSputas pspmT13 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dtTithiCorrection11.AddHours(1));
            dltnk2 = pspmT13.plnt[(int)Planets.MOON] - pspmT12.plnt[(int)Planets.MOON];
            if (dltnk2 <= 0)
            {
                dltnk2 += 360;
            }
            // Residual to the segment's upper boundary. As above, a value over 2° is treated as
            // wrapped and becomes negative.
            tgtSun2 = (((int)(plnt[(int)Planets.MOON] / 13.333333333333334) + 1) * 13.333333333333334) - pspmT12.plnt[(int)Planets.MOON];
            if (tgtSun2 > 2)
            {
                tgtSun2 -= 360;
            }
            ghtcl1 = tgtSun2 / dltnk2;
            // Arc already covered since the segment began. It is used to estimate the start by
            // stepping back from dob.
            tgtSun1 = 13.333333333333334 - (tgtSun1);
            ghtcl2 = ((tgtSun1 / delta1) + ((tgtSun1 / delta1) * (1 - (tgtSun1 / delta1)) / 2) * (delta1 - sunDiff1) / delta1) * 60;
            DateTime dtTithiCorrection12 = dob.AddHours(-(ghtcl2 / 2.5));
            PlanetSputas pspmT121 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dtTithiCorrection12);
            PlanetSputas pspmT131 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dtTithiCorrection12.AddHours(1));
            dltnk2 = pspmT131.plnt[(int)Planets.MOON] - pspmT121.plnt[(int)Planets.MOON];
            if (dltnk2 <= 0)
            {
                dltnk2 += 360;
            }
            // How far the Moon at the estimated start lies past the segment's lower boundary.
            // Dividing by the hourly motion gives the hours to step back further.
            tgtSun2 = pspmT121.plnt[(int)Planets.MOON] - ((int)(plnt[(int)Planets.MOON] / 13.333333333333334)) * 13.333333333333334;
            if (tgtSun2 > 2)
            {
                tgtSun2 -= 360;
            }
            ghtASC = tgtSun2 / dltnk2;
            // Corrected end and start of the birth segment.
            DateTime dtTithiCorrection13 = dtTithiCorrection11.AddHours(ghtcl1);
            DateTime dtTithiCorrection14 = dtTithiCorrection12.AddHours(-ghtASC);
            // Ghatis remaining after birth, elapsed before birth, and the full segment length. By
            // construction, the total equals remaining plus elapsed.
            ghtcl2 = dtTithiCorrection13.Subtract(dob).TotalHours * 2.5;
            ghtcl1 = dob.Subtract(dtTithiCorrection14).TotalHours * 2.5;
            ghtASC = dtTithiCorrection13.Subtract(dtTithiCorrection14).TotalHours * 2.5;

            jpModel.nakAdyantaGhati = (int)(ghtASC);
            jpModel.nakAdyantaVighati = (int)((HoroUtil.fract(ghtASC)) * 60);
            // A third sexagesimal place: 60ths of a vighati.
            jpModel.nakAdyantaAnuVighati = (int)((HoroUtil.fract(HoroUtil.fract(ghtASC) * 60)) * 60);
            jpModel.nakAsiaGhati = (int)(ghtcl2);
            jpModel.nakAsiaVighati = (int)((HoroUtil.fract(ghtcl2)) * 60);
            jpModel.nakAsiaAnuVighati = (int)((HoroUtil.fract(HoroUtil.fract(ghtcl2) * 60)) * 60);
            jpModel.nakGataGhati = (int)(ghtcl1);
            jpModel.nakGataVighati = (int)((HoroUtil.fract(ghtcl1)) * 60);
            jpModel.nakGataAnuVighati = (int)((HoroUtil.fract(HoroUtil.fract(ghtcl1) * 60)) * 60);
            // Same 60-ghati cap as the first element, applied to the sunrise-based end only.
            if (delta12 > 60)
            {
                delta12 = 60;
            }

            jpModel.nityaNakshatraGhati = (int)delta12;
            jpModel.nityaNakshatraVighati = (int)((HoroUtil.fract(delta12)) * 60);
            jpModel.nakTime = ((int)(udayadi.udayaHours + (delta12 / 2.5))).ToString() + ":" + ((int)((HoroUtil.fract(udayadi.udayaHours + (delta12 / 2.5))) * 60)).ToString();
            jpModel.nakTime = getCorrectionedTime(jpModel.nakTime,timeFormat);

            //For Yoga
            int dltyg = 0;
            double yogaSumPrv = 0, yogaSum = 0, yogaSumNext = 0, delta4 = 0, sunDiff4 = 0, tgtSun4 = 0, delta42 = 0, yogaSumAtEnd = 0;
            dltyg = 0;
            // The Moon+Sun sum is reduced by 360 only when above 360, so a sum of exactly 360
            // stays 360.
            yogaSumPrv = pSP1.plnt[(int)Planets.MOON] + pSP1.plnt[(int)Planets.SUN];
            if (yogaSumPrv > 360)
            {
                yogaSumPrv -= 360;
            }
            yogaSum = pSP2.plnt[(int)Planets.MOON] + pSP2.plnt[(int)Planets.SUN];
            if (yogaSum > 360)
            {
                yogaSum -= 360;
            }
            yogaSumNext = pSP3.plnt[(int)Planets.MOON] + pSP3.plnt[(int)Planets.SUN];
            if (yogaSumNext > 360)
            {
                yogaSumNext -= 360;
            }
            // A 1-based number of the 360/27° segment holding the sum at the reference sunrise.
            dltyg = (int)(yogaSum / 13.333333333333334) + 1;
            jpModel.nityaYoga = pDB.yogaNameFetchig(dltyg);
            // Daily motion of the sum after and before sunrise. Like the other motions, it is
            // wrapped positive.
            delta4 = yogaSumNext - yogaSum;
            if (delta4 <= 0)
            {
                delta4 += 360;
            }
            sunDiff4 = yogaSum - yogaSumPrv;
            if (sunDiff4 <= 0)
            {
                sunDiff4 += 360;
            }
            delta42 = 0;
            tgtSun4 = 0;
            // Arc left to the next segment boundary. It goes through the same estimate, re-sample
            // and refine sequence as the other elements.
            tgtSun4 = 13.333333333333334 - (yogaSum % 13.333333333333334);
            delta42 = ((tgtSun4 / delta4) + ((tgtSun4 / delta4) * (1 - (tgtSun4 / delta4)) / 2) * (delta4 - sunDiff4) / delta4) * 60;
            DateTime dtTithiCorrection2 = dt.AddHours(delta42 / 2.5);
            PlanetSputas pspmT2 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dtTithiCorrection2);

            yogaSumAtEnd = pspmT2.plnt[(int)Planets.MOON] + pspmT2.plnt[(int)Planets.SUN];
            if (yogaSumAtEnd > 360)
            {
                yogaSumAtEnd -= 360;
            }
            tgtSun2 = 0;
            tgtSun2 = (((int)(yogaSum / 13.333333333333334) + 1) * 13.333333333333334) - yogaSumAtEnd;
            if (tgtSun2 > 2)
            {
                tgtSun2 -= 360;
            }
            delta42 = ((tgtSun2 / delta4) + ((tgtSun2 / delta4) * (1 - (tgtSun2 / delta4)) / 2) * (delta4 - sunDiff4) / delta4) * 60;
            delta42 = (dtTithiCorrection2.AddHours(delta42 / 2.5)).Subtract(dt).TotalHours * 2.5;
            if (delta42 > 60)
            {
                delta42 = 60;
            }
            jpModel.nityaYogaGhati = (int)delta42;
            jpModel.nityaYogaVighati = (int)((HoroUtil.fract(delta42)) * 60);
            jpModel.yogaTime = ((int)(udayadi.udayaHours + (delta42 / 2.5))).ToString() + ":" + ((int)((HoroUtil.fract(udayadi.udayaHours + (delta42 / 2.5))) * 60)).ToString();
            jpModel.yogaTime = getCorrectionedTime(jpModel.yogaTime,timeFormat);

            // The string is a lookup sequence of single digits. The weekday number is found in it,
            // and a digit read from an offset position is passed on as the name index.
            string strForKalaHore = "06420531";
            int KHdaywiseGrhid1 = 0;
            // Before sunrise the weekday is taken from the previous calendar day; dt already holds
            // that day's sunrise then.
            if (dt.Date < dob.Date)
            {
                // DayOfWeek gives 0 for Sunday through 6 for Saturday. LastIndexOf takes the later
                // position when the digit occurs more than once.
                KHdaywiseGrhid1 = strForKalaHore.LastIndexOf(Convert.ToInt32(dob.AddDays(-1).DayOfWeek).ToString());
            }
            else
            {
                KHdaywiseGrhid1 = strForKalaHore.LastIndexOf(Convert.ToInt32(dob.DayOfWeek).ToString());
            }
            // udayadiGhati/2.5 is hours since sunrise, so this is the 1-based hour of the day,
            // taken mod 7. For example, 6 ghatis gives int(2.4)+1 = 3, which shifts the start
            // position by 2.
            int KHdaywiseGrhid1Ghty = (int)(udayadiGhati / 2.5) + 1;
            KHdaywiseGrhid1Ghty = KHdaywiseGrhid1Ghty % 7;
            int ghatiModGrhI = KHdaywiseGrhid1 + (KHdaywiseGrhid1Ghty - 1);
            // Keeps the position in 1..7. Index 0 of the string is therefore only read if no wrap
            // is applied and the sum is already 0.
            if (ghatiModGrhI > 7)
            {
                ghatiModGrhI -= 7;
            }
            else if (ghatiModGrhI < 1)
            {
                ghatiModGrhI += 7;
            }
            // Only one character is parsed, so each entry of the sequence must be a single digit.
            jpModel.kalaHore = pDB.getGrahaName(int.Parse(strForKalaHore.Substring(ghatiModGrhI, 1)));


            //DREKAN fetching
            int rshi;
            int drekana;
            // rshi is the 30° sign index from 0 to 11, and drekana is the 10° third within it,
            // from 1 to 3. An ascendant at 47.5° gives rshi 1 and int(17.5/10)+1 = 2.
            rshi = (int)(plnt[(int)Planets.ASC] / 30);
            drekana = (int)(((plnt[(int)Planets.ASC] % 30) / 10)) + 1;
            jpModel.drekana = pDB.rashiNameFetching(rshi) + " " + pDB.getDrekanaName(drekana);

            //karana
            int predkara = 0;
            double moonDiffcarToday = 0, moonDiffcarNext = 0, moonDiffcar = 0;
            // Recomputes the three sunrise elongations the same way as for the 12° steps.
            moonDiffcar = pSP1.plnt[(int)Planets.MOON] - pSP1.plnt[(int)Planets.SUN];
            if (moonDiffcar <= 0)
            {
                moonDiffcar += 360;
            }
            moonDiffcarToday = pSP2.plnt[(int)Planets.MOON] - pSP2.plnt[(int)Planets.SUN];
            if (moonDiffcarToday <= 0)
            {
                moonDiffcarToday += 360;
            }
            moonDiffcarNext = pSP3.plnt[(int)Planets.MOON] - pSP3.plnt[(int)Planets.SUN];
            if (moonDiffcarNext <= 0)
            {
                moonDiffcarNext += 360;
            }
            // A 1-based number of the 6° half-step, from 1 to 60.
            predkara = (int)Math.Round((double)((int)(moonDiffcarToday / 6) + 1), 0);
            int karanaNo = 0;
            // Steps 1, 58, 59 and 60 map directly to indexes 11, 8, 9 and 10. Every other step
            // falls into a repeating cycle of seven.
            switch (predkara)
            {
                case 1:
                    karanaNo = 11;
                    break;
                case 58:
                    karanaNo = 8;
                    break;
                case 59:
                    karanaNo = 9;
                    break;
                case 60:
                    karanaNo = 10;
                    break;
                default:
                    // In the cycle, step 2 gives 2%7-1 = 1. Step 7 gives -1, which maps to 6.
                    // Steps 8 and 57 give 0, which maps to 7.
                    predkara = predkara % 7 - 1;
                    if (predkara == 0)
                    {
                        karanaNo = 7;
                    }
                    else if (predkara == -1)
                    {
                        karanaNo = 6;
                    }
                    else
                    {
                        karanaNo = predkara;
                    }
                    break;
            }
            jpModel.nityaKarana = pDB.getKaranaName(karanaNo);

            double dltkar1 = 0, moonDiffcar1 = 0, delta5 = 0, tgtkarSun1 = 0, delta52 = 0, moonDiffcarAtEnd = 0;
            // Daily elongation motion after and before sunrise, wrapped positive for the 6°
            // interpolation.
            dltkar1 = moonDiffcarNext - moonDiffcarToday;
            if (dltkar1 <= 0)
            {
                dltkar1 += 360;
            }
            moonDiffcar1 = moonDiffcarToday - moonDiffcar;
            if (moonDiffcar1 <= 0)
            {
                moonDiffcar1 += 360;
            }
            delta5 = 0;
            // Degrees left to the next multiple of 6.
            tgtkarSun1 = 6 - (moonDiffcarToday % 6);
            delta5 = ((tgtkarSun1 / dltkar1) + ((tgtkarSun1 / dltkar1) * (1 - (tgtkarSun1 / dltkar1)) / 2) * (dltkar1 - moonDiffcar1) / dltkar1) * 60;
            DateTime dtTithiCorrection5 = dt.AddHours(delta5 / 2.5);
            PlanetSputas pspmT5 = new PlanetSputas(zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, dtTithiCorrection5);
            moonDiffcarAtEnd = pspmT5.plnt[(int)Planets.MOON] - pspmT5.plnt[(int)Planets.SUN];
            if (moonDiffcarAtEnd <= 0)
            {
                moonDiffcarAtEnd += 360;
            }
            tgtkarSun1 = (((int)(moonDiffcarToday / 6) + 1) * 6) - moonDiffcarAtEnd;
            if (tgtkarSun1 > 2)
            {
                tgtkarSun1 -= 360;
            }
            delta52 = ((tgtkarSun1 / dltkar1) + ((tgtkarSun1 / dltkar1) * (1 - (tgtkarSun1 / dltkar1)) / 2) * (dltkar1 - moonDiffcar1) / dltkar1) * 60;
            // Refined end of the 6° step in ghatis since dt. It is not capped at 60 before being
            // split and turned into a clock time.
            delta52 = (dtTithiCorrection5.AddHours(delta52 / 2.5)).Subtract(dt).TotalHours * 2.5;
            jpModel.nityaKaranaGhati = (int)(delta52);
            jpModel.nityaKaranaVighati = (int)((HoroUtil.fract(delta52)) * 60);
            jpModel.karanaTime = ((int)(udayadi.udayaHours + (delta52 / 2.5))).ToString() + ":" + ((int)((HoroUtil.fract(udayadi.udayaHours + (delta52 / 2.5))) * 60)).ToString();
            jpModel.karanaTime = getCorrectionedTime(jpModel.karanaTime,timeFormat);
            return jpModel;
        }
        /// <summary>
        /// To get corrected time by using the time format  
        /// </summary>
        /// <param name="time">time as hours:minutes</param>
        /// <param name="timeFormat">timeformat</param>
        /// <returns></returns>
        private string getCorrectionedTime(string time, string timeFormat)
        {
            // Only the hour is adjusted: +1 for "WAR" or "SUMMER" and +2 for "DOUBLE", compared
            // case-insensitively. Any other format leaves the time unchanged. The minute text is
            // copied as-is, and hours are not wrapped past 23. A null timeFormat throws at
            // ToUpper.
            int hr = int.Parse(time.Split(':')[0]);
            if (timeFormat.ToUpper() == "WAR" || timeFormat.ToUpper() == "SUMMER") //summer time
            {
                hr += 1;
            }
            else if (timeFormat.ToUpper() == "DOUBLE") //double time
            {
                hr += 2;
            }
            return hr + ":" + time.Split(':')[1];
        }
    }
}
