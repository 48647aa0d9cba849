/*
 * Computes the thithi sputa angle, or only the sun longitude, at sunrise on a given date. Each
 * method makes two passes. First, a PlanetCalc on a time value derived from julianDay feeds
 * UdayaAstha, and its sunrise hour, minute and second are added to the DateTime. Then a
 * JulianModel rebuilt at that moment supplies julianDayTime for the final PlanetCalc. The two
 * thithi methods are identical apart from their parameter names.
 */
using System;

namespace HoroScope
{
    internal class SamvathRuthuPreCalc
    {
        /// <summary>
        /// Returns moon minus sun at sunrise of samStDtFound, in 0..360. getRavi runs before
        /// getChandra on the final PlanetCalc.
        /// </summary>
        internal double getThithiSputaForSamvathsara(double zHour, double zMinute, string pn, string ns, double longdeg, double longmt, double latdeg, double latmt,
       string ew, DateTime samStDtFound)
        {
            /****Calculation of welathi value****/
            double dbResult = 0.0;

            Model.JulianModel julianmodel = new Model.JulianModel(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, samStDtFound);
            // Ravi and chandra value
            PlanetCalc pc =
                new PlanetCalc((julianmodel.julianDay - 694025 + -0.2291666666667) / 36525.0);
            UdayaAstha udayaAstha = new UdayaAstha();
            HoroScope.Model.Udayadi udaya = udayaAstha.getUdayaAstha(julianmodel, pc.ayanaValue, pc.getRavi());
            // Muhurtha start time considered as sunrise time
            samStDtFound = samStDtFound.AddHours((int)udaya.udayaHours);
            samStDtFound = samStDtFound.AddMinutes(udaya.udayaMinute);
            samStDtFound = samStDtFound.AddSeconds(udaya.udayaSecond);

            // Calculate Ravi and chandra value for start date
            julianmodel = new Model.JulianModel(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, samStDtFound);
            PlanetCalc muhurthaStDtpc =
                new PlanetCalc(julianmodel.julianDayTime);

            double shuklaRavi = muhurthaStDtpc.getRavi();
            double shuklaChandr = muhurthaStDtpc.getChandra();

            // Calculate thithi sputa
            dbResult = shuklaChandr - shuklaRavi;
            // Wraps once: a moon of 10 and a sun of 350 give -340, which becomes 20.
            if (dbResult < 0) { dbResult = dbResult + 360; }

            return dbResult;
        }

        /// <summary>
        /// Same two-pass steps as getThithiSputaForSamvathsara, applied to rutuStDtFound.
        /// </summary>
        internal double getThithiSputaForRuthu(double zHour, double zMinute, string pn, string ns, double longdeg, double longmt, double latdeg, double latmt,
       string ew, DateTime rutuStDtFound)
        {
            /****Calculation of welathi value****/
            double dbResult = 0.0;

            Model.JulianModel julianmodel = new Model.JulianModel(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, rutuStDtFound);
            // Ravi and chandra value
            PlanetCalc pc =
                new PlanetCalc((julianmodel.julianDay - 694025 + -0.2291666666667) / 36525.0);
            UdayaAstha udayaAstha = new UdayaAstha();
            HoroScope.Model.Udayadi udaya = udayaAstha.getUdayaAstha(julianmodel, pc.ayanaValue, pc.getRavi());
            // Muhurtha start time considered as sunrise time
            rutuStDtFound = rutuStDtFound.AddHours((int)udaya.udayaHours);
            rutuStDtFound = rutuStDtFound.AddMinutes(udaya.udayaMinute);
            rutuStDtFound = rutuStDtFound.AddSeconds(udaya.udayaSecond);

            // Calculate Ravi and chandra value for start date
            julianmodel = new Model.JulianModel(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, rutuStDtFound);
            PlanetCalc muhurthaStDtpc =
                new PlanetCalc(julianmodel.julianDayTime);

            double shuklaRavi = muhurthaStDtpc.getRavi();
            double shuklaChandr = muhurthaStDtpc.getChandra();

            // Calculate thithi sputa
            dbResult = shuklaChandr - shuklaRavi;
            if (dbResult < 0) { dbResult = dbResult + 360; }

            return dbResult;
        }

        /// <summary>
        /// Returns only the sun longitude at sunrise of soumasaDate; the moon is not computed.
        /// </summary>
        internal double getSunValueOnSoumasa(double zHour, double zMinute, string pn, string ns, double longdeg, double longmt, double latdeg, double latmt,
        string ew, DateTime soumasaDate)
        {
            Model.JulianModel julianmodel = new Model.JulianModel(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, soumasaDate);
            // Ravi and chandra value
            PlanetCalc pc =
                new PlanetCalc((julianmodel.julianDay - 694025 + -0.2291666666667) / 36525.0);
            UdayaAstha udayaAstha = new UdayaAstha();
            HoroScope.Model.Udayadi udaya = udayaAstha.getUdayaAstha(julianmodel, pc.ayanaValue, pc.getRavi());
            // Muhurtha start time considered as sunrise time            
            soumasaDate = soumasaDate.AddHours((int)udaya.udayaHours);
            soumasaDate = soumasaDate.AddMinutes(udaya.udayaMinute);
            soumasaDate = soumasaDate.AddSeconds(udaya.udayaSecond);
            julianmodel = new Model.JulianModel(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, soumasaDate);

            PlanetCalc somas =
                new PlanetCalc(julianmodel.julianDayTime);
            return somas.getRavi();
        }
    }
}
