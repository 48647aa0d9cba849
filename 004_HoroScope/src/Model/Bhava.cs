/*
 * Plain holder for lagna and mandi values, two house arrays and two day figures.
 */
namespace HoroScope.Model
{
	internal class Bhava
	{
		internal double LagnaSputa = 0.0;
		internal double MandiSputa = 0.0;
		/// <summary>
		/// readonly fixes only the 13-slot array reference; its entries stay writable.
		/// </summary>
		internal readonly double[] bhavaAdi = new double[13];
		internal double[] bhavaMadhya = new double[12];
		public double kaliDina = 0.0;
		internal double dinaMana = 0.0;
	}
}
