/*
 * Plain holder for mandi time, its day-time value and two day figures, all starting at 0.
 */
namespace HoroScope.Model
{
	internal class MandiParameter
	{
		internal double fineMandiTime = 0.0;
		internal double mandiJulianDayTime = 0.0;
		internal double kaliDina = 0.0;
		internal double dinaMana = 0.0;
	}
}
