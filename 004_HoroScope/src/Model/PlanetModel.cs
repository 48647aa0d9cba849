/*
 * Plain pair of values for one planet, both starting at 0.
 */
namespace HoroScope.Model
{
	internal class PlanetModel
	{
		internal double value;
		internal double subValue;
	}
}
