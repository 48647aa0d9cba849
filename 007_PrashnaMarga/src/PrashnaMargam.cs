/*
 * Builds a query-chart reading: from planet longitudes, sign and house arrays, counts and timing
 * values, prashnaMarga derives dozens of points, yes/no indicators and name lookups and packs them
 * into one PrashnaModel. The entry method works top to bottom, calling the private helpers in
 * turn. Most degree results go through horoUtil.sputaCorrectin before they are stored. Indicators
 * store a yes string, often followed by a text from the sloka table, or a no string. The sloka
 * field is loaded at the start of each prashnaMarga call, and getTaranukoola reads it, so that
 * helper relies on prashnaMarga having started first. The remaining internal methods turn 1-based
 * sign or star numbers into names through panchangaDB.
 */
using System;
using HoroScope.DAL;
using HoroScope.Model;
using HoroScope;
using System.Collections;
using Phal;
using HoroCommon.Model;
using HoroCommon;
using System.Data;

namespace PrashnaMarga
{
    /// <summary>
    /// The only state that changes per call is sloka. The three helper objects are created once per
    /// instance and shared by every method.
    /// </summary>
    class PrashnaMargam
    {
        PanchangaDB panchangaDB = new PanchangaDB();
        HoroUtil horoUtil = new HoroUtil();
        /// <summary>
        /// Read at indexes 1..12 by sign number. Each value is used both as an index into plnt and
        /// as the argument to getGrahaNaisagika, so any value stored here must stay within plnt's
        /// bounds.
        /// </summary>
        int[] adhipathis = { 0, 3, 6, 4, 2, 1, 4, 6, 3, 5, 7, 7, 5 };
        PrashnaName prashnaName = new PrashnaName();
        /// <summary>
        /// Replaced on every prashnaMarga call. Keys such as "Vrutha" or "Maranam" are looked up to
        /// extend a yes string. getTaranukoola also indexes it, so that method depends on this
        /// field having been filled first.
        /// </summary>
        Hashtable sloka;
        /// <summary>
        /// put oraga
        /// </summary>
        /// <param name="plnt"></param>
        /// <param name="dob"></param>
        /// <param name="udayadi"></param>
        /// <param name="julianModel"></param>
        /// <param name="swarna"></param>
        /// <param name="pruchhaka"></param>
        /// <param name="tambula"></param>
        /// <param name="ashtaMangalaNo"></param>
        /// <param name="nakNo"></param>
        /// <param name="varga"></param>
        /// <param name="tithiNo"></param>
        /// <param name="intOfSavana"></param>
        /// <param name="grahaCollections"></param>
        /// <param name="karanaNo"></param>
        /// <param name="janmaRashi"></param>
        /// <param name="sex"></param>
        /// <param name="udayadiGhati"></param>
        /// <returns></returns>
        internal PrashnaModel prashnaMarga(double[] plnt, DateTime dob, Udayadi udayadi,
            JulianModel julianModel,
            int swarna,
            int pruchhaka,
            int tambula,
            string ashtaMangalaNo,
            int nakNo,
            int[,] varga,
            int tithiNo,
            int intOfSavana,
            GrahaCollections grahaCollections,
            int karanaNo,
            int janmaRashi,
            string sex,
            double udayadiGhati,
            int[] dwadashaBhava,
            double[] bhavaMadhya,
            double ayanaValue)
        {
            // Must come first: the indicator blocks below and getTaranukoola all read sloka.
            sloka = prashnaName.getShloka();
            #region "Initialization"
            // swarna is used directly as a sign number into adhipathis, so it must be 0..12;
            // anything larger throws IndexOutOfRangeException here.
            GrahaNaisagika swarnaNaisaga = horoUtil.getGrahaNaisagika(adhipathis[swarna]);
            PrashnaModel prashnaModel = new PrashnaModel();
            string[] mruthJeeva = prashnaName.getmrutJeevaRogaName();
            string[] yesNo = prashnaName.getYesNo();
            string sysPath = HoroConfig.sysDataPath;
            // A longitude in [0,360) gives a sign number from 1 to 12; for example 95.5 / 30
            // truncates to 3, giving sign 4.
            int lagnaRashi = (int)(plnt[10] / 30) + 1;
            int lagnaAdhipathi = adhipathis[lagnaRashi];
            GrahaNaisagika lagnaNaisaga = horoUtil.getGrahaNaisagika(lagnaAdhipathi);
            // Sums three longitudes and reduces them mod 360, so sputaRectification only changes a
            // negative sum. Example: 200 + 150 + 100 = 450, and 450 % 360 = 90. The chatusputa and
            // panchasputa values below extend this chain, so each depends on the previous one.
            double trisputaDegree = sputaRectification((plnt[10] + plnt[2] + plnt[11]) % 360);//Brusupa padham
            double chatusputaDegree = sputaRectification((trisputaDegree + plnt[1]) % 360);
            double pachasputaDegree = sputaRectification((chatusputaDegree + plnt[8]) % 360);
            // The multipliers weight one longitude before adding another. Example: plnt[10] = 100
            // and plnt[11] = 20 give 520 % 360 = 160. deha and mruthyu follow the same pattern,
            // and all three are summed later into sukshmaTrisputa.
            double prana = sputaRectification((plnt[10] * 5 + plnt[11]) % 360);
            double deha = sputaRectification((plnt[2] * 8 + plnt[11]) % 360);
            double mruthyu = sputaRectification((plnt[11] * 7 + plnt[1]) % 360);
            // Left unassigned until all three of prana, deha and mruthyu exist.
            double sukshmaTrisputa;
            #endregion

            // The raw degrees stay in the local variables because later blocks reuse them; only
            // the display form from sputaCorrectin goes into the model.
            prashnaModel.trisputa = horoUtil.sputaCorrectin(trisputaDegree);
            prashnaModel.chatusputa = horoUtil.sputaCorrectin(chatusputaDegree);
            prashnaModel.panchaSputa = horoUtil.sputaCorrectin(pachasputaDegree);
            prashnaModel.pranaSputa = horoUtil.sputaCorrectin(prana);
            prashnaModel.dehaSputa = horoUtil.sputaCorrectin(deha);
            prashnaModel.mruthyuSputa = horoUtil.sputaCorrectin(mruthyu);           

            #region "Dinah Ashta Bhagha && Dina Sahpthamsha"
            // Only a time strictly between udayaHours and asthaHours + 12 fills the two dina ashta
            // bhaga fields; at other times they keep their default values. The same +12 is added
            // to asthaHours in the other clock-hour comparisons in this class.
            if (julianModel.crrtiondBTime > udayadi.udayaHours && julianModel.crrtiondBTime < udayadi.asthaHours + 12)
            {
                // dinardha * 5 is the day span on the udayadiGhati scale (getShubhaMuhurtha uses
                // the same bound), so dividing by 5/8 of it gives one of eight parts. The part
                // number, plus 1 and plus DayOfWeek (Sunday is 0), is wrapped by 8. Example:
                // dinardha 6 gives a part of 3.75; ghati 10 gives part 2; on a Tuesday 2 + 1 + 2 =
                // 5.
                int dinaAshtaBhagaPos = ((int)(udayadiGhati / ((udayadi.dinardha * 5.0) / 8.0)) + 1 + (int)(dob.DayOfWeek)) % 8;
                // A remainder of 0 means the eighth entry, so the name index stays 1..8.
                if (dinaAshtaBhagaPos == 0)
                {
                    dinaAshtaBhagaPos = 8;
                }
                prashnaModel.dinaAshtaBhagaStr = panchangaDB.getGrahaName(dinaAshtaBhagaPos);
                // Uses its own formula on udayadiGhati and does not reuse dinaAshtaBhagaPos.
                prashnaModel.dinashtaBhagaPhalStr = getDinashtaBhagaPhala(udayadiGhati);
            }
            // Runs at any time of day. For a non-negative ghati the truncated product mod 7 is
            // 0..6; for example 1.5 * 240 = 360, and 360 % 7 = 3.
            int dinaSapthaBhagaPos = (int)(udayadiGhati * 240) % 7;
            prashnaModel.dinaSapthaBhagaStr = prashnaName.getDinaSapthaBhagaName(dinaSapthaBhagaPos);
            #endregion

            #region "Sukshama 3 sputah"

            // No % here: sputaRectification subtracts 360 once, which is enough because plnt[1] +
            // 133 stays below 720. Example chain: 300 + 133 = 433 → 73; 360 - 73 = 287; 287 + 180
            // = 467 → 107; 360 - 107 = 253; 253 + 17 = 270.
            double doomaDeg = sputaRectification(plnt[1] + 133);
            double viateepatha = sputaRectification(360 - doomaDeg);
            double dehaSputa = sputaRectification(viateepatha + 180);
            double indraChapa = sputaRectification(360 - dehaSputa);
            double upaKethu = sputaRectification(indraChapa + 17);
            prashnaModel.doomasputa = horoUtil.sputaCorrectin(doomaDeg);
            prashnaModel.vyateePathaSputa = horoUtil.sputaCorrectin(viateepatha);
            // This dehaSputa is the local value from the chain above, not the deha point stored
            // earlier in prashnaModel.dehaSputa.
            prashnaModel.pariVeshaSputa = horoUtil.sputaCorrectin(dehaSputa);
            prashnaModel.indraChapaSputa = horoUtil.sputaCorrectin(indraChapa);
            prashnaModel.upaKethuSputa = horoUtil.sputaCorrectin(upaKethu);
            #endregion

            // The arc plnt[2] * 4.5 reduced mod 60 gives a key number from 1 to 60. Example:
            // plnt[2] = 100 gives 450 % 60 = 30, so the key is "ck31". A key missing from the
            // resource throws from getValueFromDS.
            int ck = (int)(((plnt[2] * 4.5 % 60) + 1));
            // getValueFromDS reloads the named resource on every call; there is no caching between
            // these three lookups.
            prashnaModel.chandraKriyaStr = getValueFromDS("ck" + ck, "ChandraKriya", "Pred");

            // The same 0..60 arc, split into twelve blocks of 5, gives keys "ca1".."ca12"; the arc
            // 30 gives "ca7".
            int ca = (int)(((plnt[2] * 4.5 % 60) / 5) + 1);
            prashnaModel.chandraAvasthaStr = getValueFromDS("ca" + ca, "Chandravastha", "Pred");

            // 13.333... is 360 / 27, and 0.37037... is that span divided by 36, so the key runs
            // from "cv1" to "cv36". Example: 15 % 13.333 = 1.667, and 1.667 / 0.370 = 4.5, so the
            // key is "cv5".
            int cv = (int)(((plnt[2] % 13.333333333333334) / 0.3703703703703704) + 1);
            prashnaModel.chandraVelaStr = getValueFromDS("cv" + cv, "ChandraVela", "Pred");

            #region"SWARNA ,Sex,varga paisers"
            // Folds swarna onto 1..3 with 0 mapped to 3; lagnaMangala does the same for varga[1,
            // 10].
            int swarnaMangala = swarna % 3;
            if (swarnaMangala == 0)
            {
                swarnaMangala = 3;
            }

            int lagnaMangala = varga[1, 10] % 3;
            if (lagnaMangala == 0)
            {
                lagnaMangala = 3;
            }

            // The product of two values from 1..3 can only be 1, 2, 3, 4, 6 or 9, and each of
            // these has a case below. Example: swarna 5 gives 2 and varga 6 gives 3; the product 6
            // selects mruthJeeva[1].
            int swarnaMangalaCommon = swarnaMangala * lagnaMangala;

            switch (swarnaMangalaCommon)
            {
                case 1:
                case 6:
                    prashnaModel.samanyaSuthraStr = mruthJeeva[1];
                    break;
                case 2:
                case 9:
                    prashnaModel.samanyaSuthraStr = mruthJeeva[2];
                    break;
                case 3:
                case 4:
                    prashnaModel.samanyaSuthraStr = mruthJeeva[3];
                    break;
            }



            // Only the exact string "M" fills the beeja fields; every other value fills the
            // kshethra fields. The helpers test sex on their own: getBeejaKshethraOne compares it
            // with "F", and the other two compare its lowercase form with "m". With "M" or "F" all
            // three agree with this branch.
            if (sex == "M")
            {
                double sputaOne = getBeejaKshethraOne(plnt, sex);
                prashnaModel.beejaSputaOneStr = horoUtil.sputaCorrectin(sputaOne);
            }
            else
            {
                double sputaOne = getBeejaKshethraOne(plnt, sex);
                prashnaModel.kshethraSputaOneStr = horoUtil.sputaCorrectin(sputaOne);
            }
            if (sex == "M")
            {
                double sputaTwo = getBeejaKshethraTwo(plnt, sex);
                prashnaModel.beejaSputaTwoStr = horoUtil.sputaCorrectin(sputaTwo);
            }
            else
            {
                double sputaTwo = getBeejaKshethraTwo(plnt, sex);
                prashnaModel.kshethraSputaTwoStr = horoUtil.sputaCorrectin(sputaTwo);
            }
            if (sex == "M")
            {
                double sputaThree = getBeejaKshethraThree(plnt, sex);
                prashnaModel.beejaSputaThreeStr = horoUtil.sputaCorrectin(sputaThree);
            }
            else
            {
                double sputaThree = getBeejaKshethraThree(plnt, sex);
                prashnaModel.kshethraSputaThreeStr = horoUtil.sputaCorrectin(sputaThree);
            }


            // Two of the three santana points depend only on the longitudes at indexes 1 and 2;
            // the middle one depends only on udayadiGhati.
            prashnaModel.santanaThitiSputaOneStr = getSantanaTitiSputaOne(plnt[1], plnt[2]);
            prashnaModel.santanaThitiSputaTwoStr = getSantanaTitiSputaTwo(udayadiGhati);
            prashnaModel.santanaThitiSputaThreeStr = getSantanaTitiSputaThree(plnt[1], plnt[2]);

            #endregion

            #region "Adhipa Sutra"			
            // Compares the swarna sign's entry with the lagna sign's entry, then checks how each
            // side classifies the other. Outcomes: same entry, friend/friend, friend/neutral and
            // neutral/friend give 1; friend/enemy, neutral/neutral and enemy/friend give 2;
            // neutral/enemy, enemy/neutral and enemy/enemy give 3. If no list contains the other
            // entry, adhipaSuthraStr is left unset.
            if (adhipathis[swarna] == lagnaAdhipathi)
            {
                prashnaModel.adhipaSuthraStr = mruthJeeva[1];
            }
            else if (swarnaNaisaga.Friend.Contains(lagnaAdhipathi) &&
                lagnaNaisaga.Friend.Contains(adhipathis[swarna]))
            {
                prashnaModel.adhipaSuthraStr = mruthJeeva[1];
            }
            else if (swarnaNaisaga.Friend.Contains(lagnaAdhipathi) &&
                lagnaNaisaga.Neutrals.Contains(adhipathis[swarna]))
            {
                prashnaModel.adhipaSuthraStr = mruthJeeva[1];
            }
            else if (swarnaNaisaga.Friend.Contains(lagnaAdhipathi) &&
                lagnaNaisaga.Enemies.Contains(adhipathis[swarna]))
            {
                prashnaModel.adhipaSuthraStr = mruthJeeva[2];
            }
            else if (swarnaNaisaga.Neutrals.Contains(lagnaAdhipathi) &&
                lagnaNaisaga.Friend.Contains(adhipathis[swarna]))
            {
                prashnaModel.adhipaSuthraStr = mruthJeeva[1];
            }
            else if (swarnaNaisaga.Neutrals.Contains(lagnaAdhipathi) &&
                lagnaNaisaga.Neutrals.Contains(adhipathis[swarna]))
            {
                prashnaModel.adhipaSuthraStr = mruthJeeva[2];
            }
            else if (swarnaNaisaga.Neutrals.Contains(lagnaAdhipathi) &&
                lagnaNaisaga.Enemies.Contains(adhipathis[swarna]))
            {
                prashnaModel.adhipaSuthraStr = mruthJeeva[3];
            }
            else if (swarnaNaisaga.Enemies.Contains(lagnaAdhipathi) &&
                lagnaNaisaga.Friend.Contains(adhipathis[swarna]))
            {
                prashnaModel.adhipaSuthraStr = mruthJeeva[2];
            }
            else if (swarnaNaisaga.Enemies.Contains(lagnaAdhipathi) &&
                lagnaNaisaga.Neutrals.Contains(adhipathis[swarna]))
            {
                prashnaModel.adhipaSuthraStr = mruthJeeva[3];
            }
            else if (swarnaNaisaga.Enemies.Contains(lagnaAdhipathi) &&
                lagnaNaisaga.Enemies.Contains(adhipathis[swarna]))
            {
                prashnaModel.adhipaSuthraStr = mruthJeeva[3];
            }
            #endregion

            #region "amsha Sutra"
            // The same fold onto 1..3 as above, taken from varga[4, 10] instead of varga[1, 10].
            int amshaMangala = varga[4, 10];
            amshaMangala = amshaMangala % 3;
            if (amshaMangala == 0)
            {
                amshaMangala = 3;
            }
            // Products 4, 6 and 9 are remapped to 3, 1 and 2, while 1, 2 and 3 stay as they are,
            // so the index into mruthJeeva is always 1..3. Example: swarna 4 gives 1 and an amsha
            // sign of 8 gives 2; the product 2 stays 2.
            int commonForTattvic = swarnaMangala * amshaMangala;
            switch (commonForTattvic)
            {
                case 4:
                    commonForTattvic = 3;
                    break;
                case 6:
                    commonForTattvic = 1;
                    break;
                case 9:
                    commonForTattvic = 2;
                    break;
                case 5:
                    break;

            }

            prashnaModel.amshaSuthraStr = mruthJeeva[commonForTattvic];

            #endregion

            #region "Indexes for Nakshathra,MahaSutra,Time"
            // 30 / 2.25 is 360 / 27, so this gives a star number from 1 to 27 for plnt[10].
            // Counting from it to pruchhaka, wrapping once by 27, then folding mod 3 with 0 mapped
            // to 3 gives the index. Example: pruchhaka 5 and a longitude of 100 give star 8; 5 - 8
            // + 1 = -2, then 25, and 25 % 3 = 1.
            int nakshathraSutraIndex = (int)(plnt[10] / (30 / 2.25)) + 1;
            nakshathraSutraIndex = pruchhaka - nakshathraSutraIndex + 1;
            if (nakshathraSutraIndex < 0)
            {
                nakshathraSutraIndex = nakshathraSutraIndex + 27;
            }
            nakshathraSutraIndex = nakshathraSutraIndex % 3;
            if (nakshathraSutraIndex == 0)
            {
                nakshathraSutraIndex = 3;
            }
            prashnaModel.nakshatraSuthraStr = mruthJeeva[nakshathraSutraIndex];

            // swarna 1 and 4 give index 1, the listed values give 2, and every other value (8, 11,
            // 0 or out of range) falls to default and gives 3.
            switch (swarna)
            {
                case 1:
                case 4:
                    prashnaModel.mahaSuthraStr = mruthJeeva[1];
                    break;
                case 2:
                case 3:
                case 5:
                case 6:
                case 7:
                case 9:
                case 10:
                case 12:
                    prashnaModel.mahaSuthraStr = mruthJeeva[2];
                    break;
                default:
                    prashnaModel.mahaSuthraStr = mruthJeeva[3];
                    break;
            }
            #endregion

            #region "Graha Thambula"
            // Maps tambula onto 1..7 with 0 mapped to 7; tambula 5 gives 51 % 7 = 2.
            // getTambulaRashi repeats the same formula.
            int thambulaGrahaIndex = (tambula * 10 + 1) % 7;
            if (thambulaGrahaIndex == 0)
            {
                thambulaGrahaIndex = 7;
            }
            prashnaModel.thambulaGrahaStr = panchangaDB.getGrahaName(thambulaGrahaIndex);
            #endregion

            #region "traySpta "
            // Each part is already a rectified degree, so the sum stays below 1080 and one % 360
            // brings it into range.
            sukshmaTrisputa = (prana + deha + mruthyu) % 360;
            prashnaModel.sukshmaTrisputa = horoUtil.sputaCorrectin(sukshmaTrisputa);
            #endregion

            #region "Ashta Mangala Vivaranah"
            // ashtaMangalaNo needs at least three characters, each a digit; otherwise Substring
            // throws ArgumentOutOfRangeException or Int32.Parse throws FormatException. Each of
            // the three digits feeds four separate name lookups.
            prashnaModel.ashtaMangalaGrahaOne = panchangaDB.getAshtaMangalaGraha(Int32.Parse(ashtaMangalaNo.Substring(0, 1)));
            prashnaModel.ashtaMangalaGrahaTwo = panchangaDB.getAshtaMangalaGraha(Int32.Parse(ashtaMangalaNo.Substring(1, 1)));
            prashnaModel.ashtaMangalaGrahaThree = panchangaDB.getAshtaMangalaGraha(Int32.Parse(ashtaMangalaNo.Substring(2, 1)));

            prashnaModel.ashtaMangalaYoniOne = panchangaDB.getYoniName(Int32.Parse(ashtaMangalaNo.Substring(0, 1)));
            prashnaModel.ashtaMangalaYoniTwo = panchangaDB.getYoniName(Int32.Parse(ashtaMangalaNo.Substring(1, 1)));
            prashnaModel.ashtaMangalaYoniThree = panchangaDB.getYoniName(Int32.Parse(ashtaMangalaNo.Substring(2, 1)));

            prashnaModel.ashtaMangalaJantuOne = panchangaDB.getJanthuName(Int32.Parse(ashtaMangalaNo.Substring(0, 1)));
            prashnaModel.ashtaMangalaJantuTwo = panchangaDB.getJanthuName(Int32.Parse(ashtaMangalaNo.Substring(1, 1)));
            prashnaModel.ashtaMangalaJantuThree = panchangaDB.getJanthuName(Int32.Parse(ashtaMangalaNo.Substring(2, 1)));

            prashnaModel.ashtaMangalaPBOne = panchangaDB.getPanchaBhootaName(Int32.Parse(ashtaMangalaNo.Substring(0, 1)));
            prashnaModel.ashtaMangalaPBTwo = panchangaDB.getPanchaBhootaName(Int32.Parse(ashtaMangalaNo.Substring(1, 1)));
            prashnaModel.ashtaMangalaPBThree = panchangaDB.getPanchaBhootaName(Int32.Parse(ashtaMangalaNo.Substring(2, 1)));

            // The whole number is reduced by different cycles. Example for 357: mod 30 gives 27
            // (above 15, so paksha 1 and tithi 12); mod 27 gives 6; mod 7 gives 0, which becomes
            // 6; mod 12 gives 9; mod 9 gives 6; mod 5 gives 2.
            int ashtaMangalaNoInt = int.Parse(ashtaMangalaNo);
            double tithiNoAM, nakNoAM, varaNoAM, rashiNoAM, grahaNoAM, panchabhutaNoAM;

            tithiNoAM = ashtaMangalaNoInt % 30;
            if (tithiNoAM == 0)
            {
                tithiNoAM = 30;
            }
            if (tithiNoAM > 15)
            {
                prashnaModel.pakshaName = panchangaDB.getPakshaName(1);
                //Sukla paksham
                tithiNoAM = tithiNoAM - 15;
                // Only a remainder of 30 can reach this test after the subtraction; it is passed
                // on as 16. Remainders 16..29 become 1..14.
                if (tithiNoAM == 15)
                {
                    tithiNoAM = 16;
                }
            }
            else
            {
                //Krishna Paksham
                prashnaModel.pakshaName = panchangaDB.getPakshaName(0);
            }
            prashnaModel.ashtaMangalaTithi = panchangaDB.tithiNames(tithiNoAM);
            nakNoAM = ashtaMangalaNoInt % 27;
            if (nakNoAM == 0)
            {
                nakNoAM = 27;
            }
            prashnaModel.asmNakName = panchangaDB.nakshathraNames((int)nakNoAM);

            // Subtracting 1 gives -1..5, and the wrap turns -1 into 6, so remainder 0 selects the
            // last of the seven names.
            varaNoAM = ashtaMangalaNoInt % 7 - 1;
            if (varaNoAM < 0)
            {
                varaNoAM = varaNoAM + 7;
            }
            prashnaModel.asmVaraName = panchangaDB.varaNames((int)varaNoAM);

            rashiNoAM = ashtaMangalaNoInt % 12;
            if (rashiNoAM == 0)
            {
                rashiNoAM = 12;
            }
            // rashiNameFetching takes a 0-based index, so the 1..12 sign number is reduced by one,
            // as in the small name helpers at the end of the class.
            prashnaModel.asmRashiName = panchangaDB.rashiNameFetching((int)rashiNoAM - 1);


            grahaNoAM = ashtaMangalaNoInt % 9;
            if (grahaNoAM == 0)
            {
                grahaNoAM = 9;
            }
            prashnaModel.asmGrahaName = panchangaDB.getGrahaName((int)grahaNoAM);


            panchabhutaNoAM = ashtaMangalaNoInt % 5;
            if (panchabhutaNoAM == 0)
            {
                panchabhutaNoAM = 5;
            }

            prashnaModel.asmPanchaButaName = panchangaDB.getPanchaBhootaName((int)panchabhutaNoAM);
            // Only the middle digit decides the madhya result; the other two results use all three
            // digits through getSnkyaPhalaMrSaniSputaPreReq.
            prashnaModel.aSMMadyaPhalaStr = getaSMMadyaPhala(ashtaMangalaNo.Substring(1, 1));
            prashnaModel.aSMSankyaPhalaStr = getaSMangalaSankyaPhala(plnt[1], plnt[2], ashtaMangalaNo);
            prashnaModel.aSMPhalaMrSaniStr = getAMangalaMaranaShani(plnt[1], plnt[2], ashtaMangalaNo);

            #endregion

            #region "balanna Varjya"

            bool isBalannaVarjya = getBalannaVarjya(nakNo);
            if (isBalannaVarjya)
            {
                prashnaModel.balannaVarjya = yesNo[1] + sloka["Bhuktudbhava"];
            }
            else
            {
                prashnaModel.balannaVarjya = yesNo[2];
            }
            // actualNakName is set here only in the balanna case; the gandantha check below can
            // set it again, so it is non-empty when either condition holds.
            if (isBalannaVarjya)
                prashnaModel.actualNakName = panchangaDB.nakshathraNames(nakNo);
            else
                prashnaModel.actualNakName = string.Empty;
            #endregion

            #region "nakshatra Gandantha,thithiSandhi,nakshtraSandhi,Gulikodaya"
            if (getNakshathraGandantha(plnt[2]))
            {
                prashnaModel.nakshatraGandanthaStr = yesNo[1] + sloka["Swajanapadaha"];
                prashnaModel.actualNakName = panchangaDB.nakshathraNames(nakNo);
            }
            else
            {
                prashnaModel.nakshatraGandanthaStr = yesNo[2];
            }
            // Each sandhi test below looks for a longitude close to a boundary of its own span: 12
            // for tithi, 13.333 for nakshatra, 30 for sign and 3.333 for amsha.
            if (getThithiSandhi(plnt))
            {
                prashnaModel.thithiSandhiStr = yesNo[1] + sloka["Vrutha"];
            }
            else
            {
                prashnaModel.thithiSandhiStr = yesNo[2];
            }
            if (getnakshtraSandhi(plnt[2]))
            {
                prashnaModel.nakshtraSandhiStr = yesNo[1] + sloka["Vrutha"];
            }
            else
            {
                prashnaModel.nakshtraSandhiStr = yesNo[2];
            }
            if (getgulikodaya(plnt, varga))
            {
                prashnaModel.gulikodayaStr = yesNo[1] + sloka["Mruti"];
            }
            else
            {
                prashnaModel.gulikodayaStr = yesNo[2];
            }
            #endregion

            #region "ahi Shiras,ekargala,Pradosha,ravi Drushti"
            if (getahiShiras(plnt[1] + plnt[2]))
            {
                prashnaModel.ahiShirasStr = yesNo[1] + sloka["Dairghyam"];
            }
            else
            {
                prashnaModel.ahiShirasStr = yesNo[2];
            }
            if (getEkargala(plnt))
            {
                prashnaModel.ekargalaStr = yesNo[1] + sloka["DurMruti"];
            }
            else
            {
                prashnaModel.ekargalaStr = yesNo[2];
            }
            // The pradosha window depends on the clock time inside dob, not on the corrected time
            // used for the dina ashta bhaga block.
            if (getPradosha(udayadi.asthaHours, dob, tithiNo))
            {
                prashnaModel.pradoshaStr = yesNo[1];
            }
            else
            {
                prashnaModel.pradoshaStr = yesNo[2];
            }

            if (getRaviDrushti(varga))
            {
                prashnaModel.raviDrushtiStr = yesNo[1] + sloka["Bhuparthi"];
            }
            else
            {
                prashnaModel.raviDrushtiStr = yesNo[2];
            }
            #endregion

            #region "sankranthi,Thitranukoola,rashiSAndi,amshaSandhi"
            if (getSankranthi(plnt[1]))
            {
                prashnaModel.sankranthiStr = yesNo[1] + sloka["Artha"];
            }
            else
            {
                prashnaModel.sankranthiStr = yesNo[2];
            }
            // Returns a name rather than a flag, so it has no yes/no prefix; getTaranukoola adds
            // the verse text itself.
            prashnaModel.taranukoolaStr = getTaranukoola(pruchhaka, nakNo);
            if (getRashiSandhi(plnt[10]))
            {
                prashnaModel.rashiSandhiStr = yesNo[1] + sloka["Vrutha"];
            }
            else
            {
                prashnaModel.rashiSandhiStr = yesNo[2];
            }
            if (getAmshaSandhi(plnt[10]))
            {
                prashnaModel.amshaSandhiStr = yesNo[1] + sloka["Vrutha"];
            }
            else
            {
                prashnaModel.amshaSandhiStr = yesNo[2];
            }
            #endregion

            #region "dinaMrutyu"
            // The three tables below expect intOfSavana in 0..6 and nakNo or tithiNo on their
            // 1-based scales; any other value simply yields no.
            if (getDinaMrutyu(nakNo, intOfSavana))
            {
                prashnaModel.dinaMrutyuStr = yesNo[1] + sloka["Maranam"];
            }
            else
            {
                prashnaModel.dinaMrutyuStr = yesNo[2];
            }

            #endregion

            #region "daghdaYoga"
            if (getdagdaYoga(tithiNo, intOfSavana))
            {
                prashnaModel.dagdaYogaStr = yesNo[1] + sloka["Maranam"];

            }
            else
            {
                prashnaModel.dagdaYogaStr = yesNo[2];
            }

            #endregion

            #region "Shuba Sidai"
            if (getShubhaSiddaYoga(nakNo, intOfSavana))
            {
                prashnaModel.shubhaSiddaYogaStr = yesNo[1] + sloka["Sukha"];
            }
            else
            {
                prashnaModel.shubhaSiddaYogaStr = yesNo[2];
            }

            #endregion

            #region "VishtiKarana,rikthaTithi,ashtami,sthiraKarana"
            if (getVishtiKarana(karanaNo))
            {
                prashnaModel.vishtiKaranaStr = yesNo[1] + sloka["Dhanya"];
            }
            else
            {
                prashnaModel.vishtiKaranaStr = yesNo[2];
            }
            if (getRikthaTithi(tithiNo))
            {
                prashnaModel.rikthaTithiStr = yesNo[1] + sloka["Aripeedana"];
            }
            else
            {
                prashnaModel.rikthaTithiStr = yesNo[2];
            }
            if (getAshtami(tithiNo))
            {
                prashnaModel.ashtamiStr = yesNo[1] + sloka["Ari"];
            }
            else
            {
                prashnaModel.ashtamiStr = yesNo[2];
            }
            if (getSthiraKarana(karanaNo))
            {
                prashnaModel.sthiraKaranaStr = yesNo[1] + sloka["Mrugath"];
            }
            else
            {
                prashnaModel.sthiraKaranaStr = yesNo[2];
            }
            #endregion

            #region "ushnaShikha,visha,amrutha,janmashtama"
            if (getUshnaShikha(grahaCollections))
            {
                prashnaModel.ushnaShikhaStr = yesNo[1] + sloka["Jwalana"];
            }
            else
            {
                prashnaModel.ushnaShikhaStr = yesNo[2];
            }
            if (getVishaGhati(grahaCollections))
            {
                prashnaModel.vishaStr = yesNo[1] + sloka["Sarpa"];
            }
            else
            {
                prashnaModel.vishaStr = yesNo[2];
            }
            if (getAmruthaGhati(grahaCollections))
            {
                prashnaModel.amruthaStr = yesNo[1] + sloka["Arogyam"];
            }
            else
            {
                prashnaModel.amruthaStr = yesNo[2];
            }
            // varga[1, 2] is passed as the moon's sign number to compare against janmaRashi.
            if (getJanmashtama(janmaRashi, varga[1, 2]))
            {
                prashnaModel.janmashtamaStr = yesNo[1];
            }
            else
            {
                prashnaModel.janmashtamaStr = yesNo[2];
            }
            #endregion

            #region "papaDrushti,papaUdaya,trayodashi,shubhoday"
            if (getLagnaPapaDruShti(varga))
            {
                prashnaModel.papaDrushtiStr = yesNo[1] + sloka["Neecha"];
            }
            else
            {
                prashnaModel.papaDrushtiStr = yesNo[2];
            }
            if (getPapaUdaya(grahaCollections))
            {
                prashnaModel.papaUdayaStr = yesNo[1] + sloka["Neecha"];
            }
            else
            {
                prashnaModel.papaUdayaStr = yesNo[2];
            }
            if (tithiNo == 13)
            {
                prashnaModel.trayodashiStr = yesNo[1];
            }
            else
            {
                prashnaModel.trayodashiStr = yesNo[2];
            }
            // Reads the same grahaCollections[10] entry that getPapaUdaya tests, so at most one of
            // the two Yuthi checks is yes.
            if (grahaCollections[10].Yuthi == GrahaCollections.EnumYuthi.Shubha)
            {
                prashnaModel.shubhodayaStr = yesNo[1] + sloka["Atma"];
            }
            else
            {
                prashnaModel.shubhodayaStr = yesNo[2];
            }
            if (getShubhaDrushti(grahaCollections))
            {
                prashnaModel.shubhaDrushtiStr = yesNo[1] + sloka["Atma"];
            }
            else
            {
                prashnaModel.shubhaDrushtiStr = yesNo[2];
            }
            #endregion //papaDrushti,papaUdaya,trayodashi,shubhoday

            #region "shubha Muhurta,ashtaMangalaNo,yamaKanthaka,Chathra"
            if (getShubhaMuhurtha(udayadiGhati, udayadi))
            {
                prashnaModel.shubhaMuhurthaStr = yesNo[1] + sloka["Punya"];
            }
            else
            {
                prashnaModel.shubhaMuhurthaStr = yesNo[2];
            }

            prashnaModel.ashtaMangalaNoStr = ashtaMangalaNo;
            // One routine serves three points; the letter only picks which offset table it uses.
            // Any letter other than y, k or a leaves the table at zero.
            double yamakanthaka = getYamakantakaSputa(udayadi, julianModel, ayanaValue, "y");
            prashnaModel.yamaKantakaStr = horoUtil.sputaCorrectin(yamakanthaka);

            double kala = getYamakantakaSputa(udayadi, julianModel, ayanaValue, "k");
            prashnaModel.kalaSputaStr = horoUtil.sputaCorrectin(kala);

            double aardhaPrahara = getYamakantakaSputa(udayadi, julianModel, ayanaValue, "a");
            prashnaModel.ardhaPraharaStr = horoUtil.sputaCorrectin(aardhaPrahara);
            // chatra must be computed before chathraRashiStr and before getChathraSputa below,
            // which both read it from the model.
            prashnaModel.chatra = getChatraRashiNo(varga[1, 1],
                                       swarna,
                                       varga[1, 10]);
            prashnaModel.chathraRashiStr = getChatraRashiString(prashnaModel.chatra);



            #endregion

            #region "Arood Veedi-Chathra SPusta"

            // The raw degree is kept because the sannidhya and chaitanya blocks reuse it.
            double aroodaSputa = getAroodaSputa(plnt[10], swarna);

            prashnaModel.aroodaSputaStr = horoUtil.sputaCorrectin(aroodaSputa);

            // veethiSputa must exist before chathraSputa, which takes its offset within a sign.
            double veethiSputa = getVeethiSputa(plnt[1]);
            prashnaModel.veethiSputaStr = horoUtil.sputaCorrectin(veethiSputa);
            double chathraSputa = getChathraSputa(prashnaModel.chatra, veethiSputa);
            prashnaModel.chathraSputaStr = horoUtil.sputaCorrectin(chathraSputa);
            prashnaModel.lagnaRaviYogaStr = getLagnaRaviYoga(plnt[1], plnt[10]);

            #endregion

            #region "Sannidhya"

            // Here and below, dwadashaBhava is read at indexes 1..12 and each value passes through
            // adhipathis into plnt, so every entry must be a sign number from 0 to 12.
            prashnaModel.sannidhyaSputaStr = getSannidhyaSputa(plnt, aroodaSputa, dwadashaBhava, bhavaMadhya[4]);

            #endregion

            #region "Chaithanya----"
            double chaitanyaSputa = getChaitanyaSputa(plnt[7], plnt[2], aroodaSputa);
            prashnaModel.chaitanyaSputaStr = horoUtil.sputaCorrectin(chaitanyaSputa);
            // The chalana point adds the longitude picked through the twelfth entry of
            // dwadashaBhava to the unformatted chaitanya degree.
            prashnaModel.chalanaSputaStr = getChalanaSputa(chaitanyaSputa,
                plnt[adhipathis[dwadashaBhava[12]]]);
            #endregion

            #region "KARANA"
            prashnaModel.karanaSputaStr = getKaranaSputa(plnt, dwadashaBhava);
            #endregion

            #region "Prasada"
            prashnaModel.prasadaSputaStr = getPrasadaSputa(plnt,
                udayadiGhati,
                dwadashaBhava,
                bhavaMadhya[3]);
            #endregion

            #region "Anganadhipa"
            // trisputaDegree is the raw degree from the initialization block, not the formatted
            // model string.
            prashnaModel.pAntarprasadaSputaStr = getPAntarPrasadaSputa(trisputaDegree,
                                                   udayadiGhati,
                                                   dwadashaBhava,
                                                   plnt);


            prashnaModel.anganaSputaStr = getAnganaSputa(trisputaDegree, udayadiGhati);
            #endregion

            #region "Mukha Manda   Pa"
            prashnaModel.mukhaMandapaSputaStr = getMukhaMandapaSputa(
                trisputaDegree,
                plnt[adhipathis[dwadashaBhava[4]]],
                udayadiGhati, plnt);
            #endregion

            #region "Deep"

            prashnaModel.deepaSputaStr = getDeepaSputa(plnt, dwadashaBhava);
            #endregion

            #region "Achrya"
            prashnaModel.acharyaSputaStr = getAcharyaSputa(bhavaMadhya[11],
                plnt[adhipathis[dwadashaBhava[12]]],
                plnt[adhipathis[dwadashaBhava[1]]]);
            #endregion

            #region
            prashnaModel.pAntarAcharyaSputaStr = getPAntarAcharyaSputa(plnt, dwadashaBhava[1]);

            #endregion

            #region "Devalaka"
            prashnaModel.devalakaSputaStr = getDevalakaSputa(bhavaMadhya[9],
                plnt[adhipathis[dwadashaBhava[10]]],
                plnt[adhipathis[dwadashaBhava[1]]]);
            #endregion

            #region "Dhwaja"
            prashnaModel.dhwajaSputaStr = getDhwajaSputa(plnt[adhipathis[dwadashaBhava[4]]],
                                      plnt[adhipathis[dwadashaBhava[1]]], udayadiGhati);

            #endregion

            #region "Bimba Pb"
            // getbimbaSputa returns both values through out parameters; the second is built from
            // the first.
            double bimbaSputa = 0, pakshanBimbaSputa = 0;
            getbimbaSputa(plnt,
                          dwadashaBhava,
                          udayadiGhati,
                          out bimbaSputa,
                          out pakshanBimbaSputa);

            prashnaModel.bimbaSputaStr = horoUtil.sputaCorrectin(bimbaSputa);
            prashnaModel.pakshanBimbaSputaStr = horoUtil.sputaCorrectin(pakshanBimbaSputa);

            #endregion

            #region "Trisputa nakshatra Dasha"

            // The dasha table is a DataSet rather than a string, counted from dob.
            prashnaModel.trsputaDS = getTriSputaNakDasha(trisputaDegree, dob);

            #endregion

            #region "Bhutodaya"
            prashnaModel.bhutodayaStr = getBhutodaya(udayadiGhati, udayadi);
            #endregion

            return prashnaModel;
        }

