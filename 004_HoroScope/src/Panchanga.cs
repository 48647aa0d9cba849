/*
 * Derives tithi, nakshatra with pada, rashi, yoga, karana, paksha and ayana from one set of
 * longitudes, turning each number into a name through PanchangaDB. plnt[2] is taken against
 * plnt[1] for the elongation-based values, and plnt[0] is added to plnt[1] for ayana. The
 * constructor does all the work and also stores the JathakaPanchanga model for the same inputs,
 * and callers read the internal fields afterwards.
 */
using System;
using HoroScope.Model;
using HoroScope.DAL;

namespace HoroScope
{
    class Panchanga
    {
        double tithi;
        internal double yogaNo;
        double rasiNo;
        internal int tithiNo;
        int ayanaNo;
        internal int karanaNo;
        internal int pada;
        internal int nakNo;
        internal String ayanaName = String.Empty;
        internal String nakName;
        internal String tithiName;
        internal String rashiName;
        internal String yogaName;
        internal String pakshaName;
        int karana;
        int paksha;
        internal String karanaName = String.Empty;
        internal JathakaPanchangaModel model;

        internal Panchanga(double[] plnt, DateTime dob, Udayadi udayadi, double zHour, double zMinute, String pN, String nS, double longdeg, double longmt, double latdeg, double latmt, String eW, double udayadiGhati, String timeFormat)
        {
            JathakaPanchanga jp = new JathakaPanchanga();
            PanchangaDB pdb = new PanchangaDB();
            // plnt[2] minus plnt[1], divided by 12, counts elapsed tithis; adding 30 to a negative
            // result keeps tithi between 0 and under 30, so 5 - 41 = -36 gives -3, then 27.
            tithi = (plnt[2] - plnt[1]) / 12;
            if (tithi < 0)
            {
                tithi += 30;
            }
            // Multiplying by 0.075 divides the circle into 27 parts of 13 1/3 degrees; 100 degrees
            // gives 7.5, so nakNo is 8, and the fraction 0.5 times 4 plus 1 gives pada 3.
            nakNo = (int)(plnt[2] * 0.075) + 1;
            nakName = pdb.nakshathraNames(nakNo);
            pada = (int)((plnt[2] * 0.075 - (int)(plnt[2] * 0.075)) * 4) + 1;
            // The sum uses the same 13 1/3-degree parts; sums above 360 give numbers over 27,
            // which are reduced by 27.
            yogaNo = (int)((plnt[2] + plnt[1]) * 0.075) + 1;
            if (yogaNo > 27)
            {
                yogaNo = yogaNo - 27;
            }
            yogaName = pdb.yogaNameFetchig(yogaNo);
            // tithiNo runs 1 to 30 and is folded into one fortnight: 30 becomes 16, 15 becomes 0,
            // and 16 to 29 become 1 to 14, so tithi 20.4 gives 21 and then 6.
            tithiNo = (int)tithi + 1;
            if (tithiNo == 30)
            {
                tithiNo = 16;
            }
            else
            {
                tithiNo = tithiNo % 15;
            }
            tithiName = pdb.tithiNames(tithiNo);
            // rasiNo stays fractional and is passed to the lookup as a double.
            rasiNo = plnt[2] / 30;
            rashiName = pdb.rashiNameFetching(rasiNo);
            double karanaElongation = (plnt[2] - plnt[1]);
            if (karanaElongation < 0)
            {
                karanaElongation += 360;
            }
            // The elongation divided by 6 degrees gives numbers 1 to 60; 1, 58, 59 and 60 map to
            // the fixed karanas 11, 8, 9 and 10.
            karana = (int)(karanaElongation / 6 + 1);
            switch (karana)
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
                    // The remaining values 2 to 57 cycle through 1 to 7: 2 gives 1, 7 gives -1 and
                    // so 6, 8 gives 0 and so 7, and 9 starts over at 1.
                    karana = karana % 7 - 1;
                    if (karana == 0)
                    {
                        karanaNo = 7;
                    }
                    else if (karana == -1)
                    {
                        karanaNo = 6;
                    }
                    else
                    {
                        karanaNo = karana;
                    }
                    break;
            }
            karanaName = pdb.getKaranaName(karanaNo);
            double pakshaElongation = (plnt[2] - plnt[1]);
            if (pakshaElongation < 0)
            {
                pakshaElongation += 360;
            }
            // Same split as in getPanchanga: under 180 gives 0, 180 and above gives 1, and exactly
            // 0 keeps the default 0 of the paksha field.
            if (pakshaElongation > 0 && pakshaElongation < 180)
            {
                paksha = 0;
            }
            if (pakshaElongation >= 180 && pakshaElongation < 360)
            {
                paksha = 1;
            }
            pakshaName = pdb.getPakshaName(paksha);
            double sayanaRavi = plnt[1] + plnt[0];

            if (sayanaRavi > 270 || sayanaRavi < 90)
            {
                ayanaNo = 0;
            }
            else
            {
                ayanaNo = 1;
            }
            ayanaName = pdb.getAyanaName(ayanaNo);
            // udayadiGhati and timeFormat are used only in this call.
            model = jp.getJathakaPanchanga(dob, plnt, udayadiGhati, udayadi, zHour, zMinute, pN, nS, longdeg, longmt, latdeg, latmt, eW, timeFormat);
        }

    }
}
