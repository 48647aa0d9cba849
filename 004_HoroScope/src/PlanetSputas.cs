/*
 * At construction, computes the ayana value and the sun and moon longitudes for one moment given
 * by JulianModel. It also feeds a second PlanetCalc, built on a time value derived from julianDay,
 * to UdayaAstha, which produces the stored udayadi.
 */
using System;
using System.Reflection;
using HoroScope.Model;

namespace HoroScope
{
    internal class PlanetSputas
    {
        internal JulianModel julianmodel ;
        internal Udayadi udayadi;
        internal double[] plnt;

        public PlanetSputas(double zHour, double zMinute, string pn, string ns, double longdeg, double longmt, double latdeg, double latmt,
        string ew, DateTime dob)
        {
            plnt = new double[3];

            // Throws unless the calling assembly's lowercased module name starts with one of three
            // nine-character prefixes. A module name shorter than nine characters makes Substring
            // throw.
            string modulePath = Assembly.GetCallingAssembly().ManifestModule.Name.ToLower().Substring(0, 9);
            if (modulePath != "horoscope" && modulePath != "melameliu" && modulePath != "muhurtha.")
                throw new Exception();

            julianmodel = new JulianModel(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, dob);

            PlanetCalc pc = new PlanetCalc(julianmodel.julianDayTime);

            plnt[0] = pc.ayanaValue;
            plnt[1] = pc.getRavi();
            plnt[2] = pc.getChandra();

            PlanetCalc pc1 =
                new PlanetCalc((julianmodel.julianDay - 694025 + -0.2291666666667) / 36525.0);
            UdayaAstha udayaAstha = new UdayaAstha();
            udayadi = udayaAstha.getUdayaAstha(julianmodel, pc1.ayanaValue, pc1.getRavi());
        }
    }
}
