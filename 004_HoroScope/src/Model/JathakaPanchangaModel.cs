/*
 * Plain holder for panchanga result strings, each paired with integer ghati and vighati fields.
 */
namespace HoroScope.Model
{
	internal class JathakaPanchangaModel
	{
		/// <summary>
		/// Each name string comes with ghati and vighati integers that stay at 0 until set.
		/// </summary>
		internal string nityaTithi;
		internal int nityaTithiGhati = 0;
		internal int nityaTithiVighati = 0;
		internal string nityaNakshatra;
		internal int nityaNakshatraGhati = 0;
		internal int nityaNakshatraVighati = 0;
		internal string nityaYoga;
		internal int nityaYogaGhati = 0;
		internal int nityaYogaVighati = 0;
		internal string nityaKarana;
		internal int nityaKaranaGhati = 0;
		internal int nityaKaranaVighati = 0;
		internal string drekana;
		internal string kalaHore;
		/// <summary>
		/// These three nak groups go one level finer, down to anuvighati.
		/// </summary>
		internal int nakAsiaGhati = 0;
		internal int nakAsiaVighati = 0;
		internal int nakAsiaAnuVighati = 0;
		internal int nakGataGhati = 0;
		internal int nakGataVighati = 0;
		internal int nakGataAnuVighati = 0;
		internal int nakAdyantaGhati = 0;
		internal int nakAdyantaVighati = 0;
		internal int nakAdyantaAnuVighati = 0;
		/// <summary>
		/// Paksha and the four time strings have no numeric partners.
		/// </summary>
		internal string nityaPaksha;
		internal string tithiTime;
		internal string nakTime;
		internal string yogaTime;
		internal string karanaTime;
	}
}