        /// <summary>
        /// Converts the ghati count to the hour scale of day (dinardha * 2), splits the day or the
        /// night into eight parts, and finds which fifteenth of the current part the moment falls
        /// in. Odd and even parts read the same five names in opposite orders.
        /// </summary>
        private string getBhutodaya(double udayadiGhati, Udayadi udayadi)
        {
            int odd_even = 0;
            double remain = 0;
            int ghathi = 0;
            string bhutodayaStr = string.Empty;

            double udayadiHours = udayadiGhati / 2.5;
            double day = udayadi.dinardha * 2;

            if (udayadiHours < day)
            {
                // Example: a 12-hour day gives parts of 1.5; the hour value 3.75 gives part 2,
                // remainder 0.75, and 0.75 / 0.1 truncated plus 1 gives ghathi 8, which in an even
                // part selects name 4.
                odd_even = (int)(udayadiHours / (day / 8));
                remain = udayadiHours % (day / 8);
                ghathi = (int)(remain / (day / 8 / 15)) + 1;
            }
            else
            {
                // At night the clock is counted from the end of the day and the night length 24 -
                // day is split the same way.
                odd_even = (int)((udayadiHours - day) / ((24 - day) / 8));
                remain = (udayadiHours - day) % ((24 - day) / 8);
                ghathi = (int)(remain / ((24 - day) / 8 / 15)) + 1;
            }

            // Odd parts: ghathi 1 → 1, 2-3 → 2, 4-6 → 3, 7-10 → 4, 11-15 → 5. Even parts reverse
            // the order, with widths 5, 4, 3, 2 and 1. A ghathi outside 1..15 leaves the empty
            // string.
            if (odd_even % 2 == 1)
            {

                if (ghathi == 1)
                {
                    bhutodayaStr = prashnaName.getBhutodaya(1);
                }
                else if (ghathi > 1 && ghathi < 4)
                {
                    bhutodayaStr = prashnaName.getBhutodaya(2);
                }
                else if (ghathi > 3 && ghathi < 7)
                {
                    bhutodayaStr = prashnaName.getBhutodaya(3);
                }
                else if (ghathi > 6 && ghathi < 11)
                {
                    bhutodayaStr = prashnaName.getBhutodaya(4);
                }
                else if (ghathi > 10 && ghathi < 16)
                {
                    bhutodayaStr = prashnaName.getBhutodaya(5);
                }
            }
            else
            {
                if (ghathi >= 1 && ghathi < 6)
                {
                    bhutodayaStr = prashnaName.getBhutodaya(5);
                }
                else if (ghathi > 5 && ghathi < 10)
                {
                    bhutodayaStr = prashnaName.getBhutodaya(4);
                }
                else if (ghathi > 9 && ghathi < 13)
                {
                    bhutodayaStr = prashnaName.getBhutodaya(3);
                }
                else if (ghathi > 12 && ghathi < 15)
                {
                    bhutodayaStr = prashnaName.getBhutodaya(2);
                }
                else if (ghathi == 15)
                {
                    bhutodayaStr = prashnaName.getBhutodaya(1);
                }

            }
            return bhutodayaStr;
        }

