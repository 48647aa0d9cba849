using System;
using HoroScope.Model;

namespace HoroScope
{
    /// <summary>
    /// Sunrise and sunset in zone time, from the Sun's longitude at the callers' 6:30 UT of the day.
    /// </summary>
    internal class UdayaAstha
    {
        internal Udayadi getUdayaAstha(JulianModel jm, double ayanaValue, double raviSputa)
        {
            Udayadi udayadi = new Udayadi();
            // Rounded to whole seconds so the hour, minute and second parts agree.
            int rise = (int)Math.Round(getKala(jm, raviSputa + ayanaValue, -1) * 3600);
            int set = (int)Math.Round(getKala(jm, raviSputa + ayanaValue, 1) * 3600);
            udayadi.udayaHours = rise / 3600.0;
            udayadi.udayaMinute = rise / 60 % 60;
            udayadi.udayaSecond = rise % 60;
            // Sunset on a 12-hour clock: 18:18 gives 6.3.
            udayadi.asthaHours = set / 3600.0 - 12;
            udayadi.asthaMinute = set / 60 % 60;
            udayadi.asthaSecond = set % 60;
            udayadi.dinardha = (set - rise) / 7200.0;
            return udayadi;
        }

        /// <summary>
        /// Zone hour of sunrise (side -1) or sunset (side 1). sayana is the tropical Sun at 6:30 UT;
        /// the event's own time is found in two passes.
        /// </summary>
        private double getKala(JulianModel jm, double sayana, int side)
        {
            double rad = HoroUtil.piByHCrcle;
            double zone = jm.longitude / 15 - jm.rekanthara;
            double kala = 12 + 6 * side;
            for (int i = 0; i < 2; i++)
            {
                double days = (kala - zone - 6.5) / 24;
                double t = (jm.julianDay - 694025 - 0.2291666666667 + days) / 36525;
                double lambda = (sayana + 0.9856474 * days) * rad;
                double obliq = (23.4522940 - 0.01301250 * t) * rad;
                double decl = Math.Asin(Math.Sin(obliq) * Math.Sin(lambda));
                double ra = Math.Atan2(Math.Cos(obliq) * Math.Sin(lambda), Math.Cos(lambda)) / rad;
                // Equation of time: mean longitude minus right ascension, folded to -180..180.
                double eot = 279.69668 + 36000.76892 * t - ra;
                eot -= 360 * Math.Round(eot / 360);
                // -0.833 degrees: refraction and the Sun's semi-diameter.
                double lat = jm.latitude * rad;
                double ha = Math.Acos((Math.Sin(-0.833 * rad) - Math.Sin(lat) * Math.Sin(decl)) / (Math.Cos(lat) * Math.Cos(decl))) / rad;
                kala = 12 - eot / 15 - jm.rekanthara + side * ha / 15;
            }
            return kala;
        }
    }
}
