/*
 * Holds three untyped ArrayList groups named friends, neutrals and enemies.
 */
using System.Collections;
namespace HoroScope.Model
{
	internal class GrahaNaisagika
	{
		internal ArrayList Friend = new ArrayList();
		internal ArrayList Neutrals = new ArrayList();
		internal ArrayList Enemies = new ArrayList();
	}
}