        /// <summary>
        /// Reduces the shared number mod 84 and scales it as a fraction of 84 twelve-sign turns,
        /// giving 360 / 84 degrees per step. Example: digits 357 with the moon less than 180 ahead
        /// give 388; 388 % 84 = 52, and 52 * 360 / 84 ≈ 222.86.
        /// </summary>
        private string getAMangalaMaranaShani(double raviSputa, double chandraSputa, string ashtaMangalaNo)
        {
            int phalaNo = getSnkyaPhalaMrSaniSputaPreReq(raviSputa, chandraSputa, ashtaMangalaNo);

            phalaNo = phalaNo % 84;
            // phalaNo * 12 is an integer product, but the division by 84.0 is floating point, so
            // no fraction is lost.
            double phala = phalaNo * 12 / 84.0 * 30;
            return horoUtil.sputaCorrectin(phala);
        }

        private string getaSMangalaSankyaPhala(double raviSputa, double chandraSputa, string ashtaMangalaNo)
        {
            double phalaRashi = getSnkyaPhalaMrSaniSputaPreReq(raviSputa, chandraSputa, ashtaMangalaNo);

            // Number of whole 84-blocks, wrapped to a sign 1..12. Example: 377 / 84 = 4, giving
            // sign 5, whose name is at index 4.
            phalaRashi = (int)(phalaRashi / 84) % 12 + 1;

            return panchangaDB.rashiNameFetching(phalaRashi - 1);
        }

