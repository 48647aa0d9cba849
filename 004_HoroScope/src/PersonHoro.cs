/*
 * Computes a chart for one moment and place: a JulianModel from the local time and zone,
 * longitudes in plnt, udayadi, bhava, the varga and ashtaka tables, and vakra flags. plnt[0] holds
 * the ayana value, 1 to 9 come from the PlanetCalc getters getRavi through getKethu, and 10 and 11
 * hold LagnaSputa and MandiSputa from the bhava. The constructor runs every step, and later steps
 * read the results of earlier ones, so the order of statements matters.
 */
using System;
using HoroScope.Model;

namespace HoroScope
{
    class PersonHoro
    {
        #region global
        internal String sex;
        internal DateTime dob;
        internal double[] plnt = new double[12];
        internal bool isVakraBudha;
        internal bool isVakraKuja;
        internal bool isVakraGuru;
        internal bool isVakraShukra;
        internal bool isVakraShani;
        internal Bhava bhava;
        internal Udayadi udayadi;
        internal JulianModel julianmodel;
        internal int[,] varga = new int[12, 11];
        internal int[,] ashtaka = new int[8, 13];
        internal int[] samudayaAshtaka = new int[13];
        internal double jupG0;
        internal double satG0;

        internal double ayanaValue;
        #endregion
        /// <summary>
        /// sex is only stored; dob is stored as given and passed to JulianModel together with the
        /// zone and location.
        /// </summary>
        internal PersonHoro(double zHour, double zMinute, String pn, String ns, double longdeg, double longmt,
            double latdeg, double latmt, String ew, DateTime dob, String sex)
        {

            this.dob = dob;
            this.sex = sex;

         julianmodel = new JulianModel(zHour, zMinute, pn, ns, longdeg, longmt,
                latdeg, latmt, ew, dob);
            double value;
            // All stored longitudes come from julianDayTime; jupG0 and satG0 keep the subValue of
            // the getGuru and getShani results.
            PlanetCalc planetCalcRe = new PlanetCalc(julianmodel.julianDayTime );
            plnt[0] = planetCalcRe.ayanaValue;
            plnt[1] = planetCalcRe.getRavi();
            plnt[2] = planetCalcRe.getChandra();
            plnt[3] = planetCalcRe.getKuja();
            plnt[4] = planetCalcRe.getBudha();
            PlanetModel guru = planetCalcRe.getGuru();
            plnt[5] = guru.value;
            jupG0 = guru.subValue;
            plnt[6] = planetCalcRe.getShukra();
            PlanetModel shani = planetCalcRe.getShani();
            plnt[7] = shani.value;
            satG0 = shani.subValue;
            plnt[8] = planetCalcRe.getRahu();
            plnt[9] = planetCalcRe.getKethu();
            // This second PlanetCalc, built from julianDay by a different expression, supplies
            // only the ayana and sun values passed to getUdayaAstha.
            PlanetCalc planetCalc = new PlanetCalc(((julianmodel.julianDay - 694025) - 0.2291666666667) / 36525);

            UdayaAstha UdAstha = new UdayaAstha();
            udayadi = UdAstha.getUdayaAstha(julianmodel, planetCalc.ayanaValue,
                planetCalc.getRavi());

            // getBhava receives the udayadi just computed and the ayanaValue of the first
            // PlanetCalc.
            BhavaCalc bhavaCalc = new BhavaCalc();
            bhava = bhavaCalc.getBhava(udayadi, julianmodel, planetCalcRe.ayanaValue, zHour, zMinute, pn, ns, longdeg, longmt,
                latdeg, latmt, ew, dob);

            // Filled before plnt is passed to SapthaAshtakaVarga, so those calls see all twelve
            // entries.
            plnt[10] = bhava.LagnaSputa;
            plnt[11] = bhava.MandiSputa;
            this.ayanaValue = planetCalcRe.ayanaValue;
            // varga is read only after sapthaVarga, and ashtaka and samudayaAshtaka only after
            // ashtakCalc, replacing the arrays created in the field declarations.
            SapthaAshtakaVarga SapthaObj = new SapthaAshtakaVarga();
            SapthaObj.sapthaVarga(plnt, bhava);
            varga = SapthaObj.varga;
            SapthaObj.ashtakCalc(plnt, bhava);
            ashtaka = SapthaObj.ashtaka;
            samudayaAshtaka = SapthaObj.samudayaAshtaka;
            // Positions a small step after julianDayTime are compared with plnt to set the vakra
            // flags, which otherwise stay false.
            PlanetCalc planetCalcV = new PlanetCalc(((julianmodel.julianDayTime + 1.14077116130504228E-06)));
            planetCalcV.getRavi();
            // The check maps the change d to d + 180 folded into 0 to 360, so a result below 180
            // means d was from -180 up to just under 0, a backward move: 10.00 to 9.99 gives
            // 179.99 and sets the flag, and 0.005 to 359.995 also gives 179.99.
            value = planetCalcV.getKuja();
            // The step's change is taken between -180° and 180°, so a planet passing 0° keeps its
            // direction.
            if ((value - plnt[3] + 540) % 360 < 180)
            {
                isVakraKuja = true;
            }
            value = planetCalcV.getBudha();
            if ((value - plnt[4] + 540) % 360 < 180)
            {
                isVakraBudha = true;
            }
            value = planetCalcV.getGuru().value;
            if ((value - plnt[5] + 540) % 360 < 180)
            {
                isVakraGuru = true;
            }
            value = planetCalcV.getShukra();
            if ((value - plnt[6] + 540) % 360 < 180)
            {
                isVakraShukra = true;
            }
            value = planetCalcV.getShani().value;
            if ((value - plnt[7] + 540) % 360 < 180)
            {
                isVakraShani = true;
            }
        }

    }
}
