/*
 * Holds rise and set times as double hours with integer minutes and seconds, plus dinardha.
 */
namespace HoroScope.Model
{
	internal class Udayadi
	{
		internal double udayaHours = 0.0;
		internal int udayaMinute = 0;
		internal int udayaSecond = 0;
		internal double asthaHours = 0.0;
		internal int asthaMinute = 0;
		internal int asthaSecond = 0;
		internal double dinardha = 0.0;
	}
}