        /// <summary>
        /// Weights the three digits by 3, 3 and 4, giving at most 90, then adds 336 when the moon
        /// value is 0..180 degrees ahead of the sun value (allowing for a wrap through 0) and 648
        /// otherwise. Example: 357 gives 9 + 15 + 28 = 52. A difference of exactly 0 or 180 takes
        /// the 648 branch.
        /// </summary>
        private int getSnkyaPhalaMrSaniSputaPreReq(double raviSputa, double chandraSputa, string ashtaMangalaNo)
        {
            int phalaNo = Int32.Parse(ashtaMangalaNo.Substring(0, 1)) * 3 + Int32.Parse(ashtaMangalaNo.Substring(1, 1)) * 3 + Int32.Parse(ashtaMangalaNo.Substring(2, 1)) * 4;
            double res = chandraSputa - raviSputa;
            if ((res > 0 && res < 180) || (res < -180 && res > -360))
            {
                phalaNo = phalaNo + 336;
            }
            else
            {
                phalaNo = phalaNo + 648;
            }
            return phalaNo;
        }
        private string getaSMMadyaPhala(string asmMadyaNo)
        {
            // The middle digit times 45, mod 8, spreads the digits 0..9 over 0, 5, 2, 7, 4, 1, 6,
            // 3, 0 and 5. Digit 5 gives 225 % 8 = 1.
            int madyaPhalaInt = int.Parse(asmMadyaNo) * 45 % 8;
            return prashnaName.getaSMMadhyaName(madyaPhalaInt);
        }

