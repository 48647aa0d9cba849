/*
 * Maps the numeric codes and keys used by the prashna calculations to display labels in the
 * language set by HoroCommon.ConfigValue.langCode, with Kannada, English and Malayalam tables.
 * Each method rebuilds its table on every call, then either indexes it with the caller's code or
 * hands back the whole array or a key-to-label Hashtable. The class keeps no state of its own; the
 * configured language code is its only shared input and is read on each call, so a change takes
 * effect on the next call. Several tables put an empty string at index 0 so that codes counted
 * from one land directly on their position.
 */
using System;
using System.Collections;

namespace PrashnaMarga
{
    class PrashnaName
    {
        /// <summary>
        /// Codes run from 1 to 8 because index 0 holds an empty string; for example, code 2 with
        /// "ENG" gives "Arogyam". Any value below 0 or above 8 throws IndexOutOfRangeException.
        /// </summary>
        internal string getDinashtaBhagaNames(int no)
        {
            // If the language code matches none of the three branches, this nine-slot array of
            // nulls is the one indexed, so a valid code then yields null rather than throwing.
            string[] names = new string[9];
            // The comparison upper-cases the configured code, so "kan" and "KAN" select the same
            // table.
            if (HoroCommon.ConfigValue.langCode.ToUpper() == "KAN")
            {
                names = new string[] { "", "ದೀನತಾ", "ಆರೋಗ್ಯಂ", "ಪರಿರಕ್ಷಣೀಯ ಮರಣಂ", "ಸರ್ವಾಂಗ ಸಂಪೀಡನಂ", "ನಿದ್ರಾಲಸ್ಯಮತಿಭ್ರಮಂ", "ಜ್ವರರುಜಂ", "ಶಾಸ್ತುಪ್ರಕೋಪಾದಿಕಮ್", "ದುರ್ಮೃತ್ಯಾದ್ಯರಿಪೀಡನಂ" };
            }
            else if (HoroCommon.ConfigValue.langCode.ToUpper() == "ENG")
            {
                names = new string[] { "", "Deenatha", "Arogyam", "PariRakshaniyaMaranam", "SarvangaSampidanam", "Nidralasya MatiBhramam", "Jwararujam", "ShastuPrakopadikam", "Durmrutyadyaripidanam" };
            }
            else if (HoroCommon.ConfigValue.langCode.ToUpper() == "MAL")
            {
                names = new string[] { "", "ദീനതാ", "ആരോഗ്യം", "പരിരക്ഷണീയമരണം", "സര്\u200Dവാംഗസമ്പീഡനം", "നിദ്രാലസ്യമതിഭ്രമം", "ജ്വരരുജം", "ശാസ്തുപ്രകോപാദികം", "ദുര്\u200Dമൂര്\u200Dത്യാദ്യരിപീഡനം" };
            }
            return names[no];
        }

        /// <summary>
        /// Unlike the other lookups this table is zero-based with eight entries, so valid codes are
        /// 0 to 7. Every odd index holds the same phrase, so only even codes give distinct results.
        /// </summary>
        internal string getaSMMadhyaName(int no)
        {
            // Only Kannada gets its own table; every other language code, Malayalam included,
            // falls through to the English labels.
            string[] names;
            if (HoroCommon.ConfigValue.langCode.ToUpper() == "KAN")
            {
                names = new string[] { "ಪ್ರಸ್ತುಃ ಮರಣಮ್", "ಸುಖಾರೋಗ್ಯಾದಿ ಸಂಭವಃ", "ಸುತ ಮರಣಂ", "ಸುಖಾರೋಗ್ಯಾದಿ ಸಂಭವಃ", "ಸ್ವಜನಪದಃ", "ಸುಖಾರೋಗ್ಯಾದಿ ಸಂಭವಃ", "ಪೃಛ್ಛಕಾಮ್ಯಾಹ", "ಸುಖಾರೋಗ್ಯಾದಿ ಸಂಭವಃ" };
            }
            else
            {
                names = new string[] { "Prashtuhu Maranam", "Sukharogyadi Sambhavaha", "Suta Maranam", "Sukharogyadi Sambhavaha", "SwajanaPadaha", "Sukharogyadi Sambhavaha", "Pruchchakaamayaha", "Sukharogyadi Sambhavaha" };
            }
            return names[no];
        }

        /// <summary>
        /// Codes 1 to 5 pick an element, and index 0 is an empty placeholder; for example, 3 with
        /// "ENG" returns "Agni".
        /// </summary>
        internal string getBhutodaya(int bhutodayaNo)
        {
            // When the language is none of the three, this array of six nulls is returned from, so
            // valid codes give null.
            string[] bhutodayaNames = new string[6];

            if (HoroCommon.ConfigValue.langCode.ToUpper() == "KAN")
            {
                bhutodayaNames = new string[] { "", "ಆಕಾಶ", "ವಾಯು", "ಅಗ್ನಿ", "ಜಲ", "ಪೃಥ್ವಿ" };
            }
            else if (HoroCommon.ConfigValue.langCode.ToUpper() == "ENG")
            {
                bhutodayaNames = new string[] { "", "Akasha", "Vayu", "Agni", "Jala", "Pruthwi" };
            }
            else if (HoroCommon.ConfigValue.langCode.ToUpper() == "MAL")
            {
                bhutodayaNames = new string[] { "", "ആകാശ", "വായു", "അഗ്നി", "ജല", "പൃഥ്വി" };
            }
            return bhutodayaNames[bhutodayaNo];
        }

