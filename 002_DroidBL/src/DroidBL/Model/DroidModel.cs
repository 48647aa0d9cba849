/*
 * Holds process-wide static state shared across the library: place details, chart values as
 * strings, integers and DataSets, and fixed-size arrays. Fields are read and written directly with
 * no synchronisation, so whichever code assigns a field last is what every reader sees.
 * PlaceHelper.getPlaceMastByID fills placeFields from a place row, and
 * UserSetting.updateFavourateLoc copies placeFields into a new favourite row, so the first must
 * run before the second for that row to hold the intended place. Apart from placeFields and the
 * two preallocated string arrays, every field starts as null or zero until assigned.
 */
using HoroScope;
using System.Data;
using HoroScope.Model;
using HoroCommon.Model;


namespace DroidBL.Model
{
    class DroidModel
    {
        /// <summary>
        /// Null until some caller assigns it.
        /// </summary>
        internal static PersonHoro personHoro;
        /// <summary>
        /// Created once when the type is initialised and then changed field by field rather than
        /// replaced, so every reader sees the most recently copied place.
        /// </summary>
        internal static PlaceFields placeFields = new PlaceFields();
        /// <summary>
        /// This and the other DataSet fields stay null until assigned, so reading their tables
        /// first throws NullReferenceException.
        /// </summary>
        internal static DataSet dashaDS;
        internal static int dashaVarsha;
        internal static int dashaTing;
        internal static int dashaDina;
        internal static int dashaGhati;
        internal static string shishtaDasha;
        internal static string pakshaName;
        internal static string rashiName;
        internal static string tithiName;
        internal static string yogaName;
        internal static string nakshathra;
        internal static int padaNo;
        internal static string ayanaName;
        internal static string karanaName;
        internal static string nityaPaksha;
        internal static string nityaTithi;
        internal static int nityaTithiGhati;
        internal static int nityaTithiVighati;
        internal static string tithiTime;
        internal static string nityaNakshatra;
        internal static int nityaNakshatraGhati;
        internal static int nityaNakshatraVighati;
        internal static string nakTime;
        internal static string nityaYoga;
        internal static int nityaYogaGhati;
        internal static int nityaYogaVighati;
        internal static string yogaTime;
        internal static string karanaTime;
        internal static string nityaKarana;
        internal static int nityaKaranaGhati;
        internal static int nityaKaranaVighati;
        internal static string drekana;
        internal static int nakAdyantaGhati;
        internal static int nakAdyantaVighati;
        internal static int nakGataGhati;
        internal static int nakGataVighati;
        internal static int nakAsiaGhati;
        internal static int nakAsiaVighati;
        internal static int nakAdyantaAnuVighati;
        internal static int nakAsiaAnuVighati;
        internal static int nakGataAnuVighati;
        internal static int intOfSavana;
        internal static int kaliDina;
        internal static string kollam;
        internal static string introStrOne;
        internal static string introStrTwo;
        internal static string ruthu;
        internal static string savanaDina;
        internal static string actualVara;
        internal static string souraMasa;
        internal static string samvathsara;
        internal static string shakaVarsha;
        internal static string souraDina;
        internal static string chandraMasa;
        internal static string[] grahaNames;
        internal static string[] prashnaGrahaNames;
        internal static string dinaMana;
        internal static string strGhatiVighati;
        internal static string ayanaSputa;
        internal static DataSet ashtakaKoshtaka;
        internal static DataSet bhavaAdiMadhya;
        internal static DataSet sapthaVargaDS;
        internal static DataSet grahaSputa;
        internal static string udayaTime;
        internal static string asthaTime;
        internal static string ayanaNm;
        /// <summary>
        /// Allocated as 11 rows of two columns; writers must keep to row indexes 0 to 10 and column
        /// indexes 0 to 1.
        /// </summary>
        internal static string[,] introArray = new string[11,2];
        internal static string sexName;
        /// <summary>
        /// Allocated as 7 rows of two columns, indexes 0 to 6 by 0 to 1.
        /// </summary>
        internal static string[,] pArray = new string[7, 2];
        internal static string moudyaStr;
        internal static string arooda;
        internal static string pruchchakaNakStr;
        internal static string janmaRashiStr;
        internal static string udayaLagna;
        internal static string lagnamSha;
        internal static string sprushtangaRasiStr;
        internal static string chandrarisRashi;
        internal static string tambulaRashi;
        internal static DataSet prashnaDS;
        internal static PrashnaModel prashnaModel;
        internal static int tambula;
        internal static int tambulaNo;
        internal static int spurushtangaRashi;
        internal static DataSet krooraDrekana;
        internal static string[] shadaruda;
        /// <summary>
        /// Declared without an array, unlike introArray and pArray, so it must be assigned one
        /// before indexing.
        /// </summary>
        internal static int[,] trikonaShodhane;
        internal static int[,] ekadhipathya;

        internal static DataSet kalaChakraDS;
        
        internal static DataSet shadBalaDS;
        internal static DataSet rashmiDS;
        internal static DataSet bhavaBalaDS;
        /// <summary>
        /// The only public field here; all the others are internal to this assembly.
        /// </summary>
        public static string anuVighStr;
        internal static string vishaGhatiStr;
        internal static string amruthaGhatiStr;

    }
}