        private string getSantanaTitiSputaThree(double raviSputa, double chanSputa)
        {
            // C# % keeps the sign of the dividend, so a negative difference stays negative and is
            // lifted by 360. Example: moon 50 and sun 100 give -200, which becomes 160.
            // getSantanaTitiSputaOne does the same with a factor of 5.
            double sputaThree = (chanSputa * 4.0 - raviSputa * 4.0) % 360;
            if (sputaThree < 0)
            {
                sputaThree += 360;
            }
            return horoUtil.sputaCorrectin(sputaThree);

        }

        private string getSantanaTitiSputaTwo(double udayadiGhati)
        {
            // Reduces the ghati, scaled by 60/50, mod 12, and subtracts it from 13, then
            // multiplies by 150 mod 360. Example: ghati 10 gives 12 % 12 = 0, then 13 * 150 = 1950
            // % 360 = 150.
            double sptTwo = (13.0 - udayadiGhati * 60 / 50 % 12) * 150 % 360;
            if (sptTwo <= 0.0)
            {
                sptTwo += 360;
            }
            // Continuing the example: (150 + 255) * 5 - 150 = 1875, and 1875 % 360 = 75. A result
            // of exactly 0 is turned into 360 by the <= tests.
            double santanaTwo = ((sptTwo + 255) * 5 - sptTwo) % 360;
            if (santanaTwo <= 0.0)
            {
                santanaTwo += 360;
            }
            return horoUtil.sputaCorrectin(santanaTwo);
        }

        private string getSantanaTitiSputaOne(double raviSputa, double chanSputa)
        {
            double sputaOne = (chanSputa * 5 - raviSputa * 5) % 360;
            if (sputaOne < 0)
            {
                sputaOne += 360;
            }
            return horoUtil.sputaCorrectin(sputaOne);
        }

        /// <summary>
        /// Same three longitudes as getBeejaKshethraTwo, multiplied by 4 before the reduction.
        /// Example: 10 + 20 + 30 = 60 gives 240 here and 60 in the Two variant.
        /// </summary>
        private double getBeejaKshethraThree(double[] plnt, string sex)
        {
            double spt = 0;
            if (sex.ToLower() == "m")
            {
                spt = (plnt[1] + plnt[5] + plnt[6]) * 4 % 360;
            }
            else
            {
                spt = (plnt[2] + plnt[3] + plnt[5]) * 4 % 360;
            }
            return spt;
        }

        private double getBeejaKshethraTwo(double[] plnt, string sex)
        {
            double spt = 0;
            if (sex.ToLower() == "m")
            {
                spt = (plnt[1] + plnt[5] + plnt[6]) % 360;
            }
            else
            {
                spt = (plnt[2] + plnt[3] + plnt[5]) % 360;
            }
            return spt;
        }

        /// <summary>
        /// Builds a one-table DataSet named TDasha with nine rows of text columns (name, start and
        /// end), starting from the period that trisputaDegree falls in. The first row's start is
        /// clamped to dob.
        /// </summary>
        private DataSet getTriSputaNakDasha(double trisputaDegree, DateTime dob)
        {
            DataSet ds = new DataSet();
            DataTable dashaTable = ds.Tables.Add("TDasha");
            dashaTable.Columns.Add("Dasha", typeof(string));
            dashaTable.Columns.Add("StartDt", typeof(string));
            dashaTable.Columns.Add("EndDt", typeof(string));

            string[] grahaNames = panchangaDB.grahaNameList();
            // Both tables hold a nine-entry cycle written twice, so an index up to 16 can be read
            // without wrapping.
            int[] grahaYears = new int[] { 21, 60, 18, 30, 21, 54, 48, 57, 51, 21, 60, 18, 30, 21, 54, 48, 57, 51 };
            int[] nakGrahaNo = new int[] { 9, 6, 1, 2, 3, 8, 5, 7, 4, 9, 6, 1, 2, 3, 8, 5, 7, 4 };

            double yogadi = trisputaDegree;
            // fract of trisputaDegree / 120, scaled by 9, gives yogadi in [0, 9). Its whole part
            // picks the starting entry, and its fraction is the share of that period taken as
            // already passed. Example: 130 gives 0.0833 * 9 = 0.75, so entry 0 with 21 units,
            // 15.75 passed and 5.25 left.
            yogadi = 9 * HoroUtil.fract(yogadi / 120);
            double buktadisa = HoroUtil.fract(yogadi);
            int yogadiInt = (int)yogadi;
            string grahaName = grahaNames[nakGrahaNo[yogadiInt]];
            double dasaPraih = buktadisa * grahaYears[yogadiInt];
            double dasaPraih1 = grahaYears[yogadiInt] - dasaPraih;

            // The first end lies the remaining amount after dob; each later end adds the next
            // entry's length to the previous end.
            DateTime dashaEndDt = dob.AddDays(dasaPraih1);
            DateTime dashaStartDt;

            bool firstPeriod = true;
            // The post-increment raises yogadiInt after i takes its old value, so the bound is the
            // old value plus 9, and exactly nine rows are written for i from k to k + 8.
            for (int i = yogadiInt++; i < yogadiInt + 8; i++)
            {
                if (firstPeriod)
                {
                    firstPeriod = false;
                }
                else
                {
                    dashaEndDt = dashaEndDt.AddDays(grahaYears[i]);
                }
                // Each start is its end minus that entry's length, so consecutive rows meet
                // exactly; only the first start can fall before dob, and it is shown as dob.
                dashaStartDt = dashaEndDt.AddDays(-(grahaYears[i]));
                DataRow r = ds.Tables["TDasha"].NewRow();
                if (dashaStartDt < dob)
                {
                    r["StartDt"] = horoUtil.getDateString(dob, "D");
                }
                else
                {
                    r["StartDt"] = horoUtil.getDateString(dashaStartDt, "D");
                }
                r["EndDt"] = horoUtil.getDateString(dashaEndDt, "D");
                r["Dasha"] = grahaNames[nakGrahaNo[i]];
                ds.Tables["TDasha"].Rows.Add(r);
            }

            return ds;
        }


        private string getDinashtaBhagaPhala(double udayadiGhati)
        {
            // Truncates ghati * 7, adds 1 and wraps mod 8, with 0 mapped to 8, giving 1..8.
            // Example: ghati 2 gives 15 % 8 = 7.
            int ashtaBhagaNo = ((int)(udayadiGhati * 7) + 1) % 8;
            if (ashtaBhagaNo == 0)
            {
                ashtaBhagaNo = 8;
            }
            return prashnaName.getDinashtaBhagaNames(ashtaBhagaNo);
        }

        /// <summary>
        /// The lagnaRashi argument receives dwadashaBhava[1] from the caller. The four-longitude
        /// sum picks a sign and a third of that sign; the thirds add 1, 5 or 9 to the 0-based sign
        /// index. Example: a sum of 250 gives index 8 and remainder 10, so 8 + 5 = 13, which folds
        /// to sign 1.
        /// </summary>
        private string getPAntarAcharyaSputa(double[] plnt, int lagnaRashi)
        {
            double pakshantaraSum = (plnt[1] + plnt[2] + plnt[10] + plnt[11]) % 360;

            int addValue = 0;
            int rashiIndex = (int)(pakshantaraSum / 30);
            int pakshantaraRashi = rashiIndex + 1;
            double remainder = pakshantaraSum % 30;
            if (remainder >= 0 && remainder < 10)
            {
                addValue = 1;
            }
            else if (remainder >= 10 && remainder < 20)
            {
                addValue = 5;
            }
            else
            {
                addValue = 9;
            }
            pakshantaraRashi = rashiIndex + addValue;
            // pakshantaraRashi folded into a sign 1..12, so 12 is Meena and not the unused entry 0.
            int realValue = (pakshantaraRashi - 1) % 12 + 1;
            double seventhSputa = plnt[adhipathis[realValue]];
            // Adds the longitude picked through that sign to the one picked through lagnaRashi,
            // mod 360.
            return horoUtil.sputaCorrectin((plnt[adhipathis[lagnaRashi]] + seventhSputa) % 360);
        }

