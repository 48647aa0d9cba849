/*
 * Turns a birth date and time, a time zone and a place into derived values. These are signed
 * latitude and longitude, the longitude in hours, its gap from the zone, an integer day count and
 * a time measured in 36525-day units from that count. All work runs in the constructor, and the
 * fields hold the results.
 */
using System;
namespace HoroScope.Model
{
	internal struct JulianModel
	{
		/// <summary>
		/// A value of "-" makes the zone negative; any other value counts as positive.
		/// </summary>
		internal string pn;
		internal DateTime dob;
		internal double longitude;
		internal double latitude;
		private double longCrrtiond;
		internal int julianDay;
		internal readonly double julianDayTime;
		internal readonly double zonTimeTot;
		internal double rekanthara;
		internal double crrtiondBTime;
		internal JulianModel(double zHour, double zMinute, string pn, string ns, double longdeg, double longmt, double latdeg, double latmt, string ew, DateTime dob)
		{
			this.pn = pn;
			this.dob = dob;
			double zoon = zHour + zMinute / 60.0;
			if (pn == "-")
			{
				zoon *= -1.0;
			}
			// A struct constructor must assign every field before it calls instance methods, so
			// all fields are zeroed first.
			this.longitude = 0.0;
			this.latitude = 0.0;
			this.longCrrtiond = 0.0;
			this.rekanthara = 0.0;
			this.julianDay = 0;
			this.julianDayTime = 0.0;
			this.zonTimeTot = zHour + zMinute / 60.0;
			this.crrtiondBTime = 0.0;
			this.longitude = this.longitudeCalc(longdeg, longmt, ew);
			this.latitude = this.latitudeCalc(latdeg, latmt, ns);
			// longCrrtiondCalc and rekantharaCalc read the fields rather than their parameters, so
			// longitude must be set before them, and longCrrtiond before rekanthara.
			this.longCrrtiond = this.longCrrtiondCalc(this.longitude);
			this.rekanthara = this.rekantharaCalc(this.longCrrtiond, zoon);
			this.julianDay = this.julianDayCalc(dob.Day, dob.Month, dob.Year);
			this.crrtiondBTime = this.crrtiondBTimeClac(dob.Hour, dob.Minute, dob.Second);
			this.julianDayTime = this.julianDayTimeCalc(this.julianDay, this.crrtiondBTime, pn, this.zonTimeTot);
		}
		private double latitudeCalc(double latdeg, double latmt, string ns)
		{
			double value = latdeg + latmt / 60.0;
			if (ns == "S" || ns == "s")
			{
				value = -value;
			}
			return value;
		}
		internal double longitudeCalc(double longdeg, double longmt, string ew)
		{
			double value = longdeg + longmt / 60.0;
			if (ew == "W" || ew == "w")
			{
				value = -value;
			}
			return value;
		}
		private double longCrrtiondCalc(double longitude)
		{
			// Four minutes per degree turns degrees into hours; for example, 75° gives 5 hours.
			this.longCrrtiond = this.longitude * 4.0 / 60.0;
			return this.longCrrtiond;
		}
		private double rekantharaCalc(double longCrrtiond, double zoon)
		{
			// Example: 77.5° (5.1667 h) with a zone of +5:30 gives −0.3333 h.
			return this.longCrrtiond - zoon;
		}
		private int julianDayCalc(int bday, int bmonth, int byear)
		{
			// January and February count as months 13 and 14 of the previous year, and all
			// division is integer. For 1 Jan 2000 this gives 729635 + 499 + 428 + 2 − 19 + 4 + 1 =
			// 730550.
			if (bmonth < 3)
			{
				bmonth += 12;
				byear--;
			}
			int century = byear / 100;
			double monthTerm = 30.6 * (bmonth + 1);
			int monthDays = (int)monthTerm;
			this.julianDay = 365 * byear + byear / 4 + monthDays + 2 - century + century / 4 + bday;
			return this.julianDay;
		}
		private double crrtiondBTimeClac(int h, int mt, int sec)
		{
			// Example: 10:30:36 gives 10.51 hours.
			return (double)h + (double)mt / 60.0 + (double)sec / 3600.0;
		}
		private double julianDayTimeCalc(double julianDay, double crrtiondBTime, string pn, double zonTimeTot)
		{
			// The zone is unsigned here, and pn sets the sign. With a zone of +5:30 the added term
			// is 0.
			if (pn == "-")
			{
				crrtiondBTime += 5.5 + zonTimeTot;
			}
			else
			{
				crrtiondBTime += 5.5 - zonTimeTot;
			}
			// An adjusted time of 17:30 gives a fraction of 0.
			double dayFraction = (crrtiondBTime - 17.5) / 24.0;
			return (julianDay - 694025.0 + dayFraction) / 36525.0;
		}
	}
}
