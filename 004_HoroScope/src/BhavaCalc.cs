/*
 * Computes twelve house points and a second point stored as MandiSputa for a birth moment.
 * getBhava first calls getMandiParameter, which also sets the field flterdZonTm that getBhava
 * reads next, so that call has to come first. The birth time and the time found for the second
 * point are both turned into sidereal-time hours and passed through bhavspl, which gives a
 * longitude less ayanaValue. bhavgnl then spreads cusps from the ascendant and the tenth-house
 * point into the shared bhava field. The bhava object is created once per BhavaCalc, so repeated
 * calls on one instance overwrite and return the same object.
 */
using System;
using HoroScope.Model;


namespace HoroScope
{
    class BhavaCalc
    {
        /// <summary>
        /// flterdZonTm is written by getMandiParameter and read by getBhava; crrtiondBTime holds
        /// the birth hour as a decimal.
        /// </summary>
        private double flterdZonTm, crrtiondBTime;
        Bhava bhava = new Bhava();
        private double[] mandUdayaKala = new double[7];

        internal Bhava getBhava(Udayadi udayadi, JulianModel julianModel, double ayanaValue , double zHour, double zMinute,string pn, string ns, double longdeg, double longmt,  double latdeg, double latmt,  string ew, DateTime dob)
        {

            MandiParameter mandiPara = getMandiParameter(udayadi,julianModel,zHour, zMinute, pn, ns, longdeg,  longmt, latdeg,  latmt, ew, dob);
            bhava.kaliDina = mandiPara.kaliDina;
            bhava.dinaMana =mandiPara.dinaMana;

            double mandiLongHrs, longHrs, bhavHrs, bhavSmn, bhavMn, bhavMnRest, mandHrs, mandiSmn, mandiFn, ascendFn;
            // Standard obliquity-of-the-ecliptic formula in degrees, with julianDayTime as its
            // time argument.
            double obliq = 23.4522940 - (0.01301250 * julianModel.julianDayTime);
            bhavHrs = 24 * (HoroUtil.fract(0.2769 + (100.00214 * julianModel.julianDayTime)));
            // flterdZonTm is a fraction of a day; × 24 + 12 turns it back into hours to add to the
            // sidereal term.
            bhavSmn = (flterdZonTm * 24) + 12;
            longHrs = julianModel.longitude / 15;
            mandHrs = 24 * (HoroUtil.fract(0.2769 + (100.00214 * mandiPara.mandiJulianDayTime)));
            mandiSmn = mandiPara.fineMandiTime * 24 + 12;
            mandiLongHrs = julianModel.longitude / 15;
            // Sidereal term plus clock hours plus longitude hours (longitude / 15), wrapped to
            // 0–24; the +24 corrections bring any negative result back into range.
            mandiFn = 24 * (HoroUtil.fract((mandHrs + mandiSmn + mandiLongHrs) / 24));
            if (mandiFn < 0) mandiFn += 24;
            ascendFn = 24 * HoroUtil.fract((bhavHrs + bhavSmn + longHrs) / 24);
            if (ascendFn < 0) ascendFn += 24;

            mandHrs = bhavspl(mandiFn, julianModel.latitude, ayanaValue , obliq);
            bhava.MandiSputa = mandHrs;
            bhavHrs = bhavspl(ascendFn, julianModel.latitude, ayanaValue, obliq);
            bhava.LagnaSputa = bhavHrs;
            // Six hours (90°) earlier at latitude 0 gives the point placed at house 10 below.
            bhavSmn = bhavspl((ascendFn - 6), 0, ayanaValue, obliq);
            // Span of each of houses 1–3, from the ascendant to the point opposite house 10; the
            // 120 subtraction covers a house-10 point numerically above the ascendant. Houses 4–6
            // use 60 minus it, so each 180° half splits into six. Example: ascendant 120, house-10
            // point 20 give 26.67 and 33.33, so houses 1–3 sit at 120, 146.67, 173.33 and houses
            // 4–6 start at 200.
            bhavMn = (180 + bhavSmn - bhavHrs) / 3;
            if (bhavSmn > bhavHrs) bhavMn -= 120;
            bhavMnRest = 60 - bhavMn;
            bhavgnl(bhavHrs, bhavMn, 1);
            bhavgnl(bhavSmn + 180, bhavMnRest, 4);
            bhavgnl(bhavHrs + 180, bhavMn, 7);
            bhavgnl(bhavSmn, bhavMnRest, 10);
            // Each house start is the midpoint of the previous and current house middles; when the
            // current one has wrapped past 0 the plain average lies opposite, so 180 is added.
            // Example: 350 and 10 average 180, +180 = 360, reduced to 0.
            bhava.bhavaAdi[0] = (bhava.bhavaMadhya[11] + bhava.bhavaMadhya[0]) / 2;
            if (bhava.bhavaMadhya[0] < bhava.bhavaMadhya[11]) bhava.bhavaAdi[0] += 180;
            if (bhava.bhavaAdi[0] >= 360) bhava.bhavaAdi[0] -= 360;

            for (int i = 1; i < 12; i++)
            {

                bhava.bhavaAdi[i] = (bhava.bhavaMadhya[i - 1] + bhava.bhavaMadhya[i]) / 2;
                if (bhava.bhavaMadhya[i] < bhava.bhavaMadhya[i - 1]) bhava.bhavaAdi[i] += 180;
                if (bhava.bhavaAdi[i] > 360) bhava.bhavaAdi[i] -= 360;

            }
            // The thirteenth entry closes house 12 at the start of house 1.
            bhava.bhavaAdi[12] = bhava.bhavaAdi[0];

            return bhava;
        }