        private string getDeepaSputa(double[] plnt, int[] dwadashaBhava)
        {
            // The first house's picked longitude, within its sign, is split into nine steps of
            // 3.333 degrees, giving a multiplier from 1 to 9. Example: 47 gives 17 / 3.333 = 5.1,
            // so 6.
            int sputSecPart = (int)((plnt[adhipathis[dwadashaBhava[1]]] % 30) / (10.0 / 3.0)) + 1;
            // The sum of plnt[1] and the seventh house's picked longitude, times that multiplier,
            // mod 360.
            double sputSecResult = ((plnt[1] + plnt[adhipathis[dwadashaBhava[7]]])) * sputSecPart % 360;
            return horoUtil.sputaCorrectin(sputSecResult);

        }
        private string getMukhaMandapaSputa(double trisputaDegree,
            double chaturthadhipathi,
            double udayadiGhati,
            double[] plnt)
        {
            int grahaIndex = 0;
            double remainder = trisputaDegree % 30;
            // Odd signs map the first 15 degrees of trisputa to index 1 and the rest to 2; even
            // signs reverse this. Example: 40 is in sign 2, even, with remainder 10, so index 2.
            if (((int)(trisputaDegree / 30) + 1) % 2 == 1)
            {
                if (remainder >= 0 && remainder < 15)
                {
                    grahaIndex = 1;
                }
                else if (remainder >= 15 && remainder < 30)
                {
                    grahaIndex = 2;
                }
            }
            else
            {
                if (remainder >= 0 && remainder < 15)
                {
                    grahaIndex = 2;
                }
                else if (remainder >= 15 && remainder < 30)
                {
                    grahaIndex = 1;
                }
            }

            // The chosen longitude plus the fourth-house value, scaled by udayadiGhati, mod 360.
            return horoUtil.sputaCorrectin((plnt[grahaIndex] + chaturthadhipathi) * udayadiGhati % 360);
        }

        private string getDhwajaSputa(double chaturtadhipathiSputa,
            double lagnadhipathiSputa, double udayadiGhati)
        {
            // * and % bind left to right, so the three-part sum is multiplied by the ghati, then
            // reduced, then subtracted from 360, giving (0, 360]. Example: 100, 50 and 2 give 900
            // % 360 = 180; 180 + 50 + 100 = 330; 330 * 2 = 660, and 660 % 360 = 300; 360 - 300 =
            // 60.
            double sputaChat = 360 - ((chaturtadhipathiSputa * 9 % 360) + lagnadhipathiSputa + chaturtadhipathiSputa) * udayadiGhati % 360;
            return horoUtil.sputaCorrectin(sputaChat);
        }

        private string getDevalakaSputa(double bhavaMadhyaNine,
            double dashamadhipathiSputa,
            double lagnadhipathiSputa)
        {
            // A plain three-part sum mod 360; getAcharyaSputa below differs only in the bhava
            // midpoint and house entries the caller passes.
            return horoUtil.sputaCorrectin((bhavaMadhyaNine + dashamadhipathiSputa + lagnadhipathiSputa) % 360);
        }

        private string getAcharyaSputa(double bhavaMadhyaEleven,
            double dwadashadhipathiSputa,
            double lagnadhipathiSputa)
        {
            return horoUtil.sputaCorrectin((bhavaMadhyaEleven + dwadashadhipathiSputa + lagnadhipathiSputa) % 360);
        }

        private string getAnganaSputa(double trisputaDegree,
            double udayadiGhati)
        {
            // Scales trisputaDegree by 9 and by the ghati, then reduces mod 360, so it grows with
            // the time elapsed.
            return horoUtil.sputaCorrectin((trisputaDegree * 9 * udayadiGhati) % 360);
        }

        private string getPAntarPrasadaSputa(double trisputaDegree,
            double udayadiGhati, int[] dwadashaBhava, double[] plnt)
        {
            // The same thirds rule as getPAntarAcharyaSputa, applied to trisputaDegree: the
            // 0-based sign index plus 1, 5 or 9.
            int trisputaRashiIndex = (int)(trisputaDegree / 30);
            double remainder = trisputaDegree % 30;
            int addVal = 0;
            if (remainder >= 0 && remainder < 10)
            {
                addVal = trisputaRashiIndex + 1;
            }
            else if (remainder >= 10 && remainder < 20)
            {
                addVal = trisputaRashiIndex + 5;
            }
            else
            {
                addVal = trisputaRashiIndex + 9;
            }
            // The same fold into a sign 1..12 as in the acharya point.
            int realValue = (addVal - 1) % 12 + 1;
            double firstSputa = plnt[adhipathis[realValue]];
            // The longitude picked through that sign is scaled by the ghati before the fourth
            // house's picked longitude is added.
            double result = (firstSputa * udayadiGhati + plnt[adhipathis[dwadashaBhava[4]]]) % 360;
            return horoUtil.sputaCorrectin(result);
        }
        private string getPrasadaSputa(double[] plnt,
            double udayadiGhati,
            int[] dwadashaBhava,
            double bhavaMadyaThree)
        {
            // 360 minus a reduced value lies in (0, 360].
            double standardVal = 360 - (plnt[2] * udayadiGhati + plnt[10]) % 360;
            // Subtracts the reduced four-part sum from the third bhava midpoint; a negative result
            // is lifted once by 360, which is enough when that midpoint is itself 0..360.
            double prasadaSputa = bhavaMadyaThree - ((plnt[adhipathis[dwadashaBhava[1]]] +
                plnt[adhipathis[dwadashaBhava[5]]] +
                plnt[adhipathis[dwadashaBhava[8]]] + standardVal) % 360);
            if (prasadaSputa < 0)
            {
                prasadaSputa = prasadaSputa + 360;
            }
            return horoUtil.sputaCorrectin(prasadaSputa);
        }
        private string getKaranaSputa(double[] plnt,
            int[] dwadashaBhava)
        {
            // Sums the longitudes picked through houses 1, 8, 5 and 11, mod 360.
            return horoUtil.sputaCorrectin((plnt[adhipathis[dwadashaBhava[1]]] +
                        plnt[adhipathis[dwadashaBhava[8]]] +
                        plnt[adhipathis[dwadashaBhava[5]]] +
                        plnt[adhipathis[dwadashaBhava[11]]]) % 360);
        }

        private string getChalanaSputa(double chaitanyaSputa, double dwadashadhipathiSputa)
        {
            return horoUtil.sputaCorrectin((chaitanyaSputa + dwadashadhipathiSputa) % 360);
        }

        private double getChaitanyaSputa(double shaniSputa, double chandraSputa,
            double aroodaSputa)
        {
            // Reduces the three-part sum before multiplying by 9, then reduces again, so the
            // result stays in [0, 360).
            double chaitanyaSputa = ((shaniSputa + chandraSputa + aroodaSputa) % 360) * 9 % 360;
            return chaitanyaSputa;
        }

        private string getSannidhyaSputa(double[] plnt,
            double aroodaSputa,
            int[] dwadashaBhava,
            double bhavaMadhyaFour)
        {
            // 360 minus the reduced four-part sum, plus the fourth bhava midpoint and plnt[5], all
            // reduced once more mod 360.
            double sannidhya = (360 - ((plnt[adhipathis[dwadashaBhava[1]]] + plnt[adhipathis[dwadashaBhava[8]]] +
                plnt[adhipathis[dwadashaBhava[5]]] + aroodaSputa) % 360) +
                bhavaMadhyaFour + plnt[5]) % 360;
            return horoUtil.sputaCorrectin(sannidhya);
        }

        private string getLagnaRaviYoga(double raviSputa, double lagnaSputa)
        {
            double lagnaRaviYoga = (raviSputa + lagnaSputa) % 360;
            return horoUtil.sputaCorrectin(lagnaRaviYoga);
        }

        private double getChathraSputa(int chathra, double veethiSputa)
        {
            // Keeps veethi's offset within its sign but moves it to sign chathra. Example: chathra
            // 4 and veethi 75 give 90 + 15 = 105.
            double spt = (chathra - 1) * 30 + veethiSputa % 30;
            return spt;
        }

        private double getVeethiSputa(double raviSputa)
        {
            double sputa = 0.0;
            // Maps the input onto 0..180. Above 270 gives 90 down to 45 (300 → 75); below 90 gives
            // 45 down to 0 (30 → 30); 90..270 gives 90..180 (180 → 135). Exactly 270 falls in the
            // last branch and gives 180.
            if (raviSputa > 270 || raviSputa < 90)
            {
                if (raviSputa > 270)
                {
                    sputa = 90 - ((raviSputa - 270) / 2);
                }
                else
                {
                    sputa = 90 - ((raviSputa + 90) / 2);
                }
            }
            else
            {
                sputa = (raviSputa + 90) / 2;
            }
            return sputa;
        }

        private double getAroodaSputa(double lagnaSputa, int swarna)
        {
            // Keeps the lagna longitude's offset within its sign but moves it to sign swarna.
            // Example: swarna 3 and 95 give 60 + 5 = 65.
            double sputa = (swarna - 1) * 30 + lagnaSputa % 30;
            return sputa;
        }