        /// <summary>
        /// Returns the full table, so callers index it themselves with 1, 2 or 3 and get an empty
        /// string for 0. For an unrecognised language the caller receives four nulls.
        /// </summary>
        internal string[] getmrutJeevaRogaName()
        {
            string[] names = new string[4];
            if (HoroCommon.ConfigValue.langCode.ToUpper() == "KAN")
            {
                names = new string[] { "", "ಜೀವ", "ರೋಗ", "ಮೃತ್ಯು" };
            }
            else if (HoroCommon.ConfigValue.langCode.ToUpper() == "ENG")
            {
                names = new string[] { "", "Jeeva", "Roga", "Mruthyu" };
            }
            else if (HoroCommon.ConfigValue.langCode.ToUpper() == "MAL")
            {
                names = new string[] { "", "ജീവ", "രോഗ", "മൃത്യു" };
            }
            return names;
        }

        /// <summary>
        /// Index 1 is the positive answer and index 2 the negative one, with index 0 left empty.
        /// Only English spells out "No"; the Kannada and Malayalam tables show "-" in that slot.
        /// </summary>
        internal string[] getYesNo()
        {
            string[] names = new string[3];
            if (HoroCommon.ConfigValue.langCode.ToUpper() == "KAN")
            {
                names = new string[] { "", "ಇದೆ", "-" };
            }
            else if (HoroCommon.ConfigValue.langCode.ToUpper() == "ENG")
            {
                names = new string[] { "", "Yes", "No" };
            }
            else if (HoroCommon.ConfigValue.langCode.ToUpper() == "MAL")
            {
                names = new string[] { "", "ഉണ്ഡ്", "-" };
            }
            return names;
        }