        /// <summary>
        /// Turns a sidereal hour a0 and a latitude c0 (same units as obliq) into an ecliptic
        /// longitude with the standard ascendant formula, then subtracts ayanaValue and wraps into
        /// 0–360.
        /// </summary>
        internal double bhavspl(double a0, double c0, double ayanaValue, double obliq)
        {
            double b = ayanaValue, c = obliq * HoroUtil.piByHCrcle;
            // d is a0 in degrees plus 90, the rough target used below to pick which half-turn the
            // arctangent result belongs to.
            var     d = a0 * 15 + 90;

            if (d >= 360) d -= 360;
            a0 *= HoroUtil.pI / 12;
            c0 *= HoroUtil.piByHCrcle;

            // Zero hour at zero latitude returns 90 directly.
            if ((a0 == 0) && (c0 == 0)) return (90);
            double val = Math.Atan(0 - Math.Cos(a0) / (Math.Sin(c0) * Math.Sin(c) / Math.Cos(c0) + Math.Sin(a0) * Math.Cos(c)));
            val = val / HoroUtil.piByHCrcle;
            // Math.Atan gives −90 to 90; adding 180 to negatives maps it to 0–180, and the d − val
            // test moves it to the other half when it lies more than 75 below d.
            if (val < 0) val += 180;

            if (d - val > 75) val += 180;
            val -= b;
            if (val < 0) val += 360;
            if (val > 360) val -= 360;

            return (val);
        }
        /// <summary>
        /// Writes three successive cusps j0, j0 + k0, j0 + 2k0 into bhavaMadhya[u−1] through
        /// bhavaMadhya[u+1], subtracting 360 once from any value at or above 360. Example: j0 300,
        /// k0 26.67, u 7 fills slots 6–8 with 300, 326.67, 353.33.
        /// </summary>
        private void bhavgnl(double j0, double k0, int u)
        {
            var bhs = 0;
            for (int i = 0; i < 3; i++)
            {

                double temp = j0 + (k0 * i);
                if (temp >= 360) temp -= 360;
                bhs = u + i - 1;

                bhava.bhavaMadhya[bhs] = temp;

            }
        }

