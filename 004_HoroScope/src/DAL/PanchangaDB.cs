/*
 * Turns numeric codes from astrological calculations into display names in the language chosen by
 * ConfigValue.langCode, which is compared against "KAN", "ENG" and "MAL" on every call. Each
 * lookup method builds its name tables afresh, picks the table for the current code and indexes it
 * with the caller's number, so a language change takes effect on the next call with no cached
 * state. Some tables are 1-based with an empty string in slot 0, others are 0-based, and a few
 * methods hand back the whole table for callers to index themselves. A number outside a chosen
 * table's range raises IndexOutOfRangeException from the array access.
 */
using HoroCommon;

namespace HoroScope.DAL
{
    /// <summary>
    /// Holds no fields, so every instance behaves the same and each method's result depends only on
    /// its argument and the value of ConfigValue.langCode at the moment of the call.
    /// </summary>
    class PanchangaDB
    {
        /// <summary>
        /// Returns the full name of a lunar mansion for codes 1 through 27 (1 = ASHWINI, 27 =
        /// REVATHI in the ENG table), and code 0 yields the empty string in slot 0. The list starts
        /// as null rather than as a preallocated array, so a language code other than the three
        /// handled leaves it null and the final index throws NullReferenceException.
        /// </summary>
        internal string nakshathraNames(int nakNo)
        {
            string[] nakShathraNameList = null;
            // The KAN test stands apart from the ENG/MAL if–else chain below; since the three
            // codes are distinct, at most one branch assigns the list, so a Kannada list chosen
            // here is not overwritten when the later tests fail.
            if (ConfigValue.langCode == "KAN")
            {
                 nakShathraNameList = new string[]{ "",
                    "ಅಶ್ವಿನಿ"
                    , "ಭರಣಿ"
                    , "ಕೃತ್ತಿಕಾ"
                    , "ರೋಹಿಣಿ"
                    , "ಮೃಗಶಿರಾ"
                    , "ಆರ್ದ್ರಾ"
                    , "ಪುನರ್ವಸು"
                    , "ಪುಷ್ಯಾ"
                    , "ಆಶ್ಲೇಷ"
                    , "ಮಘಾ"
                    , "ಹುಬ್ಬಾ"
                    , "ಉತ್ತರಾ"
                    , "ಹಸ್ತಾ"
                    , "ಚಿತ್ರಾ"
                    , "ಸ್ವಾತಿ"
                    , "ವಿಶಾಖಾ"
                    , "ಅನುರಾಧಾ"
                    , "ಜ್ಯೇಷ್ಠಾ"
                    , "ಮೂಲಾ"
                    , "ಪೂರ್ವಾಷಾಢ"
                    , "ಉತ್ತರಾಷಾಢ"
                    , "ಶ್ರವಣಾ"
                    , "ಧನಿಷ್ಠಾ"
                    , "ಶತಭಿಷಾ"
                    , "ಪೂರ್ವಾಭದ್ರಾ"
                    , "ಉತ್ತರಾಭದ್ರಾ"
                    , "ರೇವತಿ"
                    };

            }
            // Runs even after the KAN branch has assigned; for langCode "KAN" both this test and
            // the MAL test fail, so the Kannada list survives.
            if (ConfigValue.langCode == "ENG")
            {
                 nakShathraNameList = new string[]{ "",
                    "ASHWINI"
                    , "BHARANI"
                    , "KRITTIKA"
                    , "ROHINI"
                     , "MRIGASHIRA"
                    , "ARDRA"
                    , "PUNARVASU"
                    , "PUSHYA"
                    , "ASHLESHA"
                    , "MAGHA"
                    , "POORVA(HUBBA)"
                    , "UTTARA"
                    , "HASTA"
                    , "CHITRA"
                    , "SWATI"
                    , "VISHAKHA"
                    , "ANURADHA"
                    , "JYESHTA"
                    , "MOOLA"
                    , "POORVASHADA"
                    , "UTTARASHADA"
                    , "SHRAVANA"
                    , "DHANISHTA"
                    , "SHATABHISHA"
                    , "POORVABHADRA"
                    , "UTTARABHADRA"
                    , "REVATHI"
                    }; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                 nakShathraNameList = new string[]{ "",
                    "അശ്വതി"
                    , "ഭരണി"
                    , "കാര്‍ത്തികം"
                    , "രോഹിണി"
                    , "മകീര്യം"
                    , "തിതുവാതിരം"
                    , "പുണര്‍തം"
                    , "പൂയ്യം"
                    , "ആയില്യം"
                    , "മകം"
                    , "പൂരം"
                    , "ഉത്രം"
                    , "അത്തം"
                    , "ചിത്രം"
                    , "ചോതി"
                    , "വിശാഖം"
                    , "അനിഴം"
                    , "തൃകേട്ടം"
                    , "മൂലം"
                    , "പൂരാടം"
                    , "ഉത്രാടം"
                    , "തിരുവോണം"
                    , "അവിട്ടം"
                    , "ചതയം"
                    , "പൂരുട്ടാതി"
                    , "ഉത്രട്ടാതി"
                    , "രേവതി"
                    };
            }
          // Indexes directly with the caller's number and no range check: nakNo 4 gives ROHINI
          // under ENG, while 28 or any negative number throws IndexOutOfRangeException.
          return nakShathraNameList[nakNo];
        }
        /// <summary>
        /// Uses the same numbering as nakshathraNames (1–27, slot 0 empty) for a shorter label;
        /// only the KAN table holds abbreviated forms while the ENG table repeats the full names,
        /// so the length of the result depends on the language.
        /// </summary>
        internal string getShortNakshathraNames(int nakNo)
        {
            string[] nakShathraNameList = null;
            if (ConfigValue.langCode == "KAN")
            {
                 // The abbreviations are not unique, for example slots 1 and 17 share one form and
                 // slots 12, 21 and 26 share another, so a short name cannot be mapped back to a
                 // single code.
                 nakShathraNameList = new string[]{ "",
                    "ಅ"
                    , "ಭ"
                    , "ಕೃ"
                    , "ರೋ"
                    , "ಮೃ"
                    , "ಆರ್"
                    , "ಪ್ನು"
                    , "ಪ್ಯು"
                    , "ಆ"
                    , "ಮ"
                    , "ಪೂ"
                    , "ಉ"
                    , "ಹ"
                    , "ಚಿ"
                    , "ಸ್ವಾ"
                    , "ವಿ"
                    , "ಅ"
                    , "ಜ್ಯೇ"
                    , "ಮೂ"
                    , "ಪ್ಷೂ"
                    , "ಉ"
                    , "ಶ್ರ"
                    , "ಧ"
                    , "ಶ್ತ"
                    , "ಪ್ಭೂ"
                    , "ಉ"
                    , "ರೇ"
                    };

            }
            if (ConfigValue.langCode == "ENG")
            {
                 nakShathraNameList = new string[]{ "",
                    "ASHWINI"
                    , "BHARANI"
                    , "KRITTIKA"
                    , "ROHINI"
                     , "MRIGASHIRA"
                    , "ARDRA"
                    , "PUNARVASU"
                    , "PUSHYA"
                    , "ASHLESHA"
                    , "MAGHA"
                    , "POORVA(HUBBA)"
                    , "UTTARA"
                    , "HASTA"
                    , "CHITRA"
                    , "SWATI"
                    , "VISHAKHA"
                    , "ANURADHA"
                    , "JYESHTA"
                    , "MOOLA"
                    , "POORVASHADA"
                    , "UTTARASHADA"
                    , "SHRAVANA"
                    , "DHANISHTA"
                    , "SHATABHISHA"
                    , "POORVABHADRA"
                    , "UTTARABHADRA"
                    , "REVATHI"
                    }; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                 nakShathraNameList = new string[]{ "",
                    "ASHWINI"
                    , "BHARANI"
                    , "KRITTIKA"
                    , "ROHINI"
                     , "MRIGASHIRA"
                    , "ARDRA"
                    , "PUNARVASU"
                    , "PUSHYA"
                    , "ASHLESHA"
                    , "MAGHA"
                    , "POORVA(HUBBA)"
                    , "UTTARA"
                    , "HASTA"
                    , "CHITRA"
                    , "SWATI"
                    , "VISHAKHA"
                    , "ANURADHA"
                    , "JYESHTA"
                    , "MOOLA"
                    , "POORVASHADA"
                    , "UTTARASHADA"
                    , "SHRAVANA"
                    , "DHANISHTA"
                    , "SHATABHISHA"
                    , "POORVABHADRA"
                    , "UTTARABHADRA"
                    , "REVATHI"
                    };
            }
            // As in the full-name lookup, an unhandled language code leaves the list null and this
            // line throws NullReferenceException, and an out-of-range nakNo throws
            // IndexOutOfRangeException.
            return nakShathraNameList[nakNo];
        }
        /// <summary>
        /// Takes a possibly fractional tithi value and uses only its whole part, so 3.7 selects
        /// slot 3 (TRITEEYA under ENG). The 17 slots run 0–16: slots 1–14 name Pratipath through
        /// Chaturdashi, slots 0 and 15 both give POURNAMI and slot 16 gives AMAVASYA, so values of
        /// 17 or more throw.
        /// </summary>
        internal string tithiNames(double tithiNo)
        {
            // Preallocated to 17 nulls; when langCode matches none of the three codes the array
            // stays this way and an in-range index returns null instead of throwing.
            string[] tithiArr = new string[17];
            // The cast truncates toward zero: 14.99 becomes 14 and any value between -1 and 0
            // becomes 0, while -1.0 or lower stays negative and fails at the index below.
            int tithID = (int)tithiNo;
            if (ConfigValue.langCode == "KAN")
            {
                tithiArr = new string[]{ "ಪೌರ್ಣಮಿ", 
                    "ಪಾಡ್ಯ", 
                    "ಬಿದಿಗೆ", 
                    "ತದಿಗೆ", 
                    "ಚೌತಿ", 
                    "ಪಂಚಮಿ", 
                    "ಷಷ್ಠಿ", 
                    "ಸಪ್ತಮಿ", 
                    "ಅಷ್ಟಮಿ", 
                    "ನವಮಿ", 
                    "ದಶಮಿ", 
                    "ಏಕಾದಶಿ", 
                    "ದ್ವಾದಶಿ", 
                    "ತ್ರಯೋದಶಿ", 
                    "ಚತುರ್ದಶಿ", 
                    "ಪೌರ್ಣಮಿ",
                    "ಅಮವಾಸ್ಯೆ"};
            }
            if (ConfigValue.langCode == "ENG")
            {
                tithiArr = new string[]{ "POURNAMI", 
                    "PRATIPATH", 
                    "DWITEEYA", 
                    "TRITEEYA", 
                    "CHATURTHI", 
                    "PANCHAMI", 
                    "SHASHTI", 
                    "SAPTHAMI", 
                    "ASHTAMI", 
                    "NAVAMI", 
                    "DASHAMI", 
                    "EKADASHI", 
                    "DWADASHI", 
                    "TRAYODASHI", 
                    "CHATURDASHI", 
                    "POURNAMI",
                    "AMAVASYA"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                tithiArr = new string[] { "പൗര്‍ണമി",
                    "പതിപത്‍",
                    "ദ്വിതീയ",
                    "തൃതീയ",
                    "ചതുര്‍ഥി",
                    "പന്ചമി",
                    "ഷഷ്ഠി",
                    "സപ്തമി",
                    "അഷടമി",
                    "നവമി",
                    "ദശമി",
                    "ഏകാദശി",
                    "ദ്വാദശി",
                    "ത്രയോദശി",
                    "ചതുര്‍ദശി",
                    "പൗര്‍ണമി",
                    "അമാവാസി"
                };
            }
            // With the ENG table, tithiNo 16.2 truncates to 16 and returns AMAVASYA, and 15.0
            // returns POURNAMI, the same name as slot 0.
            return tithiArr[tithID];
        }
        /// <summary>
        /// Private helper that returns the whole 12-entry sign table in the current language,
        /// indexed from 0 (0 = MESHA, 11 = MEENA under ENG); unlike most tables here it has no
        /// empty first slot.
        /// </summary>
        string[] rashiNames()
        {
            // Twelve nulls remain if no language branch matches, and the caller then returns a
            // null name for any in-range number.
            string[] rashiNameList= new string[12];
            if (ConfigValue.langCode == "KAN")
            {
                rashiNameList = new string[]{ "ಮೇಷ",
                    "ವೃಷಭ",
                    "ಮಿಥುನ",
                    "ಕರ್ಕಟಕ",
                    "ಸಿಂಹ",
                    "ಕನ್ಯಾ",
                    "ತುಲ",
                    "ವೃಶ್ಚಿಕ",
                    "ಧನು",
                    "ಮಕರ",
                    "ಕುಂಭ",
                    "ಮೀನ"
                }; 
            }
            if (ConfigValue.langCode == "ENG")
            {
                rashiNameList = new string[]{ "MESHA",
                    "VRISHABHA",
                    "MITHUNA",
                    "KARKATAKA",
                    "SIMHA",
                    "KANYA",
                    "TULA",
                    "VRISCHIKA",
                    "DHANU",
                    "MAKARA",
                    "KUMBHA",
                    "MEENA" 
                }; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                rashiNameList = new string[]{ "മേടം",
                    "എടവം",
                    "മിഥുനം",
                    "കര്‍ക്കടകം",
                    "ചിങ്ങം",
                    "കന്നി",
                    "തുലാ",
                    "വൃശ്ചികം",
                    "ധനു",
                    "മകരം",
                    "കുംഭം",
                    "മീനം"
                };
            }
            return rashiNameList;
        }
        /// <summary>
        /// Truncates the double toward zero before indexing the 0-based sign table, so 4.2 gives
        /// SIMHA under ENG and 11.9 gives MEENA, while 12.0 or more throws. Callers must pass a
        /// 0-based sign number here, whereas souraMasaList takes 1-based numbers for the same
        /// twelve sign names.
        /// </summary>
        internal string rashiNameFetching(double rashiNo)
        {
            int rashiID = (int)rashiNo;
            // A new array is built on every call, so the returned name always follows langCode as
            // it stands at that moment.
            string[] rashiNameList = rashiNames();
            return rashiNameList[rashiID];
        }
        /// <summary>
        /// Private helper returning the 28-entry yoga table: slots 1–26 run Vishkambha through
        /// Aindra, and slots 0 and 27 both hold Vaidhruti, so both 0 and 27 resolve to the same
        /// name.
        /// </summary>
        string[] yogaName()
        {
            string[] yogaNameList = new string[28];
            if (ConfigValue.langCode == "KAN")
            {
                yogaNameList = new string[]{ "ವೈಧೃತಿ", 
                    "ವಿಷ್ಕಂಭ", 
                    "ಪ್ರೀತಿ", 
                    "ಆಯುಷ್ಮಾನ್", 
                    "ಸೌಭಾಗ್ಯ", 
                    "ಶೊಭನ", 
                    "ಅತಿಗಂಡ", 
                    "ಸುಕರ್ಮ", 
                    "ಧೃತಿ", 
                    "ಶೂಲ", 
                    "ಗಂಡ", 
                    "ವೃದ್ಧಿ", 
                    "ಧೃವ", 
                    "ವ್ಯಾಘಾತ", 
                    "ಹರ್ಷಣ", 
                    "ವಜ್ರ", 
                    "ಸಿದ್ಧಿ", 
                    "ವ್ಯತೀಪಾತ", 
                    "ವರೀಯಾನ್", 
                    "ಪರಿಘ", 
                    "ಶಿವ", 
                    "ಸಿದ್ಧ", 
                    "ಸಾಧ್ಯ", 
                    "ಶುಭ", 
                    "ಶುಕ್ಲ ", 
                    "ಬ್ರಹ್ಮ", 
                    "ಐಂದ್ರ",
                    "ವೈಧೃತಿ"};

            }
            if (ConfigValue.langCode == "ENG")
            {
                yogaNameList = new string[]{ "VAIDHRUTI", 
                    "VISHKAMBHA", 
                    "PREETHI", 
                    "AYUSHMAN", 
                    "SOUBHAGYA", 
                    "SHOBHANA", 
                    "ATIGANDA", 
                    "SUKARMA", 
                    "DHRUTHI", 
                    "SHOOLA", 
                    "GANDA", 
                    "VRUDHI", 
                    "DHRUVA", 
                    "VYAGHATA", 
                    "HARSHANA", 
                    "VAJRA", 
                    "SIDHI", 
                    "VYATEEPATHA", 
                    "VAREEYAN", 
                    "PARIGHA", 
                    "SHIVA", 
                    "SIDHA", 
                    "SADHYA", 
                    "SHUBHA", 
                    "SHUKLA", 
                    "BRAHMA", 
                    "AINDRA",
                    "VAIDHRUTI" };  
            }
            else if (ConfigValue.langCode == "MAL")
            {
                yogaNameList = new string[] { "വൈധൃതി",
                    "വിഷ്കംഭ", 
                    "പ്രീതി", 
                    "ആയുഷ്മാന്‍", 
                    "സൗഭാഗ്യ", 
                    "ശോഭന", 
                    "അതിഗണ്ഡ", 
                    "സുകര്‍മ", 
                    "ധൃതി", 
                    "ശൂല", 
                    "ഗംഡ", 
                    "വൃദ്ധി", 
                    "ധ്രുവ", 
                    "വ്യാഘാത", 
                    "ഹര്‍ഷണ", 
                    "വജ്ര", 
                    "സിദ്ധി", 
                    "വ്യതീപാത", 
                    "വരീയാന്‍", 
                    "പരിഘ", 
                    "ശിവ", 
                    "സിദ്ധ", 
                    "സാദ്ധ്യ", 
                    "ശുഭ", 
                    "ശുക്ല", 
                    "ബ്രമ്ഹ", 
                    "മാഹേന്ദ്ര",
                    "വൈധൃതി" };
            }
            return yogaNameList;
        }
        /// <summary>
        /// Truncates the yoga value toward zero, so 5.9 selects slot 5 (SHOBHANA under ENG); any
        /// value from 0 up to just under 28 lands in the table, and 28.0 or more throws.
        /// </summary>
        internal string yogaNameFetchig(double yogaNo)
        {
            int yogaID = (int)yogaNo;
            string[] yogaNameList = yogaName();
            // Indexes the freshly built table directly, with no bounds check of its own.
            return yogaNameList[yogaID];
        }

        /// <summary>
        /// Two-entry 0-based table: 0 gives Uttarayana and 1 gives Dakshinayana under ENG, and any
        /// other value throws.
        /// </summary>
        internal string getAyanaName(int ayanaNo)
        {
            string[] ayanaNameList = new string[2];
            if (ConfigValue.langCode == "KAN")
            {
                ayanaNameList = new string[]{ "ಉತ್ತರಾಯಣ", 
                "ದಕ್ಷಿಣಾಯನ" };
            }
            if (ConfigValue.langCode == "ENG")
            {
                ayanaNameList = new string[]{ "Uttarayana",  
                "Dakshinayana"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                ayanaNameList = new string[] { "ഉത്തരായണം", 
                    "ദക്ഷിണായനം",  
                };
            }
            return ayanaNameList[ayanaNo];
        }
        /// <summary>
        /// Also 0-based: 0 selects the Shukla (waxing) fortnight and 1 the Krishna (waning)
        /// fortnight; any other value throws.
        /// </summary>
        internal string getPakshaName(int pakshaNo)
        {
            string[] pakshaNameList = new string[2];
            if (ConfigValue.langCode == "KAN")
            {
                pakshaNameList = new string[]{ "ಶುಕ್ಲ ಪಕ್ಷ", 
                "ಕೃಷ್ಣ ಪಕ್ಷ"};
            }
            if (ConfigValue.langCode == "ENG")
            {
                pakshaNameList = new string[]{ "Shukla Paksha",  
                "Krishna Paksha"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                pakshaNameList = new string[] { "ശുക്ലപക്ഷം", 
                    "കൃഷ്ണപക്ഷം",  
                };
            }
            return pakshaNameList[pakshaNo];
        }
        /// <summary>
        /// Weekday names indexed from 0 with Sunday first, the same order as .NET's DayOfWeek, so 0
        /// gives Sunday and 6 gives Saturday under ENG.
        /// </summary>
        internal string varaNames(int varaNo)
        {
            string[] varaNameList = new string[7];
            if (ConfigValue.langCode == "KAN")
            {
                varaNameList = new string[]{ "ಆದಿತ್ಯವಾರ", 
                "ಸೋಮವಾರ",  
                "ಮಂಗಳವಾರ",  
                "ಬುಧವಾರ",  
                "ಗುರುವಾರ",  
                "ಶುಕ್ರವಾರ",  
                "ಶನಿವಾರ"
                };
            }
            if (ConfigValue.langCode == "ENG")
            {
                varaNameList = new string[]{
                "Sunday", 
                "Monday", 
                "Tuesday", 
                "Wednesday", 
                "Thursday", 
                "Friday", 
                "Saturday" }; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                varaNameList = new string[] { "ഞായറാഴ്ച",
                    "തിങ്കളാഴ്ച",
                    "ചൊവ്വാഴ്ച", 
                    "ബുധനാഴ്ച",  
                    "വ്യാഴാഴ്ച",  
                    "വെള്ളിയാഴ്ച",  
                    "ശനിയാഴ്ച"
                };
            }
            // Values outside 0–6 throw; a DayOfWeek value cast to int always falls inside that
            // range.
            return varaNameList[varaNo];
        }
        /// <summary>
        /// Karana table with an empty slot 0 and eleven names at codes 1–11, from Bhava Karana to
        /// Kimsthughna Karana under ENG; 12 or more throws.
        /// </summary>
        internal string getKaranaName(int karanaNo)
        {
            string[] karanaNameList = new string[12];
            if (ConfigValue.langCode == "KAN")
            {
                karanaNameList = new string[]{ "",
                "ಬವ ಕರಣ ",
                "ಬಾಲವ ಕರಣ ",
                "ಕೌಲವ ಕರಣ ",
                "ತೈತಿಲ ಕರಣ ",
                "ಗರಜ ಕರಣ ",
                "ವಣಿಜ ಕರಣ ",
                "ಭದ್ರ ಕರಣ ",
                "ಶಕುನಿ ಕರಣ",
                "ಚತುಷ್ಪಾತ್ ಕರಣ",
                "ನಾಗವಾನ್ ಕರಣ",
                "ಕಿಂಸ್ತುಘ್ನ ಕರಣ"};
            }
            if (ConfigValue.langCode == "ENG")
            {
                karanaNameList = new string[]{ "",
                "Bhava Karana", 
                "Baalava Karana", 
                "Kaulava Karana", 
                "Taitila Karana", 
                "Garaja Karana", 
                "Vanija Karana",  
                "Bhadra Karana", 
                "Shakuni Karana", 
                "Chatushpath Karana", 
                "Nagavan Karana", 
                "Kimsthughna Karana"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                karanaNameList = new string[] { "",
                "സിംഹ കരണ", 
                "പുലി കരണ", 
                "പന്നി കരണ", 
                "കഴുത കരണ", 
                "ആന കരണ", 
                "പശു കരണ", 
                "വിഷ്ടി കരണ", 
                "ശകുനി കരണ", 
                "ചതുഷ്പാല്‍ കരണ", 
                "നാഗവാന്‍ കരണ", 
                "കിംസ്തുഘ്ന കരണ"};
            }
            // Code 0 returns the empty slot 0 rather than failing.
            return karanaNameList[karanaNo];
        }
        /// <summary>
        /// Returns the whole 12-slot planet table so callers can loop over it or index it; slot 0
        /// is empty and codes 1–11 run RAVI, CHANDRA, KUJA, BUDHA, GURU, SHUKRA, SHANI, RAHU,
        /// KETHU, LAGNA, MANDI under ENG.
        /// </summary>
        internal string[] grahaNameList()
        {
            string[] grahaList = new string[12];
            if (ConfigValue.langCode == "KAN")
            {
                grahaList = new string[]{ "", "ರವಿ", 
                "ಚಂದ್ರ", 
                "ಕುಜ", 
                "ಬುಧ", 
                "ಗುರು", 
                "ಶುಕ್ರ", 
                "ಶನಿ", 
                "ರಾಹು", 
                "ಕೇತು", 
                "ಲಗ್ನ", 
                "ಮಾಂದಿ"};
            }
            if (ConfigValue.langCode == "ENG")
            {
                grahaList = new string[]{ "",
                "RAVI", 
                "CHANDRA",
                "KUJA",  
                "BUDHA",  
                "GURU", 
                "SHUKRA",  
                "SHANI",  
                "RAHU", 
                "KETHU", 
                "LAGNA", 
                "MANDI"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                grahaList = new string[] { "", 
                    "രവി", 
                    "ചന്ദ്ര", 
                    "കുജ", 
                    "ബുധ", 
                    "ഗുരു", 
                    "ശുക്ര", 
                    "മന്ദ", 
                    "സര്‍പ", 
                    "ശിഖി", 
                    "ലഗ്നം",
                    "മാന്ദി"};
            }
            return grahaList;
        }
        /// <summary>
        /// Builds the full table and picks one entry, so code 10 gives LAGNA and 11 gives MANDI
        /// under ENG; codes from getAshtaMangalaGraha cannot be passed here because that table
        /// orders the planets differently.
        /// </summary>
        internal string getGrahaName(int grahacode)
        {
            string[] grahaDetails = grahaNameList();
            // Numbers 12 or higher, or negative numbers, throw IndexOutOfRangeException.
            return grahaDetails[grahacode];
        }
        /// <summary>
        /// Maps codes 1–12 to a planet name with repeats, listing the lord of each sign in zodiac
        /// order from Mesha: 1 and 8 give Kuja, 2 and 7 Shukra, 3 and 6 Budha, 4 Chandra, 5 Ravi, 9
        /// and 12 Guru, 10 and 11 Shani under ENG.
        /// </summary>
        internal string getSapthaVargaGrahaName(int grahaCode)
        {
            string[] grahaDetails = new string[13];
            if (ConfigValue.langCode == "KAN")
            {
                grahaDetails = new string[]{ "", 
                    "ಕುಜ", 
                    "ಶುಕ್ರ", 
                    "ಬುಧ",
                    "ಚಂದ್ರ",
                    "ರವಿ", 
                    "ಬುಧ", 
                    "ಶುಕ್ರ", 
                    "ಕುಜ", 
                    "ಗುರು",
                    "ಶನಿ", 
                    "ಶನಿ", 
                    "ಗುರು"};
            }
            if (ConfigValue.langCode == "ENG")
            {
                grahaDetails = new string[]{ "",
                "Kuja", 
                "Shukra", 
                "Budha",  
                "Chandra",  
                "Ravi", 
                "Budha",  
                "Shukra",  
                "Kuja", 
                "Guru", 
                "Shani", 
                "Shani",  
                "Guru"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                grahaDetails = new string[] { "", 
                    "കുജ", 
                    "ശുക്ര", 
                    "ബുധ", 
                    "ചന്ദ്ര", 
                    "രവി", 
                    "ബുധ", 
                    "ശുക്ര", 
                    "കുജ", 
                    "ഗുരു", 
                    "മന്ദ", 
                    "മന്ദ",   
                    "ഗുരു"
                    };
            }
            // Code 0 gives the empty slot and 13 or more throws.
            return grahaDetails[grahaCode];
        }
        /// <summary>
        /// Five planets at codes 1–5 in the order Kuja, Shani, Guru, Budha, Shukra under ENG; slot
        /// 0 is empty and 6 or more throws.
        /// </summary>
        internal string getTrimshamshaGrahaName(int grahaCode)
        {
            string[] grahaDetails = new string[6];
            if (ConfigValue.langCode == "KAN")
            {
                grahaDetails = new string[]{ "", 
                    "ಕುಜ", 
                    "ಶನಿ", 
                    "ಗುರು",
                    "ಬುಧ",
                    "ಶುಕ್ರ"};
            }
            if (ConfigValue.langCode == "ENG")
            {
                grahaDetails = new string[]{ "",
                "Kuja", 
                "Shani", 
                "Guru",  
                "Budha",  
                "Shukra"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                grahaDetails = new string[] { "", 
                    "കുജ", 
                    "മന്ദ", 
                    "ഗുരു", 
                    "ബുധ", 
                    "ശുക്ര"  
                    };
            }
            return grahaDetails[grahaCode];
        }
        /// <summary>
        /// Codes 1–4 alternate the two names as Ravi, Chandra, Chandra, Ravi. Unlike most methods
        /// in this class, the three language tests here form a single if–else chain.
        /// </summary>
        internal string getHoraGrahaName(int grahaCode)
        {
            string[] grahaDetails = new string[5];
            if (ConfigValue.langCode == "KAN")
            {
                grahaDetails = new string[]{ "", "ರವಿ", "ಚಂದ್ರ", "ಚಂದ್ರ", "ರವಿ" };
            }
            else if (ConfigValue.langCode == "ENG")
            {
                grahaDetails = new string[]{ "", "Ravi", "Chandra", "Chandra", "Ravi" }; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                grahaDetails = new string[] { "", "രവി", "ചന്ദ്ര", "ചന്ദ്ര", "രവി" };
            }

            // Code 0 gives the empty slot and 5 or more throws.
            return grahaDetails[grahaCode];
        }
        /// <summary>
        /// 0 gives Sama and 1 gives Vakra, the label for retrograde motion; other values throw.
        /// </summary>
        internal string getGathiName(int i)
        {
            string[] gathiNameList = new string[2];
            if (ConfigValue.langCode == "KAN")
            {
                gathiNameList = new string[]{ "ಸಮ", "ವಕ್ರ" };
            }
            if (ConfigValue.langCode == "ENG")
            {
                gathiNameList = new string[]{ "Sama", "Vakra"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                gathiNameList = new string[] { "സമ", "വക്ര"};
            }
            return gathiNameList[i];
        }
        /// <summary>
        /// Returns the localized word for a total; an unhandled language code leaves string.Empty
        /// in place, so this method never throws.
        /// </summary>
        internal string getTotalWord()
        {
            string retVal=string.Empty;
            if (ConfigValue.langCode == "KAN")
            {
                retVal = "ಮೊತ್ತ";
            }
            if (ConfigValue.langCode == "ENG")
            {
                retVal = "Total";
            }
            else if (ConfigValue.langCode == "MAL")
            {
                retVal = "മൊത്തം";
            }
            return retVal;
        }
        /// <summary>
        /// Eight planets at codes 1–8 in their own order: RAVI, KUJA, GURU, BUDHA, SHUKRA, SHANI,
        /// CHANDRA, RAHU under ENG. So code 2 here is KUJA while getGrahaName(2) is CHANDRA, and
        /// Kethu, Lagna and Mandi have no code in this table.
        /// </summary>
        internal string getAshtaMangalaGraha(int grahaCode)
        {
            string [] ashtaMangalaGraha = new string[9];
            if (ConfigValue.langCode == "KAN")
            {
                ashtaMangalaGraha = new string[] { "", "ರವಿ", "ಕುಜ", "ಗುರು", "ಬುಧ", "ಶುಕ್ರ", "ಶನಿ", "ಚಂದ್ರ", "ರಾಹು" };
            }
            if (ConfigValue.langCode == "ENG")
            {
                ashtaMangalaGraha = new string[] { "", "RAVI", "KUJA", "GURU", "BUDHA", "SHUKRA", "SHANI", "CHANDRA", "RAHU" }; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                ashtaMangalaGraha = new string[] { "", "രവി", "കുജ", "ഗുരു", "ബുധ", "ശുക്ര", "മന്ദ", "ചന്ദ്ര", "സര്‍പ" };
            }
            return ashtaMangalaGraha[grahaCode];
        }
        /// <summary>
        /// Codes 1–8 after an empty slot 0: DHWAJA, DHOOMA, SIMHA, SHWANA, VRUSHABHA, KHARA, GAJA,
        /// KAKA under ENG; 9 or more throws.
        /// </summary>
        internal string getYoniName(int yoniCode)
        {
            string[] yoniArr = new string[9];
            if (ConfigValue.langCode == "KAN")
            {
                yoniArr = new string[] { "",
                    "ಧ್ವಜ",
                    "ಧೂಮ",
                    "ಸಿಂಹ",
                    "ಶ್ವಾನ",
                    "ವೃಷಭ",
                    "ಖರ",
                    "ಗಜ",
                    "ಕಾಕ"};
            }
            if (ConfigValue.langCode == "ENG")
            {
                yoniArr = new string[] { "", 
                    "DHWAJA", 
                    "DHOOMA", 
                    "SIMHA", 
                    "SHWANA",  
                    "VRUSHABHA", 
                    "KHARA",  
                    "GAJA",  
                    "KAKA"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                yoniArr = new string[] { "",
                    "ധ്വജ",
                    "ധൂമ",
                    "സിംഹ",
                    "ശ്വാന",
                    "വൃഷഭ",
                    "ഖര",
                    "ഗജ",
                    "കാക"
                };
            }
            return yoniArr[yoniCode];
        }
        /// <summary>
        /// Same 1–8 layout as getYoniName but a different list; only slots 3, 4 and 7 (SIMHA,
        /// SHWANA, GAJA) coincide with the yoni table, so the two lookups cannot share a table.
        /// </summary>
        internal string getJanthuName(int jantuCode)
        {
            string[] janthuNames = new string[9];
            if (ConfigValue.langCode == "KAN")
            {
                janthuNames = new string[]{ "",
                    "ಗರುಡ", 
                    "ಮಾರ್ಜಾರ",
                    "ಸಿಂಹ",
                    "ಶ್ವಾನ",
                    "ಸರ್ಪ",
                    "ಆಖು",
                    "ಗಜ",
                    "ಶಶ"};

            }
            if (ConfigValue.langCode == "ENG")
            {
                janthuNames = new string[]{ "", 
                    "GARUDA", 
                    "MAARJARA", 
                    "SIMHA",
                    "SHWANA",  
                    "SARPA",  
                    "AAKHU", 
                    "GAJA",  
                    "SHASHA"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                janthuNames = new string[] { "",
                    "ഗരുഡ", 
                    "മാര്‍ജാര", 
                    "സിംഹ", 
                    "ശ്വാന", 
                    "സര്‍പ", 
                    "ആഖു", 
                    "ഗജ", 
                    "ശശ"
                };
            }
            return janthuNames[jantuCode];
        }
        /// <summary>
        /// Codes 1–8 map to five elements with repeats: 1 and 3 give PRUTHVI, 2 AGNI, 4 and 8
        /// AKASHA, 5 and 7 JALA, 6 VAYU under ENG, so an element name alone does not identify the
        /// code.
        /// </summary>
        internal string getPanchaBhootaName(int pButaCode)
        {
            string[] pancaBhootaNames = new string[9];
            if (ConfigValue.langCode == "KAN")
            {
                pancaBhootaNames = new string[]{ "",
                "ಪೃಥ್ವಿ",
                "ಅಗ್ನಿ",
                "ಪೃಥ್ವಿ",
                "ಆಕಾಶ",
                "ಜಲ",
                "ವಾಯು",
                "ಜಲ",
                "ಆಕಾಶ"};

            }
            if (ConfigValue.langCode == "ENG")
            {
                pancaBhootaNames = new string[]{ "", 
                    "PRUTHVI", 
                    "AGNI", 
                    "PRUTHVI",
                    "AKASHA",  
                    "JALA",  
                    "VAYU", 
                    "JALA",  
                    "AKASHA"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                pancaBhootaNames = new string[] { "",
                    "പൃഥ്വി", 
                    "അഗ്നി", 
                    "പൃഥ്വി", 
                    "ആകാശ", 
                    "ജല", 
                    "വായു", 
                    "ജല", 
                    "ആകാശ"
                };
            }
            return pancaBhootaNames[pButaCode];
        }
        /// <summary>
        /// Nine-entry table indexed from 0, with Janma at 0 and Parama Maithra at 8; callers
        /// counting taras from 1 must subtract one first, and 9 or more throws.
        /// </summary>
        internal string getTaraName(int taraCode)
        {
            string[] taraArr = new string[9];
            if (ConfigValue.langCode == "KAN")
            {
                taraArr = new string[]{ "ಜನ್ಮ",
                    "ಸಂಪತ್",
                    "ವಿಪತ್",
                    "ಕ್ಷೇಮ",
                    "ಪ್ರತ್ಯರ",
                    "ಸಾಧಕ",
                    "ವಧ",
                    "ಮೈತ್ರ",
                    "ಪರಮ ಮೈತ್ರ"
                };
            }
            if (ConfigValue.langCode == "ENG")
            {
                taraArr = new string[]{ "Janma", 
                    "Sampath", 
                    "Vipath", 
                    "Kshema", 
                    "Prathyara", 
                    "Sadhaka",  
                    "Vadha", 
                    "Maithra", 
                    "Parama Maithra"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                taraArr = new string[] { "ജന്മ", 
                    "സമ്പല്‍", 
                    "വിപല്‍", 
                    "ക്ഷേമ", 
                    "പ്രത്യര", 
                    "സാധക", 
                    "വധ", 
                    "മൈത്ര", 
                    "പരമമൈത്ര"
                    };
            }
            return taraArr[taraCode];
        }
        /// <summary>
        /// Returns the 13-slot house-name table whole; slot 0 is empty and houses 1–12 run Lagna
        /// through Dwadasha, so a house number indexes it without adjustment.
        /// </summary>
        internal string[] getPositionNames()
        {
           string[] positionNames = new string[13];
            if (ConfigValue.langCode == "KAN")
            {
                positionNames = new string[] { "",
                    "ಲಗ್ನ",
                    "ದ್ವಿತೀಯ",
                    "ತೃತೀಯ",
                    "ಚತುರ್ಥ", 
                    "ಪಂಚಮ", 
                    "ಷಷ್ಠ",
                    "ಸಪ್ತಮ",
                    "ಅಷ್ಟಮ",
                    "ನವಮ",
                    "ದಶಮ",
                    "ಏಕಾದಶ",
                    "ದ್ವಾದಶ"
                };
            }
            if (ConfigValue.langCode == "ENG")
            {
                positionNames = new string[] { "", 
                    "Lagna", 
                    "Dwiteeya", 
                    "Triteeya", 
                    "Chaturtha", 
                    "Panchama", 
                    "Shashta", 
                    "Sapthama", 
                    "Ashtama", 
                    "Navama", 
                    "Dashama", 
                    "Ekadasha", 
                    "Dwadasha"
                    }; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                positionNames = new string[] { "",
                    "ലഗ്നം",
                    "ദ്വിതീയ",
                    "തൃതീയ",
                    "ചതുര്‍ഥ",
                    "പഞ്ചമ", 
                    "ഷഷ്ഠ",
                    "സപ്തമ", 
                    "അഷ്ടമ",
                    "നവമ",
                    "ദശമ",
                    "ഏകാദശ",
                    "ദ്വാദശ"
                };
            }
            return positionNames;
        }
        /// <summary>
        /// Codes 1–3 name the first (Adi), middle (Madhya) and last (Antya) drekkana of the Lagna;
        /// code 0 gives the empty slot and 4 or more throws.
        /// </summary>
        internal string getDrekanaName(int drekanaPos)
        {
            string[] drekanaList = new string[4];
            if (ConfigValue.langCode == "KAN")
            {
                drekanaList = new string[] { "",
                    "ಆದಿದ್ರೇಕ್ಕಾಣ ಲಗ್ನ",
                    "ಮಧ್ಯದ್ರೇಕ್ಕಾಣ ಲಗ್ನ",
                    "ಅಂತ್ಯದ್ರೇಕ್ಕಾಣ ಲಗ್ನ"};

            }
            if (ConfigValue.langCode == "ENG")
            {
                drekanaList = new string[] { "", 
                    "AdiDrekkana Lagna", 
                    "MadhyaDrekkana Lagna", 
                    "AntyaDrekkana Lagna" };
            }
            else if (ConfigValue.langCode == "MAL")
            {
                drekanaList = new string[] { "",
                    "ആദിദ്രേക്കാണലഗ്നത്തില്‍",
                    "മധ്യദ്രേക്കാണലഗ്നത്തില്‍",
                    "അന്ത്യദ്രേക്കാണലഗ്നത്തില്‍"
                };
            }
            return drekanaList[drekanaPos];
        }
        /// <summary>
        /// Same layout and order as grahaNameList except slot 10, which reads UDAYA instead of
        /// LAGNA, so every other code names the same planet in both tables.
        /// </summary>
        internal string[] prashnaGrahaNameList()
        {
            string[] grahaList = new string[12];
            if (ConfigValue.langCode == "KAN")
            {
                grahaList = new string[]{ "", "ರವಿ", 
                "ಚಂದ್ರ", 
                "ಕುಜ", 
                "ಬುಧ", 
                "ಗುರು", 
                "ಶುಕ್ರ", 
                "ಶನಿ", 
                "ರಾಹು", 
                "ಕೇತು", 
                "ಉದಯ",  
                "ಮಾಂದಿ"};
            }
            if (ConfigValue.langCode == "ENG")
            {
                grahaList = new string[]{ "",
                "RAVI", 
                "CHANDRA",
                "KUJA",  
                "BUDHA",  
                "GURU", 
                "SHUKRA",  
                "SHANI",  
                "RAHU", 
                "KETHU", 
                "UDAYA", 
                "MANDI"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                grahaList = new string[] { "", 
                    "രവി", 
                    "ചന്ദ്ര", 
                    "കുജ", 
                    "ബുധ", 
                    "ഗുരു", 
                    "ശുക്ര", 
                    "മന്ദ", 
                    "സര്‍പ", 
                    "ശിഖി", 
                    "ഉദയ",  
                    "മാന്ദി"};
            }
            return grahaList;
        }
        /// <summary>
        /// Returns five labels at slots 1–5 after an empty slot 0; the ENG entries are
        /// abbreviations (Swa, La, Ch, Spr, Tha), and the KAN and MAL entries are short forms too.
        /// </summary>
        internal string[] shadaruda()
        {
            string[] pronameNames = new string[6];
            if (ConfigValue.langCode == "KAN")
            {
                pronameNames = new string[] { "",
                    "ಸ್ವರ್ಣ",
                    "ಲ.ಅಂ",
                    "ಛತ್ರ",
                    "ಸ್ಪೃ",
                    "ತಾ"
                };

            }
            if (ConfigValue.langCode == "ENG")
            {
                pronameNames = new string[] { "", 
                    "Swa", 
                    "La", 
                    "Ch", 
                    "Spr", 
                    "Tha" }; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                pronameNames = new string[] { "",
                    "സ്വര്‍",
                    "ല.അം",
                    "ഛ",
                    "സ്പൃ",
                    "താ"

                };
            }
            return pronameNames;
        }

        /// <summary>
        /// Six seasons at slots 1–6 after an empty slot 0, with Vasantha first and Shishira last
        /// under ENG; the three language tests form a single if–else chain.
        /// </summary>
        internal string[] ruthuNameList()
        {
            string[] ruthuNames = new string[7];
            if (ConfigValue.langCode == "KAN")
            {
                ruthuNames = new string[]{ "", "ವಸಂತ", 
                "ಗ್ರೀಷ್ಮ", 
                "ವರ್ಷ", 
                "ಶರತ್",
                "ಹೇಮಂತ",
                "ಶಿಶಿರ"};
            }
            else if (ConfigValue.langCode == "ENG")
            {
                ruthuNames = new string[]{ "",
                "Vasantha", 
                "Greeshma",
                "Varsha",  
                "Sharath",  
                "Hemantha", 
                "Shishira"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                ruthuNames = new string[] { "", 
                    "വസന്ത", 
                    "ഗ്രീഷ്മ", 
                    "വര്‍ഷ", 
                    "ശരത് ", 
                    "ഹേമന്ത", 
                    "ശിശിര"};
            }
            return ruthuNames;
        }

        /// <summary>
        /// Overload taking a season code that indexes the table built by the parameterless version,
        /// so code 1 gives Vasantha and 6 gives Shishira under ENG; 7 or more throws.
        /// </summary>
        internal string ruthuNameList(int ruthuCode)
        {

            string[] ruthuNames = ruthuNameList();
            return ruthuNames[ruthuCode];
        }

        /// <summary>
        /// Names of the sixty-year cycle at slots 1–60 after an empty slot 0, from Prabhava to
        /// Kshaya; callers must reduce a year to 1–60 first, since 61 throws and 0 returns the
        /// empty slot.
        /// </summary>
        internal string samvathsaraNameList(int samvathID)
        {

            string[] samvatharNameList = new string[61];
            if (ConfigValue.langCode == "KAN")
            {
                // The comma after the last Kannada entry is allowed by C# and adds no element, so
                // this table also has 61 slots.
                samvatharNameList = new string[]{ "",
                    "ಪ್ರಭವ",
                    "ವಿಭವ",
                    "ಶುಕ್ಲ",
                    "ಪ್ರಮೋದ",
                    "ಪ್ರಜಾಪತಿ",
                    "ಅಂಗಿರಾ",
                    "ಶ್ರೀಮುಖ",
                    "ಭಾವ",
                    "ಯುವ",
                    "ಧಾತೃ",
                    "ಈಶ್ವರ",
                    "ಬಹುಧಾನ್ಯ",
                    "ಪ್ರಮಾಥಿ",
                    "ವಿಕ್ರಮ",
                    "ವೃಷ",
                    "ಚಿತ್ರಭಾನು",
                    "ಸುಭಾನು",
                    "ತಾರಣ",
                    "ಪಾರ್ಥಿವ",
                    "ವ್ಯಯ",
                    "ಸರ್ವಜಿತು",
                    "ಸರ್ವಧಾರಿ",
                    "ವಿರೋದಿ",
                    "ವಿಕೃತಿ",
                    "ಖರ",
                    "ನಂದನ",
                    "ವಿಜಯ",
                    "ಜಯ",
                    "ಮನ್ಮಥ",
                    "ದುರ್ಮುಖ",
                    "ಹೇಮಲಂಬಿ",
                    "ವಿಲಂಬಿ",
                    "ವಿಕಾರಿ",
                    "ಶಾರ್ವರಿ",
                    "ಪ್ಲವ",
                    "ಶುಭಕೃತ್",
                    "ಶೋಭಕೃತ್",
                    "ಕ್ರೋದಿ",
                    "ವಿಶ್ವಾವಸು",
                    "ಪರಾಭವ",
                    "ಪ್ಲವಂಗ",
                    "ಕೀಲಕ",
                    "ಸೌಮ್ಯ",
                    "ಸಾಧಾರಣ",
                    "ವಿರೋಧಿಕೃತ್",
                    "ಪರಿಧಾವಿ",
                    "ಪ್ರಮಾದಿ",
                    "ಆನಂದ",
                    "ರಾಕ್ಷಸ",
                    "ಅನಲ",
                    "ಪಿಂಗಲ",
                    "ಕಾಲಯುಕ್ತ",
                    "ಸಿದ್ಧಾರ್ಥ",
                    "ರೌದ್ರ",
                    "ದುರ್ಮತಿ",
                    "ದುಂದುಭಿ",
                    "ರುಧಿರೋದ್ಗಾರಿ",
                    "ರಕ್ತಾಕ್ಷಿ",
                    "ಕ್ರೋಧನ",
                    "ಕ್ಷಯ",
                };

            }
            if (ConfigValue.langCode == "ENG")
            {
                samvatharNameList = new string[] { "",
                    "Prabhava", 
                    "Vibhava", 
                    "Shukla", 
                    "Pramoda", 
                    "Prajapathi", 
                    "Angira", 
                    "Sreemukha", 
                    "Bhava", 
                    "Yuva", 
                    "Dhatru", 
                    "Ishwara", 
                    "Bahudhanya", 
                    "Pramathi", 
                    "Vikrama", 
                    "Vrisha", 
                    "Chitrabhanu", 
                    "Subhanu", 
                    "Tarana", 
                    "Parthiva", 
                    "Vyaya", 
                    "Sarvajith", 
                    "Sarvadhari", 
                    "Virodhi", 
                    "Vikruthi", 
                    "Khara", 
                    "Nandana", 
                    "Vijaya", 
                    "Jaya", 
                    "Manmatha", 
                    "Durmukha", 
                    "Hemalambi", 
                    "Vilambi", 
                    "Vikari", 
                    "Sharvari", 
                    "Plava", 
                    "Shubhakrut", 
                    "Shobhakrut", 
                    "Krodhi", 
                    "Vishwavasu", 
                    "Parabhava", 
                    "Plavanga", 
                    "Keelaka", 
                    "Sawmya", 
                    "Sadharana", 
                    "Virodhikrut", 
                    "Paridhavi", 
                    "Pramadi", 
                    "Ananda", 
                    "Rakshasa", 
                    "Anala", 
                    "Pingala", 
                    "Kalayuktha", 
                    "Siddartha", 
                    "Raudra", 
                    "Durmathi", 
                    "Dundubhi", 
                    "Rudhirodgari", 
                    "Rakthakshi", 
                    "Krodhana", 
                    "Kshaya"}; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
                samvatharNameList = new string[] { "",
                    "പ്രഭവ", 
                    "വിഭവ", 
                    "ശുക്ല", 
                    "പ്രമോദ", 
                    "പ്രജാപതി", 
                    "ആംഗീരസ", 
                    "ശ്രീമുഖ", 
                    "ഭാവ", 
                    "യുവ", 
                    "ധാതു", 
                    "ഈശ്വര", 
                    "ബഹുധാന്യ", 
                    "പ്രമാഥി", 
                    "വിക്രമ", 
                    "വൃഷ", 
                    "ചിത്രഭാനു", 
                    "സുഭാനു",
                    "താരണ", 
                    "പാര്‍ത്ഥിവ", 
                    "വ്യയ", 
                    "സര്‍വജില്‍", 
                    "സര്‍വധാരി", 
                    "വിരോധി", 
                    "വികൃതി", 
                    "ഖര", 
                    "നന്ദന", 
                    "വിജയ", 
                    "ജയ", 
                    "മന്മഥ", 
                    "ദുര്‍മ്മുഖി",
                    "ഹേവിളംബി", 
                    "വിളംബി", 
                    "വികാരി", 
                    "ശാര്‍വ്വരി", 
                    "പ്ലവ",
                    "ശുഭകൃല്‍", 
                    "ശോഭകൃല്‍", 
                    "ക്രോധി", 
                    "വിശ്വാവസു", 
                    "പരാഭവ", 
                    "പ്ലവംഗ", 
                    "കീലക", 
                    "സൗമ്യ", 
                    "സാധാരണ", 
                    "വിരോധികൃല്‍", 
                    "പരിധാവി", 
                    "പ്രമാദി", 
                    "ആനന്ദ", 
                    "രാക്ഷസ", 
                    "നള", 
                    "പിംഗള", 
                    "കാലയുക്തി", 
                    "സിദ്ധാര്‍ത്ഥി", 
                    "രൗദ്രി", 
                    "ദുര്‍മ്മതി", 
                    "ദുന്ദുഭി", 
                    "രുധിരോധ്ഗാരി", 
                    "രക്താക്ഷി", 
                    "ക്രോധന", 
                    "ക്ഷയ"
                    };
            }
            return samvatharNameList[samvathID];
        }

        /// <summary>
        /// Solar month names at slots 1–12 using the sign names from Mesha to Meena, so callers
        /// pass a 1-based month here where rashiNameFetching takes a 0-based sign.
        /// </summary>
        internal string souraMasaList(int masaID)
        {
            // The final branch is a plain else, so any code other than KAN or ENG, not only MAL,
            // gets the Malayalam table and this null-filled array is always replaced.
            string[] masaList = new string[13];
            if (ConfigValue.langCode == "KAN")
            {
                masaList = new string[]{ "", 
                "ಮೇಷ",
                "ವೃಷಭ",
                "ಮಿಥುನ",
                "ಕರ್ಕಟಕ",
                "ಸಿಂಹ",
                "ಕನ್ಯಾ",
                "ತುಲ",
                "ವೃಶ್ಚಿಕ",
                "ಧನು",
                "ಮಕರ",
                "ಕುಂಭ",
                "ಮೀನ"
                }; 
            }
            else if (ConfigValue.langCode == "ENG")
            {
                masaList = new string[]{ "",
                    "Mesha", 
                    "Vrishabha", 
                    "Mithuna", 
                    "Karkataka", 
                    "Simha", 
                    "Kanya", 
                    "Thula", 
                    "Vrushchika", 
                    "Dhanu",
                    "Makara",
                    "Kumbha",
                    "Meena"
                }; 
            }
            else
            {
                masaList = new string[] { "",
                    "മേട",
                    "എടവ",
                    "മിഥുന",
                    "കര്‍ക്കടക",
                    "ചിങ്ങ",
                    "കന്നി",
                    "തുലാ",
                    "വൃശ്ചിക",
                    "ധനു",
                    "മകര",
                    "കുംഭ",
                    "മീന"
                };
            }
            return masaList[masaID];
        }
	
        /// <summary>
        /// Builds a lunar month name from masaID 1–12 (1 = Chaitra, 12 = Phalguna under ENG) and a
        /// qualifier code adition 1–3 taken from Nija, Adhika and Kshaya. A positive adition puts
        /// the qualifier and a space in front, so (5, 2) gives "Adhika Shravana" and (1, 1) gives
        /// "Nija Chaitra"; zero or less returns the bare month.
        /// </summary>
        internal string chandraMasaList(int masaID,int adition)
        {
            // Both tables start as null-filled arrays; under an unhandled language code a positive
            // adition gives just " ", because C# concatenation treats null strings as empty, and a
            // bare lookup returns null.
            string[] adhikaAvamList = new string[4];
            string [] masaList = new string[13];
            string addNameWithMasaName=string.Empty;
            if (ConfigValue.langCode == "KAN")
            {
		// Slot 0 of the qualifier table is never read, because the adition > 0 test below sends 0
		// to the bare month.
		adhikaAvamList = new string[]{ "", 
                        "ನಿಜ",
                        "ಅಧಿಕ",
                        "ಕ್ಷಯ"
                    };
                masaList = new string[]{ "", 
                        "ಚೈತ್ರ",
                        "ವೈಶಾಖ",
                        "ಜ್ಯೇಷ್ಠ",
                        "ಆಷಾಢ",
                        "ಶ್ರಾವಣ",
                        "ಭಾದ್ರಪದ",
                        "ಆಶ್ವಯುಜ",
                        "ಕಾರ್ತಿಕ",
                        "ಮಾರ್ಗಶಿರ",
                        "ಪೌಷ",
                        "ಮಾಘ",
                        "ಫಾಲ್ಗುನ"
                    }; 
            }
            else if (ConfigValue.langCode == "ENG")
            {
		adhikaAvamList = new string[]{ "", 
                        "Nija", 
                        "Adhika", 
                        "Kshaya"
                    };
                masaList = new string[]{ "",
                        "Chaitra",
                        "Vaishakha",
                        "Jyeshta",
                        "Ashadha",
                        "Shravana",
                        "Bhadrapada",
                        "Ashwina",
                        "Karthika",
                        "Margashira",
                        "Pushya",
                        "Magha",
                        "Phalguna"
                    }; 
            }
            else if (ConfigValue.langCode == "MAL")
            {
		adhikaAvamList = new string[] { "", 
                        "നിജ", 
                        "അധിക", 
                        "ക്ഷയ"
                     };
                masaList = new string[] { "",
                    "ചൈത്ര",
                    "വൈശാഖ",
                    "ജ്യേഷ്ഠ",
                    "ആഷാഢ",
                    "ശ്രാവണ",
                    "ഭാദ്രപദ",
                    "ആശ്വയുജ",
                    "കാര്‍തിക",
                    "മാര്‍ഗശിര",
                    "പുഷ്യ",
                    "മാഘ",
                    "ഫാല്ഗുന"
                };
            }
            // A value above 3 passes this test but throws IndexOutOfRangeException on the
            // qualifier table, and masaID is checked only by the array index.
            if (adition > 0)
            {
                addNameWithMasaName = adhikaAvamList[adition] + " " + masaList[masaID];
			}
			else{
                // Zero or negative adition skips the qualifier table entirely, so no index on it
                // runs.
                addNameWithMasaName = masaList[masaID];
			}
			return(addNameWithMasaName);
        }
    }
}