        /// <summary>
        /// Zero-based with seven entries, so valid codes are 0 to 6; for example, 4 with "ENG"
        /// gives "Saukhya". Other values throw IndexOutOfRangeException.
        /// </summary>
        internal string getDinaSapthaBhagaName(int sapthaCode)
        {
            // Left as seven nulls if no language branch matches, in which case a valid code
            // returns null.
            string[] names = new string[7];
            if (HoroCommon.ConfigValue.langCode.ToUpper() == "KAN")
            {
                names = new string[] { "ಬಂಧನ", "ಮೃತ್ಯು", "ಸಂಚಾರ", "ಕಲಹ", "ಸೌಖ್ಯ", "ದೇಶಾಂತರ ಗಮನ", "ಭಾರ್ಯಾಸುಖ" };
            }
            else if (HoroCommon.ConfigValue.langCode.ToUpper() == "ENG")
            {
                names = new string[] { "Bandhana", "Mrutyu", "Sanchara", "Kalaha", "Saukhya", "DeshantharaGamana", "BharyaSukha" };
            }
            else if (HoroCommon.ConfigValue.langCode.ToUpper() == "MAL")
            {
                names = new string[] { "ബംധനം", "മൃത്യു", "സഞ്ചാര", "കലഹ", "സൗഖ്യ", "ദേശാംതരഗമനം", "ഭാര്\u200Dയാസുഖം" };
            }
            return names[sapthaCode];
        }
        /// <summary>
        /// Builds a fresh table keyed by fixed English identifiers, and each of the three branches
        /// adds the same 21 keys, so callers can look up any key whatever the language. Looking up
        /// a key that was never added returns null.
        /// </summary>
        internal Hashtable getShloka()
        {
            Hashtable ht = new Hashtable();
            // This switch compares the code exactly, without upper-casing as the other methods do,
            // so "kan" or "eng" in lower case reach the default branch and get Malayalam labels.
            switch (HoroCommon.ConfigValue.langCode)
            {
                case "KAN":
                    {
                        // The Kannada and English values start with one to three spaces, while the
                        // default branch has none, so callers that join these strings see
                        // different spacing per language.
                        ht.Add("Bhuktudbhava", "  ಭುಕ್ತ್ಯುದ್ಭವಃ ");
                        ht.Add("Swajanapadaha", "  ಸ್ವಜನಾಪದಃ");
                        ht.Add("Jwalana", "  ಜ್ವಲನಭೀತಿಃ");
                        ht.Add("Sarpa", "  ಸರ್ಪಭೀತಿಃ");
                        ht.Add("Ari", "  ಅರಿಭೀತಿಃ");
                        ht.Add("Dhanya", " ಧಾನ್ಯಕ್ಷಯಃ,ದೃಷ್ಠಿರುಕ್");
                        ht.Add("Aripeedana", " ಅರಿಪೀಡನಂ");
                        ht.Add("Mrugath", " ಮೃಗಾತ್\u200Cವ್ಯಾಪದಃ");
                        ht.Add("Vrutha", " ವೃಥಾಸಂಗ್ರಾಮಃ");
                        ht.Add("Mruti", " ಮೃತಿಭಯಂ");
                        ht.Add("Dairghyam", " ದೈರ್ಘ್ಯಂರುಜಂ");
                        ht.Add("DurMruti", " ದುರ್ಮೃತಿಃ,ಗೇಹಾಲಸ್ಯ");
                        ht.Add("Maranam", " ಮರಣಂ,ಗೇಹದಹನಂ");
                        ht.Add("Neecha", " ನೀಚಾಚ್ಚಚೋರಾತ್ಭಯಂ");
                        ht.Add("Bhuparthi", " ಭೂಪಾರ್ತಿ");
                        ht.Add("Artha", " ಅರ್ಥಕ್ಷಯಃ");
                        ht.Add("Dhichalanam", " ಧೀಚಲನಂ");
                        ht.Add("Arogyam", " ಆರೋಗ್ಯಂ ");
                        ht.Add("Atma", "  ಆತ್ಮಸೌಖ್ಯಂ");
                        ht.Add("Punya", "  ಪುಣ್ಯವರ್ಧನಂ");
                        ht.Add("Sukha", "  ಸುಖಸುತಸುಹೃದರ್ಥಾಪ್ತಯಃ");
                        break;
                    }
                case "ENG":
                    {
                        ht.Add("Bhuktudbhava", "   Bhuktyudbhavaha");
                        ht.Add("Swajanapadaha", "  Swajanapadaha");
                        ht.Add("Jwalana", "  JwalanaBhithihi");
                        ht.Add("Sarpa", "  SarpaBhithihi");
                        ht.Add("Ari", "  AriBhithihi");
                        ht.Add("Dhanya", "  DhanyaKshayaha,DrushtiRuk");
                        ht.Add("Aripeedana", " Aripeedanam");
                        ht.Add("Mrugath", " MrugathVyapadaha");
                        ht.Add("Vrutha", " VruthaSangramaha");
                        ht.Add("Mruti", " MrutiBhayam");
                        ht.Add("Dairghyam", " DairghyamRujam");
                        ht.Add("DurMruti", " Durmruthihi,Gehalasya");
                        ht.Add("Maranam", " Maranam,GehaDahanam");
                        ht.Add("Neecha", " NeechachchaChoradBhayam");
                        ht.Add("Bhuparthi", " Bhuparthi");
                        ht.Add("Artha", " ArthaKshayaha");
                        ht.Add("Dhichalanam", " DhiChalanam");
                        ht.Add("Arogyam", "  Arogyam");
                        ht.Add("Atma", "  AtmaSoukhyam");
                        ht.Add("Punya", "  PunyaVardhanam");
                        ht.Add("Sukha", "  SukhaSuthaSuhrudarthapthayaha");
                        break;
                    }
                // Every code other than exactly "KAN" or "ENG" lands here, so Malayalam also
                // serves as the fallback language.
                default:
                    {
                        ht.Add("Bhuktudbhava", "ഭുക്ത്യുദ്ഭവഃ");
                        ht.Add("Swajanapadaha", "സ്വജനാപദഃ");
                        ht.Add("Jwalana", "ജ്വലനഭീതിഃ");
                        ht.Add("Sarpa", "സര്\u200Dപഭീതിഃ");
                        ht.Add("Ari", "അരിഭീതിഃ");
                        ht.Add("Dhanya", "ധാന്യക്ഷയഃ, ദൃഷ്ടിരുക്\u200D");
                        ht.Add("Aripeedana", "അരിപീഡനം");
                        ht.Add("Mrugath", "മൃഗാത്\u200D വ്യാപദഃ");
                        ht.Add("Vrutha", "വൃഥാസംഗ്രാമഃ");
                        ht.Add("Mruti", "മൃതിഭയം");
                        ht.Add("Dairghyam", "ദൈര്\u200Dഘ്യം രുജം");
                        ht.Add("DurMruti", "ദുര്\u200Dമൃതിഃ, ഗേഹാലസ്യഃ");
                        ht.Add("Maranam", "മരണം ഗേഹദഹനം");
                        ht.Add("Neecha", "നീചാച്ചചോരാദ്ഭയം");
                        ht.Add("Bhuparthi", "ഭൂപാര്\u200Dതിഃ");
                        ht.Add("Artha", "അര്\u200Dഥക്ഷയഃ");
                        ht.Add("Dhichalanam", "ധീചലനം");
                        ht.Add("Arogyam", "ആരോഗ്യം");
                        ht.Add("Atma", "ആത്മസൗഖ്യം");
                        ht.Add("Punya", "പുണ്യവര്\u200Dധനം");
                        ht.Add("Sukha", "സുഖസുതസുഹൃദര്\u200Dഥാപ്തയഃ");
                        break;
                    }
            }
            return ht;
        }
    }
}