        /// <summary>
        /// Finds the clock time of the second point: it picks the day or night half that holds the
        /// birth, scales the weekday entry of mandUdayaKala by that half's length over 12, and adds
        /// it to sunrise or sunset. It also returns the day count and day length that getBhava
        /// copies into its result.
        /// </summary>
        internal MandiParameter getMandiParameter(Udayadi udayadi, JulianModel julianModel, double zHour, double zMinute,string pn, string ns, double longdeg, double longmt,  double latdeg, double latmt,  string ew, DateTime dob)
        {


            double jday, chyn, lag;
            double varaNo, ratriMana, dinaMana;
            MandiParameter mandiParameter = new MandiParameter();
            
            // Birth time as decimal hours, e.g. 14:30:00 gives 14.5.
            crrtiondBTime = julianModel.dob.Hour + julianModel.dob.Minute / 60.0 + julianModel.dob.Second / 3600.0;
            if (julianModel.pn == "-")
            {
                // Sets the field getBhava reads; the sign of the zone term follows pn.
                flterdZonTm = ((crrtiondBTime + (5.5 + julianModel.zonTimeTot) - 17.5) / 24);
            }
            else
            {
                flterdZonTm = ((crrtiondBTime + (5.5 - julianModel.zonTimeTot) - 17.5) / 24);
            }

            double kaliDN = julianModel.julianDay + 1132529;
            // Before sunrise the count is one lower, so it advances at sunrise rather than at
            // midnight.
            if (crrtiondBTime < udayadi.udayaHours) kaliDN--;
            varaNo = (julianModel.julianDay + 4) % 7;

            // Seven day-of-week offsets falling from 10.4 by 1.6 each; indexed by varaNo.
            mandUdayaKala[0] = 10.4;
            for (int i = 1; i < 7; i++)
                mandUdayaKala[i] = mandUdayaKala[i - 1] - 1.6;

            dinaMana = udayadi.dinardha * 2;
            ratriMana = 24 - dinaMana;
            crrtiondBTime = julianModel.dob.Hour + julianModel.dob.Minute / 60.0 + julianModel.dob.Second / 3600.0;
            chyn = 0;
            // A birth before sunrise belongs to the previous day's night, so that day's sunrise
            // data is loaded and the weekday index moves by 3 (mod 7). Only the local julianModel
            // and udayadi references are replaced; the caller's objects are not changed.
            if (crrtiondBTime < udayadi.udayaHours)
            {
                julianModel = new JulianModel(zHour, zMinute,pn, ns, longdeg, longmt, latdeg,
                     latmt, ew, dob.AddDays(-1));

               
                PlanetCalc planetCalc = new PlanetCalc(((julianModel.julianDay - 694025 - 0.2291666666667) / 36525));

                UdayaAstha udayaAstha = new UdayaAstha();
                udayadi = udayaAstha.getUdayaAstha(julianModel, planetCalc.ayanaValue, planetCalc.getRavi());
                dinaMana = udayadi.dinardha * 2;
                ratriMana = 24 - dinaMana;
                varaNo += 3;
                if (varaNo > 6) varaNo -= 7;
                if (ratriMana < 12)
                {

                    // Both branches equal offset × ratriMana / 12. Example: offset 10.4 and an
                    // 11-hour night give 10.4 − 1 × 10.4 / 12 = 9.53 hours after sunset (12 +
                    // asthaHours).
                    chyn = 12 + (udayadi.asthaHours) + (mandUdayaKala[(int)varaNo] - (12 - ratriMana) * mandUdayaKala[(int)varaNo] / 12);
                }
                else
                {

                    chyn = 12 + (udayadi.asthaHours) + (mandUdayaKala[(int)varaNo] + (ratriMana - 12) * mandUdayaKala[(int)varaNo] / 12);
                }
                // Past 24 hours the point is on the birth date itself, so that day's sunrise data
                // is reloaded and the hour counts from its midnight.
                if (chyn > 24)
                {
                    chyn -= 24;
                    julianModel = new JulianModel(zHour, zMinute, pn, ns, longdeg, longmt, latdeg,
                      latmt, ew, dob);
                     planetCalc = new PlanetCalc(((julianModel.julianDay - 694025 - 0.2291666666667) / 36525));

                    UdayaAstha u = new UdayaAstha();
                    udayadi = u.getUdayaAstha(julianModel, planetCalc.ayanaValue, planetCalc.getRavi());
                }
            }
            // Day births count from sunrise, scaled by day length. A birth hour exactly at sunrise
            // or at 12 + asthaHours matches none of the three branches and leaves chyn at 0.
            if (crrtiondBTime > udayadi.udayaHours && crrtiondBTime < udayadi.asthaHours + 12)
            {
                if (dinaMana < 12)
                {
                    chyn = udayadi.udayaHours + (mandUdayaKala[(int)varaNo] - (12 - dinaMana) * mandUdayaKala[(int)varaNo] / 12);
                }
                else
                {
                    chyn = udayadi.udayaHours + (mandUdayaKala[(int)varaNo] + (dinaMana - 12) * mandUdayaKala[(int)varaNo] / 12);
                }
            }
            if (crrtiondBTime > udayadi.asthaHours + 12)
            {


                // Births after sunset shift the weekday index by 4 (mod 7) and use the night
                // scaling.
                varaNo += 4;
                if (varaNo > 6) varaNo -= 7;
                if (ratriMana < 12)
                {
                    chyn = 12 + (udayadi.asthaHours) + (mandUdayaKala[(int)varaNo] - (12 - ratriMana) * mandUdayaKala[(int)varaNo] / 12);
                }
                else
                {
                    chyn = 12 + (udayadi.asthaHours) + (mandUdayaKala[(int)varaNo] + (ratriMana - 12) * mandUdayaKala[(int)varaNo] / 12);
                }
                // Past 24 hours the point is on the next day, counted from its midnight.
                if (chyn > 24)
                {
                    chyn -= 24;
                    julianModel = new JulianModel(zHour, zMinute,pn, ns, longdeg, longmt, latdeg,
                                       latmt, ew, dob.AddDays(1));
                    

                    PlanetCalc planetCalc = new PlanetCalc(((julianModel.julianDay - 694025 - 0.2291666666667) / 36525));

                    UdayaAstha udayaAstha = new UdayaAstha();
                    udayadi = udayaAstha.getUdayaAstha(julianModel, planetCalc.ayanaValue, planetCalc.getRavi());
                }
            }

            // Same zone shift as flterdZonTm, applied to the found time.
            if (julianModel.pn == "-")
                chyn = chyn + (5.5 + julianModel.zonTimeTot);
            else
                chyn = chyn + (5.5 - julianModel.zonTimeTot);

            // lag is a day fraction built like flterdZonTm, and jday has the same form as the
            // PlanetCalc argument; getBhava feeds it to the sidereal formula.
            lag = ((chyn - 17.5) / 24);
            jday = (julianModel.julianDay - 694025 + lag) / 36525;

            mandiParameter.fineMandiTime = lag;
            mandiParameter.mandiJulianDayTime = jday;
            mandiParameter.kaliDina = kaliDN;
            mandiParameter.dinaMana = dinaMana;

            return mandiParameter;
        }
    }
}
