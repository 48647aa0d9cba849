/*
 * Computes, for one place, time zone and input date-time, the sunrise on that calendar date and a
 * chanSputa value. It builds a JulianModel and feeds results through two PlanetCalc objects and
 * UdayaAstha. Each call overwrites udayadi.
 */
using System;
using HoroScope.Model;
using System.Runtime.CompilerServices;

namespace HoroScope
{
    class ChanSputaOnUdaya
    {
        internal Udayadi udayadi;
        internal void getChanSputaOnUdaya(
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
            out DateTime sunrise,
            out double chanSputa)
        {
            JulianModel jm = new JulianModel(zHour, zMinute, pn, ns, longdeg, longmt, latdeg, latmt, ew, dob);
            PlanetCalc pc = new PlanetCalc((jm.julianDay - 694025 + (-0.2291666666667)) / 36525.0);
            UdayaAstha ua = new UdayaAstha();
            udayadi = ua.getUdayaAstha(jm, pc.ayanaValue, pc.getRavi());
            // The time of day in dob is dropped here, and the hours after midnight come from
            // udayadi.
            sunrise = dob.Date.AddHours(udayadi.udayaHours);
            PlanetCalc pc1 = new PlanetCalc(jm.julianDayTime);
            chanSputa = pc1.getChandra();
        }
    }
}
