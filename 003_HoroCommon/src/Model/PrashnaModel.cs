/*
 * Gathers many values into one object made only of fields, with no methods, so a caller fills in
 * whichever fields it has and passes the object on. Apart from one DataSet and one int, every
 * field is a string. All fields except taranukoolaStr start out null, so a reader must handle null
 * for any field that was not set.
 */
using System.Data;

namespace HoroCommon.Model
{
    /// <summary>
    /// These are fields, not properties, so assignments are neither checked nor observed, and an
    /// instance may be filled in any order or only in part.
    /// </summary>
    internal class PrashnaModel
    {
        /// <summary>
        /// These are typed as string, so any numeric content must be formatted before it is stored
        /// and parsed back before it is used in a calculation.
        /// </summary>
        internal string trisputa;
        internal string chatusputa;
        internal string panchaSputa;
        internal string pranaSputa;
        internal string dehaSputa;
        internal string mruthyuSputa;
        internal string doomasputa;
        internal string vyateePathaSputa;
        internal string pariVeshaSputa;
        internal string indraChapaSputa;
        internal string upaKethuSputa;
        internal string sukshmaTrisputa;

        /// <summary>
        /// This group and the next three each have three fields suffixed One, Two and Three;
        /// nothing links them, so setting one field of a triple leaves the other two untouched.
        /// </summary>
        internal string ashtaMangalaGrahaOne;
        internal string ashtaMangalaGrahaTwo;
        internal string ashtaMangalaGrahaThree;

        internal string ashtaMangalaYoniOne;
        internal string ashtaMangalaYoniTwo;
        internal string ashtaMangalaYoniThree;

        internal string ashtaMangalaJantuOne;
        internal string ashtaMangalaJantuTwo;
        internal string ashtaMangalaJantuThree;

        internal string ashtaMangalaPBOne;
        internal string ashtaMangalaPBTwo;
        internal string ashtaMangalaPBThree;

        internal string pakshaName;
        internal string ashtaMangalaTithi;

        internal string asmNakName;
        internal string asmVaraName;
        internal string asmRashiName;
        internal string asmGrahaName;
        internal string asmPanchaButaName;
        internal string aSMMadyaPhalaStr;
        internal string aSMPhalaMrSaniStr;
        internal string aSMSankyaPhalaStr;
        internal string balannaVarjya;
        internal string actualNakName;
        internal string samanyaSuthraStr;
        internal string adhipaSuthraStr;
        internal string amshaSuthraStr;
        internal string nakshatraSuthraStr;
        internal string mahaSuthraStr;
        internal string nakshatraGandanthaStr;
        internal string thithiSandhiStr;
        internal string nakshtraSandhiStr;
        internal string gulikodayaStr;
        internal string ahiShirasStr;
        internal string ekargalaStr;
        internal string pradoshaStr;
        internal string raviDrushtiStr;
        internal string sankranthiStr;
        internal string rashiSandhiStr;
        internal string amshaSandhiStr;
        internal string dinaMrutyuStr;
        internal string dagdaYogaStr;
        internal string shubhaSiddaYogaStr;
        internal string vishtiKaranaStr;
        internal string rikthaTithiStr;
        internal string sthiraKaranaStr;
        internal string ushnaShikhaStr;
        internal string vishaStr;
        internal string amruthaStr;
        internal string janmashtamaStr;
        internal string thambulaGrahaStr;

        /// <summary>
        /// The beeja and kshethra fields alternate in pairs numbered One to Three, followed by a
        /// separate santanaThiti triple.
        /// </summary>
        internal string beejaSputaOneStr;
        internal string kshethraSputaOneStr;
        internal string beejaSputaTwoStr;
        internal string kshethraSputaTwoStr;
        internal string beejaSputaThreeStr;
        internal string kshethraSputaThreeStr;
        internal string santanaThitiSputaOneStr;
        internal string santanaThitiSputaTwoStr;
        internal string santanaThitiSputaThreeStr;
        internal string dinaAshtaBhagaStr;
        internal string dinaSapthaBhagaStr;
        internal string ashtamiStr;
        internal string papaDrushtiStr;
        internal string papaUdayaStr;
        internal string trayodashiStr;
        internal string shubhodayaStr;
        internal string shubhaDrushtiStr;
        internal string shubhaMuhurthaStr;
        internal string chandraKriyaStr;
        internal string chandraAvasthaStr;
        internal string chandraVelaStr;
        internal string ashtaMangalaNoStr;

        internal string yamaKantakaStr;
        internal string aroodaSputaStr;
        internal string veethiSputaStr;
        internal string chathraSputaStr;
        internal string lagnaRaviYogaStr;

        internal string sannidhyaSputaStr;
        internal string chaitanyaSputaStr;
        internal string chalanaSputaStr;
        internal string karanaSputaStr;
        internal string prasadaSputaStr;
        internal string pAntarprasadaSputaStr;
        internal string anganaSputaStr;
        internal string deepaSputaStr;
        internal string acharyaSputaStr;
        internal string devalakaSputaStr;
        internal string dhwajaSputaStr;
        internal string mukhaMandapaSputaStr;
        internal string pAntarAcharyaSputaStr;
        internal string kalaSputaStr;

        internal string ardhaPraharaStr;
        internal string dinashtaBhagaPhalStr;
        internal string bhutodayaStr;
        /// <summary>
        /// This is the only field whose type comes from System.Data, which is why that namespace is
        /// imported; it stays null until a DataSet is assigned, so check it before reading Tables.
        /// </summary>
        internal DataSet trsputaDS;

        internal string chathraRashiStr;
        /// <summary>
        /// This is the only field with an initializer, so it starts as an empty string rather than
        /// null, unlike every other string here.
        /// </summary>
        internal string taranukoolaStr=string.Empty;
        /// <summary>
        /// This is the only value-type field; it defaults to 0, so an unset value cannot be told
        /// apart from an assigned 0.
        /// </summary>
        internal int chatra;
        internal string bimbaSputaStr;
        internal string pakshanBimbaSputaStr;
    }
}