        /// <summary>
        /// Finds a clock time on the day of dob from a per-index offset table, turns it into a
        /// Julian-century time and a local sidereal hour, and passes these to BhavaCalc.bhavspl for
        /// a degree. The type letter only picks which of three rotated seven-entry offset tables is
        /// used.
        /// </summary>
        private double getYamakantakaSputa(Udayadi udayadi, JulianModel julianModel, double ayanaValue, string type)
        {
            BhavaCalc bc = new BhavaCalc();
            double jd;
            double[] tdh = new double[7];
            double trvSunmean, vdiv, varaIndex, dayLength, nightLength, dobtim;
            double timetoday = julianModel.dob.Hour + julianModel.dob.Minute / 60.0;

            if (julianModel.pn == "-")
                dobtim = timetoday + (5.5 + julianModel.zonTimeTot);
            else
                dobtim = timetoday + (5.5 - julianModel.zonTimeTot);
            vdiv = (dobtim - 17.5) / 24.0;

            // An index 0..6 into tdh, shifted below when the time is before udayaHours or after
            // asthaHours + 12.
            varaIndex = (julianModel.julianDay + 4) % 7;

            if (type.ToLower() == "y")
            {
                tdh[0] = 7.2;
                tdh[1] = 5.6;
                tdh[2] = 4;
                tdh[3] = 2.4;
                tdh[4] = 0.8;
                tdh[5] = 10.4;
                tdh[6] = 8.8;
            }
            else if (type.ToLower() == "k")
            {
                tdh[0] = 0.8;
                tdh[1] = 10.4;
                tdh[2] = 8.8;
                tdh[3] = 7.2;
                tdh[4] = 5.6;
                tdh[5] = 4;
                tdh[6] = 2.4;
            }
            else if (type.ToLower() == "a")
            {
                tdh[0] = 5.6;
                tdh[1] = 4;
                tdh[2] = 2.4;
                tdh[3] = 0.8;
                tdh[4] = 10.4;
                tdh[5] = 8.8;
                tdh[6] = 7.2;
            }
            dayLength = udayadi.dinardha * 2;
            nightLength = 24 - (udayadi.dinardha * 2);
            timetoday = julianModel.dob.Hour + julianModel.dob.Minute / 60.0;

            if ((timetoday < udayadi.udayaHours) == true)
            {
                varaIndex = varaIndex + 3;
            }
            if (varaIndex > 6)
                varaIndex = varaIndex - 7;
            if (timetoday > udayadi.asthaHours + 12)
            {
                varaIndex = varaIndex + 4;
                if (varaIndex > 6)
                    varaIndex = varaIndex - 7;
                // The night is measured back from the next sunrise, so its time falls on the next
                // day. julianModel is a copy, so the caller's day number stays as it was.
                julianModel.julianDay = julianModel.julianDay + 1;
            }

            // Both day branches reduce to sunrise plus tdh * dayLength / 12. Example: an 11-hour
            // day and an offset of 7.2 give sunrise + 6.6. A time exactly at udayaHours fails the
            // strict test and uses the night formula.
            if ((timetoday > udayadi.udayaHours) == true && timetoday < udayadi.asthaHours + 12)
            {
                if (dayLength < 12)
                    trvSunmean = udayadi.udayaHours + (tdh[(int)varaIndex] - ((12 - dayLength) * tdh[(int)varaIndex]) / 12);
                else
                    trvSunmean = udayadi.udayaHours + (tdh[(int)varaIndex] + ((dayLength - 12) * tdh[(int)varaIndex]) / 12);
            }
            else
            {
                // At night the offset is measured backward from sunrise over nightLength, scaled
                // against 12 hours in the same way.
                if (nightLength < 12)
                    trvSunmean = udayadi.udayaHours - (nightLength - (tdh[(int)varaIndex] - ((12 - nightLength) * tdh[(int)varaIndex]) / 12));
                else
                    trvSunmean = udayadi.udayaHours - (nightLength - (tdh[(int)varaIndex] + ((nightLength - 12) * tdh[(int)varaIndex]) / 12));
            }
            // pn chooses whether zonTimeTot is added to or subtracted from the fixed 5.5 offset,
            // mirroring the adjustment of dobtim above.
            if (julianModel.pn == "-")
                trvSunmean = trvSunmean + (5.5 + julianModel.zonTimeTot);
            else
                trvSunmean = trvSunmean + (5.5 - julianModel.zonTimeTot);

            vdiv = (trvSunmean - 17.5) / 24.0;

            // 36525 is the number of days in a Julian century, so jd is in centuries from the day
            // number 694025.
            jd = (julianModel.julianDay - 694025 + vdiv) / 36525;
            double tmpmn = 24 * HoroUtil.fract(0.2769 + 100.00214 * jd);
            double tot = (vdiv * 24) + 12;
            double ltlg = julianModel.longitude / 15;
            // fract keeps the sum within one 24-hour turn; the check below lifts a negative
            // result.
            double dip = (24 * HoroUtil.fract((tmpmn + tot + ltlg) / 24));
            if (dip < 0)
                dip = dip + 24;
            // Obliquity as a linear function of jd, passed with dip, latitude and ayanaValue to
            // bhavspl.
            double obl = 23.452294 - 0.0130125 * jd;

            tmpmn = bc.bhavspl(dip, julianModel.latitude, ayanaValue, obl);
            return tmpmn;
        }

        private bool getShubhaMuhurtha(double udayadiGhati, Udayadi udayadi)
        {
            double muhurthaNo = 0.0, nightGhati;
            // dinardha * 5 is the day on the ghati scale; a third of dinardha is one fifteenth of
            // it. Day muhurtas 3, 5, 7, 8, 9, 13 and 15 return true. Example: dinardha 6 gives
            // 2-ghati muhurtas, and ghati 13 is muhurta 7, so true.
            if (udayadiGhati < udayadi.dinardha * 5)
            {
                muhurthaNo = (int)((udayadiGhati) / (udayadi.dinardha / 3)) + 1;
                if (muhurthaNo == 3 || muhurthaNo == 5 || muhurthaNo == 7 ||
                    muhurthaNo == 8 || muhurthaNo == 9 || muhurthaNo == 13 || muhurthaNo == 15)
                {
                    return true;
                }
            }
            else
            {
                nightGhati = udayadiGhati - (udayadi.dinardha * 5);
                // The night span (12 - dinardha) * 5 ghati, divided into fifteen, gives (12 -
                // dinardha) / 3. Every night muhurta except 1, 2, 6 and 7 returns true, including
                // any number above 15.
                double nightMuhurtha = (12 - udayadi.dinardha) / 3;
                muhurthaNo = (int)((nightGhati) / nightMuhurtha) + 1;
                if (muhurthaNo != 1 && muhurthaNo != 2 && muhurthaNo != 6 && muhurthaNo != 7)
                {
                    return true;
                }
            }
            return false;
        }

        private bool getShubhaDrushti(GrahaCollections grahaCollections)
        {
            // True when any of the four searches finds its digit in
            // grahaCollections[10].shubhaVision.
            string labSubha = grahaCollections[10].shubhaVision;
            bool subhaYuthi = PhalUtil.searchInString(labSubha, "2");
            bool subhaBhava4 = PhalUtil.searchInString(labSubha, "4");
            bool subhaBhava5 = PhalUtil.searchInString(labSubha, "5");
            bool subhaBhava6 = PhalUtil.searchInString(labSubha, "6");
            if (subhaYuthi || subhaBhava4 || subhaBhava5 || subhaBhava6)
            {
                return true;
            }
            return false;
        }

        private bool getPapaUdaya(GrahaCollections grahaCollections)
        {
            if (grahaCollections[10].Yuthi == GrahaCollections.EnumYuthi.Papa)
            {
                return true;
            }
            return false;
        }

        private bool getLagnaPapaDruShti(int[,] varga)
        {
            // Sign numbers are 1..12, so a difference of 6 either way means varga[1, 10] is
            // opposite the sign in column 1, 3, 7 or 8. The first match returns.
            int diffValue = varga[1, 1] - varga[1, 10];
            if (diffValue == 6 || diffValue == -6)
            {
                return true;
            }
            diffValue = varga[1, 3] - varga[1, 10];
            if (diffValue == 6 || diffValue == -6)
            {
                return true;
            }
            diffValue = varga[1, 7] - varga[1, 10];
            if (diffValue == 6 || diffValue == -6)
            {
                return true;
            }
            diffValue = varga[1, 8] - varga[1, 10];
            if (diffValue == 6 || diffValue == -6)
            {
                return true;
            }
            return false;
        }

        private bool getAshtami(int tithiNo)
        {
            if (tithiNo == 8)
            {
                return true;
            }
            return false;

        }

        private bool getJanmashtama(int janmaRashi, int chandraPos)
        {
            // Chandra's sign is eighth counted from janmaRashi: a difference of 7, or -5 across
            // the wrap. Examples: 3 and 10 give 7; 9 and 4 give -5.
            if ((chandraPos - janmaRashi == 7) || (chandraPos - janmaRashi == -5))
            {
                return true;
            }
            return false;
        }

        private bool getAmruthaGhati(GrahaCollections grahaCollections)
        {
            // This flag and the next two come from the same grahaCollections[2] entry.
            if (grahaCollections[2].isAmrutha == true)
            {
                return true;
            }
            return false;
        }

        private bool getVishaGhati(GrahaCollections grahaCollections)
        {
            if (grahaCollections[2].isVisha == true)
            {
                return true;
            }
            return false;
        }

        private bool getUshnaShikha(GrahaCollections grahaCollections)
        {
            if (grahaCollections[2].isUshnaShikha == true)
            {
                return true;
            }
            return false;
        }

        private bool getSthiraKarana(int karanaNo)
        {
            // karanaNo 8 to 11 inclusive count as sthira.
            if (karanaNo == 8 || karanaNo == 9 || karanaNo == 10 || karanaNo == 11)
            {
                return true;
            }
            return false;
        }

        private bool getRikthaTithi(int tithiNo)
        {
            if (tithiNo == 4 || tithiNo == 9 || tithiNo == 14)
            {
                return true;
            }
            return false;
        }

        private bool getVishtiKarana(int karanaNo)
        {
            if (karanaNo == 7)
            {
                return true;
            }
            return false;
        }

        private bool getShubhaSiddaYoga(int nakNo, int intOfSavana)
        {
            // A lookup by intOfSavana 0..6 into a fixed set of nakNo values; an index outside 0..6
            // matches nothing and returns false.
            if (intOfSavana == 0)
            {
                if (nakNo == 12 || nakNo == 20 || nakNo == 22 || nakNo == 27)
                {
                    return true;
                }
            }
            if (intOfSavana == 1)
            {
                if (nakNo == 7 || nakNo == 15 || nakNo == 23 || nakNo == 24)
                {
                    return true;
                }
            }
            if (intOfSavana == 2)
            {
                if (nakNo == 2 || nakNo == 17 || nakNo == 27)
                {
                    return true;
                }
            }
            if (intOfSavana == 3)
            {
                if (nakNo == 4 || nakNo == 5 || nakNo == 12 || nakNo == 17 || nakNo == 21)
                {
                    return true;
                }
            }
            if (intOfSavana == 4)
            {
                if (nakNo == 1 || nakNo == 7 || nakNo == 8 || nakNo == 15 || nakNo == 17)
                {
                    return true;
                }
            }
            if (intOfSavana == 5)
            {
                if (nakNo == 1 || nakNo == 12 || nakNo == 19 || nakNo == 21 || nakNo == 26 || nakNo == 27)
                {
                    return true;
                }
            }
            if (intOfSavana == 6)
            {
                if (nakNo == 3 || nakNo == 4 || nakNo == 15 || nakNo == 16 || nakNo == 17 || nakNo == 24)
                {
                    return true;
                }
            }
            return false;
        }

        private bool getdagdaYoga(int tithiNo, int intOfSavana)
        {
            // One tithiNo per intOfSavana value; getDinaMrutyu below uses the same shape with
            // nakNo.
            if ((intOfSavana == 0 && tithiNo == 12) ||
                    (intOfSavana == 1 && tithiNo == 11) ||
                    (intOfSavana == 2 && tithiNo == 5) ||
                    (intOfSavana == 3 && tithiNo == 2) ||
                    (intOfSavana == 4 && tithiNo == 6) ||
                    (intOfSavana == 5 && tithiNo == 8) ||
                    (intOfSavana == 6 && tithiNo == 9))
            {
                return true;
            }
            return false;
        }

        private bool getDinaMrutyu(int nakNo, int intOfSavana)
        {
            if ((intOfSavana == 0 && nakNo == 2) ||
                    (intOfSavana == 1 && nakNo == 14) ||
                    (intOfSavana == 2 && nakNo == 21) ||
                    (intOfSavana == 3 && nakNo == 23) ||
                    (intOfSavana == 4 && nakNo == 18) ||
                    (intOfSavana == 5 && nakNo == 20) ||
                    (intOfSavana == 6 && nakNo == 27))
            {
                return true;
            }
            return false;
        }

