/*
 * Computes two daily time windows from one day's sunrise and sunset data. Each method takes a
 * weekday-indexed offset, scales it by day length over 12 hours, adds it to sunrise, and makes the
 * window 1.5 scaled hours long, as clock times on the date of dateTime.
 */
using System;
using HoroScope.Model;


namespace HoroScope
{
    public class AnalyzeHelper
    {
        internal void getRahuKala(Udayadi udayadi, DateTime dateTime, out DateTime rahuStDt, out DateTime rahuEndDt)
        {
            double[] rahuStHrs = { 10.50, 1.50, 9.00, 6.00, 7.50, 4.50, 3.00 };

            // Day length in hours, with sunset held as hours past noon, hence the added 12.
            double asthUdya = udayadi.asthaHours + 12.00 - udayadi.udayaHours;

            // DayOfWeek casts Sunday to 0, so each table starts at Sunday. Example: Sunday,
            // sunrise 6.0, asthaHours 6.5 gives a 12.5-hour day, start 10.5 × 12.5 / 12 + 6 =
            // 16.9375 and end 16.9375 + 1.5625 = 18.5.
            double rahuStHrsTmp = ((rahuStHrs[Convert.ToInt32(dateTime.DayOfWeek)] * asthUdya) / 12.00) + udayadi.udayaHours;
            double rahuEndHrsTmp = rahuStHrsTmp + (1.5 * asthUdya) / 12.00;
            // Parsing the short date string gives midnight of that date, so the computed hours
            // become clock times on it.
            rahuStDt = DateTime.Parse(dateTime.ToShortDateString()).AddHours(rahuStHrsTmp);
            rahuEndDt = DateTime.Parse(dateTime.ToShortDateString()).AddHours(rahuEndHrsTmp);
        }

        internal void getGulikaKala(Udayadi udayadi, DateTime dateTime, out DateTime gulikaStDt, out DateTime gulikaEndDt)
        {
            // Same scheme as getRahuKala with a different offset table.
            double[] gulikaStHrs = { 9.00, 7.50, 6.00, 4.50, 3.00, 1.50, 0.00 };

            double asthUdya = udayadi.asthaHours + 12.00 - udayadi.udayaHours;

            double gulikaStHrsTmp = ((gulikaStHrs[Convert.ToInt32(dateTime.DayOfWeek)] * asthUdya) / 12.00) + udayadi.udayaHours;
            double gulikaEndHrsTmp = gulikaStHrsTmp + (1.5 * asthUdya) / 12.00;
            gulikaStDt = DateTime.Parse(dateTime.ToShortDateString()).AddHours(gulikaStHrsTmp);
            gulikaEndDt = DateTime.Parse(dateTime.ToShortDateString()).AddHours(gulikaEndHrsTmp);
        }
    }
}