        private bool getAmshaSandhi(double lagnaSputa)
        {
            // True within about 0.1 degree of a 3.333-degree boundary on either side.
            double lagAmsha = lagnaSputa % 3.333;
            if ((lagAmsha > 3.2333) || (lagAmsha < 0.1))
            {
                return true;
            }
            return false;
        }

        private bool getRashiSandhi(double lagnaSputa)
        {
            // True within half a degree of a 30-degree sign boundary.
            double lagRash = lagnaSputa % 30;
            if ((lagRash > 29.5) || lagRash < .5)
            {
                return true;
            }
            return false;
        }

        private string getTaranukoola(int pruchhaka, int nakNo)
        {
            string taranuKoola = string.Empty;
            // Counts from pruchhaka to nakNo, wraps once by 27, then folds mod 9 to 0..8. Example:
            // 20 and 5 give -15 + 27 = 12, and 12 % 9 = 3. Results 2, 4 and 6 also get a verse
            // from sloka, which must already be loaded.
            int taraNo = nakNo - pruchhaka; if (taraNo < 0)
            {
                taraNo = taraNo + 27;
            }
            taraNo = taraNo % 9;

            taranuKoola = panchangaDB.getTaraName(taraNo);
            if (taraNo == 2 || taraNo == 4 || taraNo == 6)
            {
                taranuKoola += sloka["Dhichalanam"];
            }
            return taranuKoola;
        }

        private bool getSankranthi(double raviSputa)
        {
            // True within 0.2667 degree of a sign boundary.
            if (((raviSputa % 30) > 29.73333) || ((raviSputa % 30) < 0.266666))
            {
                return true;
            }
            return false;
        }

        private bool getRaviDrushti(int[,] varga)
        {
            // The same opposition test as the first check of getLagnaPapaDruShti, taken from
            // varga[1, 10]'s side.
            if ((varga[1, 10] - varga[1, 1] == 6) ||
                                (varga[1, 10] - varga[1, 1] == -6))
            {
                return true;
            }
            return false;
        }

        private bool getPradosha(double astha, DateTime dob, int tithiNo)
        {
            // Clock time including seconds; true only on tithi 13 within the 1.5 hours after
            // asthaHours + 12, with both ends excluded.
            double timeToday = dob.Second / 3600.0 + dob.Minute / 60.0 + dob.Hour;
            if (tithiNo == 13 && timeToday > (astha + 12) && timeToday < (astha + 13.5))
            {
                return true;
            }
            return false;
        }

        private bool getEkargala(double[] plnt)
        {
            int[] nakEkargala = new int[] { 0, 1, 6, 9, 10, 13, 15, 17, 19 };
            // The distance of plnt[1] from 360 is split into whole 13.333-degree steps, with the
            // leftover in remDiff.
            int ekargalaPos = (int)((360.0 - plnt[1]) / 13.333333333333334);
            double remDiff = (360.0 - plnt[1]) % 13.333333333333334;

            for (int i = 0; i < nakEkargala.Length; i++)
            {
                // Each offset moves the window start by whole steps; the window is (start, start +
                // remDiff). Example: plnt[1] = 100 gives 19 steps and 6.667 left over, so offset 0
                // tests 253.33..260 and offset 19 wraps 506.67 to 146.67.
                double ekargala = (ekargalaPos + nakEkargala[i]) * 13.333333333333334;
                if (ekargala > 360)
                {
                    ekargala = ekargala % 360;
                }
                if ((plnt[2] > ekargala) && (plnt[2] < (ekargala + remDiff)))
                {
                    return true;
                }

            }

            return false;
        }

        private bool getahiShiras(double sputaSum)
        {
            // Tests the sum mod 360 against the open range 220 to 226.667.
            if (((sputaSum) % 360) > 220 && ((sputaSum) % 360) < 226.666666)
            {
                return true;
            }
            return false;
        }

        private bool getgulikodaya(double[] plnt, int[,] varga)
        {
            // True when both columns share a sign and plnt[11] is at least as far into that sign
            // as plnt[10].
            if (varga[1, 11] == varga[1, 10] && (plnt[11] % 30 >= plnt[10] % 30))
            {
                return true;
            }
            return false;
        }

        private bool getnakshtraSandhi(double chandraSputa)
        {
            // True within about 0.222 degree of a 13.333-degree boundary.
            double nakOffset = chandraSputa % 13.33333;
            if ((nakOffset > 13.11111) || (nakOffset < 0.222))
            {
                return true;
            }
            return false;
        }

        private bool getThithiSandhi(double[] plnt)
        {
            // The moon-minus-sun arc is lifted into 0..360 and then taken mod 12; true within 0.2
            // degree of a multiple of 12.
            double tithiArc = plnt[2] - plnt[1];
            if (tithiArc < 0)
                tithiArc = tithiArc + 360;
            tithiArc = tithiArc % 12;
            if ((tithiArc > 11.8) || (tithiArc < 0.2))
            {
                return true;
            }
            return false;
        }

        private bool getNakshathraGandantha(double chandraSputa)
        {
            // True within 3.333 degrees of 0, 120 or 240, with the window ends excluded.
            if ((chandraSputa > 356.66666) || (chandraSputa < 3.33333) ||
                (chandraSputa > 116.66666 && chandraSputa < 123.33333) ||
                (chandraSputa > 236.66666 && chandraSputa < 243.33333))
            {

                return true;
            }
            return false;
        }

        private bool getBalannaVarjya(int nakNo)
        {
            // The list is split and parsed again on every call; nakNo is matched by exact value.
            string nak = "2-3-6-9-10-11-16-18-19-20-25";
            string[] nakArr = nak.Split('-');
            for (int i = 0; i < nakArr.Length; i++)
            {
                if (nakNo == int.Parse(nakArr[i]))
                {
                    return true;
                }
            }
            return false;
        }


        private double getBeejaKshethraOne(double[] plnt, string sex)
        {
            double spt = 0;
            if (sex == "F")
            {
                // Each longitude's offset within its 13.333-degree span is scaled by 0.9 and the
                // three are summed; the sum times 30, mod 360, is the result. Example: offsets of
                // 5, 5 and 5 give 13.5, and 13.5 * 30 = 405, which becomes 45.
                spt = plnt[2] % 13.333333333333334 * 4.5 / 5 + plnt[3] % 13.333333333333334 * 4.5 / 5 + plnt[5] % 13.333333333333334 * 4.5 / 5;
            }
            else
            {
                spt = plnt[1] % 13.333333333333334 * 4.5 / 5 + plnt[5] % 13.333333333333334 * 4.5 / 5 + plnt[6] % 13.333333333333334 * 4.5 / 5;
            }
            spt = spt * 30 % 360;
            return spt;
        }

        #region"Sub Methods"
        /// <summary>
        /// Any failure, whether a key with no row or a missing column, is rethrown as a plain
        /// Exception naming the resource; the original exception is not kept.
        /// </summary>
        private string getValueFromDS(string pKey, string xmlName, string columnName)
        {
            DataRow dr;
            DataSet dset = DALHelper.LoadSysXMLFromResource(xmlName);
            try
            {
                // Rows.Find uses the table's primary key; when no row matches it returns null, and
                // the index on the next line then throws into the catch.
                dr = dset.Tables[0].Rows.Find(pKey);
                return dr[columnName].ToString();
            }
            catch (Exception)
            {
                throw new Exception(xmlName + " Data Not Found!");
            }
        }

        internal int getChatraRashiNo(int raviPos, int swarna, int lagnaPos)
        {
            int expectedPos = 0;
            // Signs 2-5 give 1, signs 8-11 give 3, and everything else (1, 6, 7, 12 or out of
            // range) gives 2.
            switch (raviPos)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                    expectedPos = 1;
                    break;

                case 6:
                case 7:
                default:
                    expectedPos = 2;
                    break;

                case 8:
                case 9:
                case 10:
                case 11:
                    expectedPos = 3;
                    break;
            }
            // Adds the lagna-minus-swarna distance and folds the result onto 1..12. Example: a
            // ravi sign of 9 gives 3; with lagna 4 and swarna 10, 3 - 6 = -3, and -3 % 12 = -3,
            // which becomes 9.
            int chatra = ((expectedPos + (lagnaPos - swarna)) % 12);
            if (chatra <= 0)
            {
                chatra = chatra + 12;
            }
            return chatra;

        }
        internal string getChatraRashiString(int chatraRashi)
        {
            // Like the name helpers below, this turns a 1..12 sign number into the 0-based index
            // rashiNameFetching takes.
            return panchangaDB.rashiNameFetching(chatraRashi - 1);
        }
        internal string getprashnaRashi(int swarna)
        {
            return panchangaDB.rashiNameFetching(swarna - 1);
        }
        internal string getprashnaNak(int pruchchaka)
        {
            return panchangaDB.nakshathraNames(pruchchaka);
        }
        internal string getUdayaLagna(int lagna)
        {
            return panchangaDB.rashiNameFetching(lagna - 1);
        }
        internal string getjanmaRashi(int janmaRashi)
        {
            return panchangaDB.rashiNameFetching(janmaRashi - 1);
        }
        internal string getLagnamsha(int lagnamsha)
        {
            return panchangaDB.rashiNameFetching(lagnamsha - 1);
        }

        /// <summary>
        /// Adjusts by 360 at most once, so an input in (-360, 720) comes back in [0, 360]; exactly
        /// 360 is left as 360.
        /// </summary>
        private double sputaRectification(double degree)
        {
            if (degree > 360)
            {
                degree = degree - 360;
            }
            else if (degree < 0)
            {
                degree = degree + 360;
            }
            return degree;
        }

        internal string getSprushtanga(int sprushta)
        {
            return panchangaDB.rashiNameFetching(sprushta - 1);
        }
        internal string getChandrarist(int chnrisRashi)
        {
            return panchangaDB.rashiNameFetching(chnrisRashi - 1);
        }
        internal string getTambulaRashi(int[,] varga, int tambula, out int thambulaGraha)
        {
            // The same 1..7 fold as the tambula block in prashnaMarga; the number is returned
            // through the out parameter and also picks the varga column whose sign is named.
            thambulaGraha = (tambula * 10 + 1) % 7;
            if (thambulaGraha == 0)
            {
                thambulaGraha = 7;
            }
            return panchangaDB.rashiNameFetching(varga[1, thambulaGraha] - 1);
        }
        private void getbimbaSputa(double[] plnt,
                                   int[] dwadashaBhava,
                                   double udayadiGhati,
                                   out double bimbaSputa, out double pakshantaraBimbaSputa)
        {
            // 360 minus a reduced value gives (0, 360]. The second value adds the first house's
            // and eighth house's picked longitudes to it, mod 360.
            bimbaSputa = (360 - ((plnt[5] * udayadiGhati) +
                plnt[10] +
                plnt[adhipathis[dwadashaBhava[5]]]) % 360);
            pakshantaraBimbaSputa = (bimbaSputa + plnt[adhipathis[dwadashaBhava[1]]] +
                plnt[adhipathis[dwadashaBhava[8]]]) % 360;
        }
        #endregion
    }
}
