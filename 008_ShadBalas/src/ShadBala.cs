/*
 * Computes a six-part strength table for seven planets (the Ravi to Shani columns) from
 * longitudes, division-chart sign numbers, house cusps, time-of-day values and weekday dates, and
 * returns it as a DataSet. getShadbala builds the ShadBala and ShadBalaName schemas, then calls
 * one method per component in a fixed order. Each method appends rows to the shared ShadBala
 * table, and later methods find earlier rows by their Bala, SubBala, Total or YBala text through
 * DataTable.Select and Compute. Subtotal, total, Drushti Pinda, grand total, Rupa, ratio and rank
 * rows are derived from those rows; Ishta and Kashta Phala and a separate BhavaShtyamsha table
 * follow, and a last pass rounds every planet value in ShadBala to two decimals. Display labels
 * come from namesHTbl, which createNames fills once per instance for the configured language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;

using HoroScope.Model;
using HoroScope.DAL;
using Phal;

namespace ShadBalas
{
    /// <summary>
    /// Holds per-call state: namesHTbl and grahaNames are filled at the start of getShadbala and
    /// read by the component methods. The internal component methods therefore only produce
    /// labelled rows when called from within getShadbala, after createNames has run.
    /// </summary>
    class ShadBala
    {
        /// <summary>
        /// Maps fixed keys such as "UchchaBala" or "SWA" to display text in the configured
        /// language. Hashtable.Add throws on a key already present, so createNames can run only
        /// once per instance, and a second getShadbala call on the same object fails there. A key
        /// that is absent returns null, and the ToString() calls made on the lookups then throw.
        /// </summary>
        private Hashtable namesHTbl = new Hashtable();
        /// <summary>
        /// Source of the planet display names used on the Drik Bala rows and of the house position
        /// names used in the BhavaShtyamsha table.
        /// </summary>
        HoroScope.DAL.PanchangaDB panchanga = new HoroScope.DAL.PanchangaDB();
        /// <summary>
        /// Planet display names indexed by GRAHA value, loaded in getShadbala and read only for the
        /// Planet column of the per-planet Drik Bala rows.
        /// </summary>
        string[] grahaNames;

        #region getShadbala
        /// <summary>
        /// Builds and returns the complete result. The calls below must keep their order:
        /// getYuddaBala reads the Yudda and Kala Bala total rows that getAyanaBala adds,
        /// getIshtaKashtaBala reads the Uchcha and Cheshta rows, and getDrikBala sums every row
        /// marked Total = 'Total' into the grand total, so a component added after it is not part
        /// of that sum. The returned DataSet holds the ShadBala, ShadBalaName and BhavaShtyamsha
        /// tables.
        /// </summary>
        internal DataSet getShadbala(double[] plnt, int[,] varga, GrahaCollections grahaCollections,
            double[] bhavaAdi, double[] bhavamadhya, double udayadiGhati, double dinardha,
            DateTime savanaDate, int intOfSavana, double julianDayTime,
            double jupG0, double satG0, DateTime dob, double udayaHour,
            DateTime samStDt, DateTime souMsStDt, double longDeg, double longMt, string eW)
        {
            // Must run before any component method, since each of them reads its row labels from
            // namesHTbl.
            createNames();
            // Loaded here because getDrikBala indexes it by GRAHA value to label one row per
            // planet.
            grahaNames = panchanga.grahaNameList();
            DataSet shadBalaDS = new DataSet();

            #region Schema
            // Added first, so the Tables[0] used throughout the component methods is this same
            // table; the two forms of access are interchangeable.
            DataTable shadBala = shadBalaDS.Tables.Add("ShadBala");
            // SortOrderM and SortOrderS carry the display order; a row that never sets them keeps
            // the 99999 default and sorts after every numbered row.
            shadBala.Columns.Add("SortOrderM", typeof(int));
            shadBala.Columns.Add("SortOrderS", typeof(int));
            // Bala names the component group, such as SthanaBala or KalaBala, and SubBala the part
            // within it; the Select and Compute filters in later methods match on these literal
            // strings, so renaming a value here breaks the sums that look for it.
            shadBala.Columns.Add("Bala", typeof(string));
            shadBala.Columns.Add("SubBala", typeof(string));
            // PNameMH and PNameSH hold the display text for the main and sub headings; Planet
            // holds the row label shown beside the seven values.
            shadBala.Columns.Add("PNameMH", typeof(string));
            shadBala.Columns.Add("PNameSH", typeof(string));
            shadBala.Columns.Add("Planet", typeof(string));
            // Rows with YBala = 1 that exist when getAyanaBala runs (the Sthana total, the Dig
            // Bala row and the Kala total) are the ones summed into the Yudda row.
            shadBala.Columns.Add("YBala", typeof(int));
            // Total marks a row's role in the sums: SubTotal rows feed their group total, Total
            // rows feed the grand total, and rows left DBNull or holding any other text are
            // skipped by both filters.
            shadBala.Columns.Add("Total", typeof(string));
            // One double column per planet; these seven names are also the strings the rank step
            // stores in its SortedList and writes back into.
            shadBala.Columns.Add("Ravi", typeof(double));
            shadBala.Columns.Add("Chandra", typeof(double));
            shadBala.Columns.Add("Kuja", typeof(double));
            shadBala.Columns.Add("Budha", typeof(double));
            shadBala.Columns.Add("Guru", typeof(double));
            shadBala.Columns.Add("Shukra", typeof(double));
            shadBala.Columns.Add("Shani", typeof(double));

            shadBala.Columns["SortOrderM"].DefaultValue = 99999;
            shadBala.Columns["SortOrderS"].DefaultValue = 99999;
            shadBala.Columns["Planet"].DefaultValue = string.Empty;
            // Unset planet cells read as 0.0 rather than DBNull, so the parse-and-add steps in
            // getOjeYugmaBala start from 0 and the "<> 0" filters in Compute skip planets a
            // component never scored.
            shadBala.Columns["Ravi"].DefaultValue = 0.0;
            shadBala.Columns["Chandra"].DefaultValue = 0.0;
            shadBala.Columns["Kuja"].DefaultValue = 0.0;
            shadBala.Columns["Budha"].DefaultValue = 0.0;
            shadBala.Columns["Guru"].DefaultValue = 0.0;
            shadBala.Columns["Shukra"].DefaultValue = 0.0;
            shadBala.Columns["Shani"].DefaultValue = 0.0;

            // Parallel table of text labels for the Saptha Vargaja rows; only getSapthaVargajaBala
            // writes to it, adding one row per division chart.
            DataTable shadBalaName = shadBalaDS.Tables.Add("ShadBalaName");
            shadBalaName.Columns.Add("Bala", typeof(string));
            shadBalaName.Columns.Add("SubBala", typeof(string));
            shadBalaName.Columns.Add("Planet", typeof(string));
            shadBalaName.Columns.Add("Ravi", typeof(string));
            shadBalaName.Columns.Add("Chandra", typeof(string));
            shadBalaName.Columns.Add("Kuja", typeof(string));
            shadBalaName.Columns.Add("Budha", typeof(string));
            shadBalaName.Columns.Add("Guru", typeof(string));
            shadBalaName.Columns.Add("Shukra", typeof(string));
            shadBalaName.Columns.Add("Shani", typeof(string));
            #endregion

            // Sthana Bala parts come first; getDrekanaBala, the last of them, closes the group by
            // summing every SthanaBala SubTotal row added so far.
            getUchchaBala(shadBalaDS, plnt);
            getSapthaVargajaBala(shadBalaDS, varga, grahaCollections);
            getOjeYugmaBala(shadBalaDS, varga);
            getKendraBala(shadBalaDS, grahaCollections);
            getDrekanaBala(shadBalaDS, plnt);
            getDigBala(shadBalaDS, plnt, bhavamadhya);
            // Kala Bala parts follow; getAyanaBala, the last of them, adds the Kala Bala total and
            // then the Yudda row that sums the Sthana, Dig and Kala totals.
            getNathonnathaBala(shadBalaDS, dinardha,
                dob, udayaHour);
            getPakshaBala(shadBalaDS, grahaCollections, plnt);
            getTriBhagaBala(shadBalaDS, udayadiGhati, dinardha);
            getVarshaBala(shadBalaDS, savanaDate, intOfSavana, udayadiGhati, samStDt, souMsStDt);
            getAyanaBala(shadBalaDS, plnt);
            // Reads the Yudda row that getAyanaBala has just added, so it cannot move above that
            // call.
            getYuddaBala(shadBalaDS, plnt);
            // Turns the birth time and local longitude into a fraction of a Julian century, which
            // getCheshtaBala adds to its whole-day count.
            double timeCorrection = getCheshtaBalaCrrn(longDeg, longMt, eW, dob);
            getCheshtaBala(shadBalaDS, plnt, jupG0, satG0, dob, timeCorrection);
            // The Nisargika and Cheshta rows are both marked Total, so both must exist before
            // getDrikBala forms the grand total.
            getNisargikaBala(shadBalaDS);
            // Adds the Drik Bala rows, then the grand total, Rupa, minimum, ratio and rank rows
            // built on everything above.
            getDrikBala(shadBalaDS, plnt, grahaCollections);

            // Runs after the grand total, so Ishta and Kashta Phala are not counted in it.
            getIshtaKashtaBala(shadBalaDS, plnt);
            bhavaShtyamsha(shadBalaDS, plnt, bhavaAdi,
                bhavamadhya, varga);

            // Rounds every planet value in the ShadBala table, including the derived total, ratio
            // and rank rows, to two decimals.
            getCorrectiondDS(shadBalaDS);

            return shadBalaDS;
        }

        /// <summary>
        /// Converts the birth time, shifted by the longitude difference from 76 degrees at four
        /// minutes per degree, into Julian centuries. Example: 77 degrees 30 minutes east at 10:30
        /// gives (76 - 77.5) * 4 / 60 = -0.1 hours, then (10.5 - 0.1) / 24 / 36525, about
        /// 0.00001186.
        /// </summary>
        private double getCheshtaBalaCrrn(double longDeg, double longMt, string eW, DateTime dob)
        {
            double k = 0.0;
            // Minutes are folded into decimal degrees before the sign is applied, so a west
            // longitude becomes negative as a whole.
            double longitude = (longMt / 60) + longDeg;
            // Only "w" in either case counts as west; any other text, including "e", leaves the
            // longitude positive.
            if (eW.ToLower() == "w")
            {
                longitude = -1 * longitude;
            }
            if (longitude < 76)
            {
                // Four minutes of time per degree of longitude, expressed in hours; a longitude
                // east of 76 gives a negative shift and one west of it a positive shift.
                k = ((76 - longitude) * 4) / 60;
            }
            else
            {
                k = ((76 - longitude) * 4) / 60;
            }
            // Time of day as decimal hours; the date part is handled separately by getCheshtaBala
            // through its whole-day count.
            double dobHr = (dob.Second / 3600.0) + (dob.Minute / 60.0) + dob.Hour;
            // Dividing by 24 turns hours into days and dividing by 36525 turns days into Julian
            // centuries.
            k = (k + dobHr) / 24 / 36525;
            return k;
        }

        /// <summary>
        /// Rounds the seven planet columns of every ShadBala row to two decimals. A cell holding
        /// DBNull, which happens when a Compute sum matched no rows, renders as an empty string and
        /// is replaced by 0, so the returned table has a number in every planet cell.
        /// </summary>
        private void getCorrectiondDS(DataSet shadBalaDS)
        {
            foreach (DataRow dr in shadBalaDS.Tables[0].Rows)
            {
                // BeginEdit and EndEdit group the seven writes into a single edit of the row.
                dr.BeginEdit();
                if (!String.IsNullOrEmpty(dr["Ravi"].ToString()))
                {
                    // The value is rendered to text and parsed back with the current culture, then
                    // rounded; for example 51.4286 becomes 51.43.
                    dr["Ravi"] = Math.Round(Double.Parse(dr["Ravi"].ToString()), 2);
                }
                else
                {
                    dr["Ravi"] = 0;
                }
                if (!String.IsNullOrEmpty(dr["Chandra"].ToString()))
                {
                    dr["Chandra"] = Math.Round(Double.Parse(dr["Chandra"].ToString()), 2);
                }
                else
                {
                    dr["Chandra"] = 0;
                }
                if (!String.IsNullOrEmpty(dr["Kuja"].ToString()))
                {
                    dr["Kuja"] = Math.Round(Double.Parse(dr["Kuja"].ToString()), 2);
                }
                else
                {
                    dr["Kuja"] = 0;
                }
                if (!String.IsNullOrEmpty(dr["Budha"].ToString()))
                {
                    dr["Budha"] = Math.Round(Double.Parse(dr["Budha"].ToString()), 2);
                }
                else
                {
                    dr["Budha"] = 0;
                }
                if (!String.IsNullOrEmpty(dr["Guru"].ToString()))
                {
                    dr["Guru"] = Math.Round(Double.Parse(dr["Guru"].ToString()), 2);
                }
                else
                {
                    dr["Guru"] = 0;
                }
                if (!String.IsNullOrEmpty(dr["Shukra"].ToString()))
                {
                    dr["Shukra"] = Math.Round(Double.Parse(dr["Shukra"].ToString()), 2);
                }
                else
                {
                    dr["Shukra"] = 0;
                }
                if (!String.IsNullOrEmpty(dr["Shani"].ToString()))
                {
                    dr["Shani"] = Math.Round(Double.Parse(dr["Shani"].ToString()), 2);
                }
                else
                {
                    dr["Shani"] = 0;
                }
                dr.EndEdit();
            }
        }

        /// <summary>
        /// Fills namesHTbl for HoroCommon.ConfigValue.langCode, which must be "KAN", "ENG" or
        /// "MAL". The three branches add the same keys; any other code leaves the table empty and
        /// the first label lookup in a component method throws. Calling it twice on one instance
        /// throws on the first duplicate key.
        /// </summary>
        private void createNames()
        {
            // Matched case-sensitively against the exact codes in the cases below.
            switch (HoroCommon.ConfigValue.langCode)
            {
                case "KAN":
                    {
                        namesHTbl.Add("SthanaBala", "ಸ್ಥಾನ ಬಲ");
                        namesHTbl.Add("SthanaBalaTotal", "ಸ್ಥಾನ ಬಲ ಮೊತ್ತ");
                        namesHTbl.Add("UchchaBala", "ಉಚ್ಚ ಬಲ");
                        namesHTbl.Add("SapthaVargajaBala", "ಸಪ್ತ ವರ್ಗಜ ಬಲ");
                        namesHTbl.Add("Rashi", "ರಾಶಿ");
                        namesHTbl.Add("Drekana", "ದ್ರೇಕಾಣ");
                        namesHTbl.Add("Sapthamsha", "ಸಪ್ತಾಂಶ");
                        namesHTbl.Add("Navamsha", "ನವಾಂಶ");
                        namesHTbl.Add("Trimshamsha", "ತ್ರಿಂಶಾಂಶ");
                        namesHTbl.Add("Dwadashamsha", "ದ್ವಾದಶಾಂಶ");
                        namesHTbl.Add("Hora", "ಹೋರಾ");
                        namesHTbl.Add("OjeYugmaBala", "ಓಜ ಯುಗ್ಮ ಬಲ");
                        namesHTbl.Add("KendraBala", "ಕೇಂದ್ರ ಬಲ");
                        namesHTbl.Add("DrekanaBala", "ದ್ರೇಕಾಣ ಬಲ");
                        namesHTbl.Add("DigBala", "ದಿಗ್ಬಲ");
                        namesHTbl.Add("KalaBala", "ಕಾಲ ಬಲ");
                        namesHTbl.Add("KalaBalaTotal", "ಕಾಲಬಲ ಮೊತ್ತ");
                        namesHTbl.Add("NathonnathaBala", "ನತೋನ್ನತ ಬಲ");
                        namesHTbl.Add("PakshaBala", "ಪಕ್ಷ ಬಲ");
                        namesHTbl.Add("TriBhagaBala", "ತ್ರಿಭಾಗ ಬಲ");
                        namesHTbl.Add("VarshaBala", "ಅಬ್ಧ ಬಲ");
                        namesHTbl.Add("MasaBala", "ಮಾಸ ಬಲ");
                        namesHTbl.Add("VaraBala", "ವಾರ ಬಲ");
                        namesHTbl.Add("HoraBala", "ಹೋರಾ ಬಲ");
                        namesHTbl.Add("AyanaBala", "ಅಯನ ಬಲ");
                        namesHTbl.Add("YuddaBala", "ಯುದ್ಧ ಬಲ");
                        namesHTbl.Add("CheshtaBala", "ಚೇಷ್ಟಾ ಬಲ");
                        namesHTbl.Add("NisargikaBala", "ನೈಸರ್ಗಿಕ ಬಲ");
                        namesHTbl.Add("DrushtiPinda", "ದೃಷ್ಟಿ ಪಿಂಡ");
                        namesHTbl.Add("DrikBala", "ದೃಗ್ಬಲ");
                        namesHTbl.Add("IshtaPhala", "ಇಷ್ಟ ಫಲ");
                        namesHTbl.Add("KashtaPhala", "ಕಷ್ಟ ಫಲ");
                        namesHTbl.Add("Total", "ಮೊತ್ತ");
                        namesHTbl.Add("Rupa", "ರೂಪ ಬಲ");
                        namesHTbl.Add("Rank", "ಷಡ್ಬಲ ಶ್ರೇಣಿ");
                        namesHTbl.Add("Minimum", "ಕನಿಷ್ಠ ಅವಶ್ಯಕತೆ");
                        namesHTbl.Add("ShadBala", "ಷಡ್ಬಲ");
                        // The last seven keys label the Saptha Vargaja result of each planet: the
                        // own-sign case, the five relation codes that getAdhiMithShath produces,
                        // and the label used with isMoolaTrikona.
                        namesHTbl.Add("SWA", "ಸ್ವ");
                        namesHTbl.Add("AM", "ಅ.ಮಿ");
                        namesHTbl.Add("MI", "ಮಿ");
                        namesHTbl.Add("SM", "ಸಮ");
                        namesHTbl.Add("ST", "ಶತ್ರು");
                        namesHTbl.Add("AS", "ಅ.ಶ");
                        namesHTbl.Add("MTR", "ಮೂಲತ್ರಿ.");
                    }
                    break;
                case "ENG":
                    {
                        namesHTbl.Add("SthanaBala", "Sthana Bala");
                        namesHTbl.Add("SthanaBalaTotal", "SthanaBala Total");
                        namesHTbl.Add("UchchaBala", "Uchcha Bala");
                        namesHTbl.Add("SapthaVargajaBala", "Sapthavargaja Bala");
                        namesHTbl.Add("Rashi", "Rashi");
                        namesHTbl.Add("Drekana", "Drekana");
                        namesHTbl.Add("Sapthamsha", "Sapthamsha");
                        namesHTbl.Add("Navamsha", "Navamsha");
                        namesHTbl.Add("Trimshamsha", "Trimshamsha");
                        namesHTbl.Add("Dwadashamsha", "Dwadashamsha");
                        namesHTbl.Add("Hora", "Hora");
                        namesHTbl.Add("OjeYugmaBala", "Oje Yugma Bala");
                        namesHTbl.Add("KendraBala", "Kendra Bala");
                        namesHTbl.Add("DrekanaBala", "Drekana Bala");
                        namesHTbl.Add("DigBala", "DigBala");
                        namesHTbl.Add("KalaBala", "Kala Bala");
                        namesHTbl.Add("KalaBalaTotal", "Kala Bala Total");
                        namesHTbl.Add("NathonnathaBala", "Nathonnatha Bala");
                        namesHTbl.Add("PakshaBala", "Paksha Bala");
                        namesHTbl.Add("TriBhagaBala", "Tribhaga Bala");
                        namesHTbl.Add("VarshaBala", "Varsha Bala");
                        namesHTbl.Add("MasaBala", "Masa Bala");
                        namesHTbl.Add("VaraBala", "Vara Bala");
                        namesHTbl.Add("HoraBala", "Hora Bala");
                        namesHTbl.Add("AyanaBala", "Ayana Bala");
                        namesHTbl.Add("YuddaBala", "Yudda Bala");
                        namesHTbl.Add("CheshtaBala", "Cheshta Bala");
                        namesHTbl.Add("NisargikaBala", "Nisargika Bala");
                        namesHTbl.Add("DrushtiPinda", "Drushti Pinda");
                        namesHTbl.Add("DrikBala", "Drik Bala");
                        namesHTbl.Add("IshtaPhala", "Ishta Phala");
                        namesHTbl.Add("KashtaPhala", "Kashta Phala");
                        namesHTbl.Add("Total", "Total");
                        namesHTbl.Add("Rupa", "Rupa");
                        namesHTbl.Add("Rank", "Rank");
                        namesHTbl.Add("Minimum", "Minimum Requirement");
                        namesHTbl.Add("ShadBala", "ShadBala");
                        namesHTbl.Add("SWA", "OWN");
                        namesHTbl.Add("AM", "INT");
                        namesHTbl.Add("MI", "FRD");
                        namesHTbl.Add("SM", "NEU");
                        namesHTbl.Add("ST", "ENE");
                        namesHTbl.Add("AS", "BIT");
                        namesHTbl.Add("MTR", "MTR");
                    }
                    break;
                case "MAL":
                    {
                        namesHTbl.Add("SthanaBala", "സ്ഥാന ബലം");
                        namesHTbl.Add("SthanaBalaTotal", "സ്ഥാന ബലം മൊതതം");
                        namesHTbl.Add("UchchaBala", "ഉച്ച ബലം");
                        namesHTbl.Add("SapthaVargajaBala", "സപ്തവര്\u200Dഗജ ബലം");
                        namesHTbl.Add("Rashi", "രാശി");
                        namesHTbl.Add("Drekana", "ദ്രേക്കാണം");
                        namesHTbl.Add("Sapthamsha", "സപ്താംശം");
                        namesHTbl.Add("Navamsha", "നവാംശം");
                        namesHTbl.Add("Trimshamsha", "ത്രിംശാംശം");
                        namesHTbl.Add("Dwadashamsha", "ദ്വാദശാംശം");
                        namesHTbl.Add("Hora", "ഹോരാ");
                        namesHTbl.Add("OjeYugmaBala", "ഓജയുഗ്മ ബലം");
                        namesHTbl.Add("KendraBala", "കേന്ദ്ര ബലം");
                        namesHTbl.Add("DrekanaBala", "ദ്രേക്കാണ ബലം");
                        namesHTbl.Add("DigBala", "ദിഗ്ബലം");
                        namesHTbl.Add("KalaBala", "കാല ബലം");
                        namesHTbl.Add("KalaBalaTotal", "കാലബലം മൊത്തം");
                        namesHTbl.Add("NathonnathaBala", "നതോന്നത ബലം");
                        namesHTbl.Add("PakshaBala", "പക്ഷ ബലം");
                        namesHTbl.Add("TriBhagaBala", "ത്രിഭാഗ ബലം");
                        namesHTbl.Add("VarshaBala", "അബ്ദ ബലം");
                        namesHTbl.Add("MasaBala", "മാസ ബലം");
                        namesHTbl.Add("VaraBala", "വാര ബലം");
                        namesHTbl.Add("HoraBala", "ഹോരാ ബലം");
                        namesHTbl.Add("AyanaBala", "അയന ബലം");
                        namesHTbl.Add("YuddaBala", "യുദ്ധ ബലം");
                        namesHTbl.Add("CheshtaBala", "ചേഷ്ടാ ബലം");
                        namesHTbl.Add("NisargikaBala", "നൈസര്\u200Dഗിക ബലം");
                        namesHTbl.Add("DrushtiPinda", "ദൃഷ്ഠി പിണ്ഡ");
                        namesHTbl.Add("DrikBala", "ദൃക്ബലം");
                        namesHTbl.Add("IshtaPhala", "ഇഷട ഫലം");
                        namesHTbl.Add("KashtaPhala", "കഷ്ട ഫലം");
                        namesHTbl.Add("Total", "മൊത്തം");
                        namesHTbl.Add("Rupa", "രൂപ ബലം");
                        namesHTbl.Add("Rank", "ഷഡ്ബലം(Rank)");
                        namesHTbl.Add("Minimum", "കനിഷ്ട ബലം");
                        namesHTbl.Add("ShadBala", "ഷഡ്ബലം");
                        namesHTbl.Add("SWA", "സ്വ");
                        namesHTbl.Add("AM", "അ.മി");
                        namesHTbl.Add("MI", "മി");
                        namesHTbl.Add("SM", "സമം");
                        namesHTbl.Add("ST", "ശത്രു");
                        namesHTbl.Add("AS", "അ.ശ");
                        namesHTbl.Add("MTR", "മൂ.ത്രി");
                    }
                    break;
            }
        }

        #region bhavaShtyamsha
        /// <summary>
        /// Calculates Bhava Shtyamsha Bala and adds it as a table to the data set
        /// </summary>
        private void bhavaShtyamsha(DataSet shadBalaDS, double[] plnt, double[] bhavaAdi, double[] bhavamadhya, int[,] varga)
        {
            // Read at index bhavano, which the loop keeps in 1 to 12, so the array needs at least
            // 13 entries.
            string[] pos = panchanga.getPositionNames();

            // A separate table of nine text columns, including Rahu and Kethu, which the ShadBala
            // table does not have.
            DataTable bhvSth = shadBalaDS.Tables.Add("BhavaShtyamsha");
            bhvSth.Columns.Add("Ravi", typeof(string));
            bhvSth.Columns.Add("Chandra", typeof(string));
            bhvSth.Columns.Add("Kuja", typeof(string));
            bhvSth.Columns.Add("Budha", typeof(string));
            bhvSth.Columns.Add("Guru", typeof(string));
            bhvSth.Columns.Add("Shukra", typeof(string));
            bhvSth.Columns.Add("Shani", typeof(string));
            bhvSth.Columns.Add("Rahu", typeof(string));
            bhvSth.Columns.Add("Kethu", typeof(string));

            // Three rows are built side by side: the house position name, the place within the
            // house on a 0 to 60 scale, and that place as a percentage.
            DataRow drBSth = shadBalaDS.Tables["BhavaShtyamsha"].NewRow();
            DataRow drBStm = shadBalaDS.Tables["BhavaShtyamsha"].NewRow();
            DataRow drBStk = shadBalaDS.Tables["BhavaShtyamsha"].NewRow();

            // Each grhNo from 1 to 9 is matched against the BHAVAGRAHA values in the switch below;
            // a number matching no case writes nothing to the three rows.
            for (int grhNo = 1; grhNo <= 9; grhNo++)
            {
                // House number counted from the lagna in varga row 10, plus one, wrapped into 1 to
                // 12. Example: planet value 3 with lagna 11 gives 3 - 11 + 1 = -7, then 5.
                int bhavano = varga[10, grhNo] - varga[10, (int)Constants.BHAVAGRAHA.LAGNA] + 1;
                if (bhavano <= 0)
                {
                    bhavano += 12;
                }
                // Rounded to two decimals before the percentage is derived from it, so the value
                // row and the percentage row agree.
                double nearestValue = Math.Round(
                    getNearestValue(bhavano,
                     plnt[grhNo], bhavaAdi, bhavamadhya), 2);

                // Multiplying by 1.6666... (100 / 60) turns the 0 to 60 scale into a percentage:
                // 30 becomes 50.
                double shatyamasha = Math.Round(nearestValue * 1.6666666666666667, 2);

                switch (grhNo)
                {
                    case (int)Constants.BHAVAGRAHA.RAVI:
                        drBSth["Ravi"] = pos[bhavano];
                        drBStm["Ravi"] = nearestValue.ToString();
                        drBStk["Ravi"] = shatyamasha.ToString() + "%";
                        break;
                    case (int)Constants.BHAVAGRAHA.CHANDRA:
                        drBSth["Chandra"] = pos[bhavano];
                        drBStm["Chandra"] = nearestValue.ToString();
                        drBStk["Chandra"] = shatyamasha.ToString() + "%";
                        break;
                    case (int)Constants.BHAVAGRAHA.KUJA:
                        drBSth["Kuja"] = pos[bhavano];
                        drBStm["Kuja"] = nearestValue.ToString();
                        drBStk["Kuja"] = shatyamasha.ToString() + "%";
                        break;
                    case (int)Constants.BHAVAGRAHA.BUDHA:
                        drBSth["Budha"] = pos[bhavano];
                        drBStm["Budha"] = nearestValue.ToString();
                        drBStk["Budha"] = shatyamasha.ToString() + "%";
                        break;
                    case (int)Constants.BHAVAGRAHA.GURU:
                        drBSth["Guru"] = pos[bhavano];
                        drBStm["Guru"] = nearestValue.ToString();
                        drBStk["Guru"] = shatyamasha.ToString() + "%";
                        break;
                    case (int)Constants.BHAVAGRAHA.SHUKRA:
                        drBSth["Shukra"] = pos[bhavano];
                        drBStm["Shukra"] = nearestValue.ToString();
                        drBStk["Shukra"] = shatyamasha.ToString() + "%";
                        break;
                    case (int)Constants.BHAVAGRAHA.SHANI:
                        drBSth["Shani"] = pos[bhavano];
                        drBStm["Shani"] = nearestValue.ToString();
                        drBStk["Shani"] = shatyamasha.ToString() + "%";
                        break;
                    case (int)Constants.BHAVAGRAHA.RAHU:
                        drBSth["Rahu"] = pos[bhavano];
                        drBStm["Rahu"] = nearestValue.ToString();
                        drBStk["Rahu"] = shatyamasha.ToString() + "%";
                        break;
                    case (int)Constants.BHAVAGRAHA.KETU:
                        drBSth["Kethu"] = pos[bhavano];
                        drBStm["Kethu"] = nearestValue.ToString();
                        drBStk["Kethu"] = shatyamasha.ToString() + "%";
                        break;
                }
            }

            // Added in this order so the table reads names, then values, then percentages.
            shadBalaDS.Tables["BhavaShtyamsha"].Rows.Add(drBSth);
            shadBalaDS.Tables["BhavaShtyamsha"].Rows.Add(drBStm);
            shadBalaDS.Tables["BhavaShtyamsha"].Rows.Add(drBStk);

        }
        #endregion

        /// <summary>
        /// Gets the position of a planet within its bhava, scaled to 60
        /// </summary>
        private double getNearestValue(int bhavano, double plnt, double[] bhavaAdi, double[] bhavamadhya)
        {
            // Scales how far a planet sits from the nearer house boundary, as a share of the
            // half-house it is in, to 0 to 60: 0 at a boundary and 60 at the middle. Index bhavano
            // - 1 holds this house's start and middle and index bhavano the next house's start, so
            // bhavaAdi needs 13 entries for house 12. If no branch matches, dift and rangediff
            // stay 0 and the result is 0 / 0, which is NaN.
            double dift = 0,
                rangediff = 0;

            // First half without a wrap: start below middle and the planet between them. Example:
            // start 100, middle 115, planet 106 gives 6 * 60 / 15 = 24.
            if (bhavaAdi[bhavano - 1] < bhavamadhya[bhavano - 1] && plnt < bhavamadhya[bhavano - 1]
                        && plnt > bhavaAdi[bhavano - 1])
            {
                dift = plnt - bhavaAdi[bhavano - 1];
                rangediff += bhavamadhya[bhavano - 1] - bhavaAdi[bhavano - 1];
            }
            else if (bhavaAdi[bhavano] > bhavamadhya[bhavano - 1] && plnt > bhavamadhya[bhavano - 1]
                && plnt < bhavaAdi[bhavano])
            {
                // Second half without a wrap, measured back from the next house's start. Example:
                // middle 115, next start 130, planet 127 gives 3 * 60 / 15 = 12.
                dift = bhavaAdi[bhavano] - plnt;
                rangediff += bhavaAdi[bhavano] - bhavamadhya[bhavano - 1];
            }
            else
            {
                // Wrap cases, where the first half (start above middle) or the second half (next
                // start below middle) crosses 0 degrees; the differences can come out negative and
                // the 360 correction below makes them forward arcs.
                if (bhavaAdi[bhavano - 1] > bhavamadhya[bhavano - 1]
                    && (plnt < bhavamadhya[bhavano - 1] || plnt > bhavaAdi[bhavano - 1]))
                {
                    dift = plnt - bhavaAdi[bhavano - 1];
                    rangediff += bhavamadhya[bhavano - 1] - bhavaAdi[bhavano - 1];
                }
                else if (bhavaAdi[bhavano] < bhavamadhya[bhavano - 1]
                    && (plnt > bhavamadhya[bhavano - 1] || plnt < bhavaAdi[bhavano]))
                {
                    dift = bhavaAdi[bhavano] - plnt;
                    rangediff = bhavaAdi[bhavano] - bhavamadhya[bhavano - 1];
                }
            }
            // Adding 360 to a negative span or offset gives the forward arc across 0 degrees.
            // Example: start 350, middle 10, planet 355 gives rangediff -340, corrected to 20, and
            // dift 5, so the result is 15.
            if (rangediff < 0)
            {
                rangediff += 360;
            }
            if (dift < 0)
            {
                dift += 360;
            }
            return ((dift * 60) / rangediff);
        }

        /// <summary>
        /// Adds a row of fixed values that do not depend on the chart. Its Total is 'Total', so the
        /// row counts in the grand total, and SortOrder 18 places it between Cheshta (17) and the
        /// Drik rows (19).
        /// </summary>
        private void getNisargikaBala(DataSet shadBalaDS)
        {
            DataRow nBala = shadBalaDS.Tables["ShadBala"].NewRow();
            nBala["SortOrderM"] = 18;
            nBala["SortOrderS"] = 18;
            nBala["Bala"] = "NisargikaBala";
            nBala["SubBala"] = "NisargikaBala";
            nBala["PNameMH"] = namesHTbl["NisargikaBala"].ToString();
            nBala["PNameSH"] = string.Empty;
            nBala["Planet"] = namesHTbl["NisargikaBala"].ToString();
            nBala["Total"] = "Total";
            nBala["Ravi"] = 60;
            nBala["Chandra"] = 51.43;
            nBala["Kuja"] = 17.14;
            nBala["Budha"] = 25.7;
            nBala["Guru"] = 34.28;
            nBala["Shukra"] = 42.85;
            nBala["Shani"] = 8.57;
            shadBalaDS.Tables["ShadBala"].Rows.Add(nBala);
        }

        /// <summary>
        /// Works out a signed adjustment for Kuja to Shani when two of them lie within one degree
        /// of each other. It reads the Yudda row (Bala = 'Yudda') that getAyanaBala adds, whose
        /// cells are the sums of the Sthana, Dig and Kala totals, so it must run after that method;
        /// without the row, drv[0] throws.
        /// </summary>
        private void getYuddaBala(DataSet shadBalaDS, double[] plnt)
        {
            // Select returns the Yudda row from getAyanaBala; its five cells are rendered to text
            // and parsed back as doubles.
            DataRow[] drv = shadBalaDS.Tables[0].Select("Bala='Yudda'");
            double Ku = double.Parse(drv[0]["Kuja"].ToString());
            double Bu = double.Parse(drv[0]["Budha"].ToString());
            double Gu = double.Parse(drv[0]["Guru"].ToString());
            double Sh = double.Parse(drv[0]["Shukra"].ToString());
            double Sa = double.Parse(drv[0]["Shani"].ToString());

            // Both arrays hold Kuja to Shani at positions 0 to 4 and are read at [grh - 3], which
            // lines up only while GRAHA.KUJA has the value 3 and the loop runs over five
            // consecutive values.
            double[] shadShatbalBala = { Ku, Bu, Gu, Sh, Sa };
            double[] DTLST = { 9.4, 6.6, 190.4, 16.6, 158.0 };

            // Indexed by GRAHA value; a planet in no pair keeps 0.
            double[] yuddaValue = new Double[8];
            double yuddaBala = 0.0;
            for (int grh1 = (int)Constants.GRAHA.KUJA; grh1 <= (int)Constants.GRAHA.SHANI; grh1++)
            {
                for (int grh2 = (int)Constants.GRAHA.KUJA; grh2 <= (int)Constants.GRAHA.SHANI; grh2++)
                {
                    // Plain difference with no 360 wrap, so two planets on either side of 0
                    // degrees are never paired.
                    double diff = plnt[grh1] - plnt[grh2];
                    // Every pair is seen twice, once from each side, so both planets get a value.
                    // If a planet is within a degree of two others, the later grh2 in the loop
                    // decides its value.
                    if ((grh1 != grh2) && diff <= 1.0 && diff >= -1.0)
                    {
                        // Difference of the two summed strengths over the difference of their
                        // DTLST entries. Example: sums 300 and 360 with entries 9.4 and 190.4 give
                        // 60 / 181, about 0.33.
                        yuddaBala =
                            Math.Abs((shadShatbalBala[grh1 - 3] - shadShatbalBala[grh2 - 3])) /
                            Math.Abs((DTLST[grh1 - 3] - DTLST[grh2 - 3]));

                        // The planet with the smaller longitude gets the negative value. Example:
                        // Kuja at 100.2 and Guru at 100.8 give Kuja -0.33 and Guru +0.33.
                        if (plnt[grh1] < plnt[grh2])
                        {
                            yuddaValue[grh1] = yuddaBala * -1;
                        }
                        else
                        {
                            yuddaValue[grh1] = yuddaBala;
                        }
                    }
                }
            }
            // Passes the per-planet values on so they appear as their own row and adjust the Kala
            // Bala total shown next to it.
            addYuddaRows(shadBalaDS, yuddaValue);
        }

        /// <summary>
        /// Appends two rows at SortOrder 16: the Yudda Bala values for Kuja to Shani, then a Kala
        /// Bala total that adds those values to the Kala Bala total row from getAyanaBala. Neither
        /// row sets Total, so neither feeds the grand total in getDrikBala, and the second row sets
        /// no Bala, so no later Bala filter picks it up.
        /// </summary>
        private void addYuddaRows(DataSet shadBala, double[] yuddaValue)
        {
            DataRow yBala = shadBala.Tables[0].NewRow();
            yBala["SortOrderM"] = 16;
            yBala["SortOrderS"] = 16;
            yBala["Planet"] = namesHTbl["YuddaBala"].ToString();
            yBala["PNameMH"] = string.Empty;
            yBala["PNameSH"] = namesHTbl["YuddaBala"].ToString();
            yBala["Bala"] = "YuddaBala";
            // Ravi and Chandra are not written here and keep their 0.0 default.
            yBala["Kuja"] = yuddaValue[(int)Constants.GRAHA.KUJA];
            yBala["Budha"] = yuddaValue[(int)Constants.GRAHA.BUDHA];
            yBala["Guru"] = yuddaValue[(int)Constants.GRAHA.GURU];
            yBala["Shukra"] = yuddaValue[(int)Constants.GRAHA.SHUKRA];
            yBala["Shani"] = yuddaValue[(int)Constants.GRAHA.SHANI];
            shadBala.Tables[0].Rows.Add(yBala);

            // Finds the Kala Bala total built in getAyanaBala; if that row were absent, kBala[0]
            // would throw.
            DataRow[] kBala = shadBala.Tables[0].Select("Bala = 'KalaBala' and SubBala = 'Total'");

            DataRow ykBala = shadBala.Tables[0].NewRow();
            ykBala["SortOrderM"] = 16;
            ykBala["SortOrderS"] = 16;
            ykBala["Planet"] = namesHTbl["KalaBalaTotal"].ToString();
            ykBala["PNameMH"] = string.Empty;
            ykBala["PNameSH"] = namesHTbl["KalaBalaTotal"].ToString();
            // Ravi and Chandra take no part in the pairing and are copied unchanged.
            ykBala["Ravi"] = double.Parse(kBala[0]["Ravi"].ToString());
            ykBala["Chandra"] = double.Parse(kBala[0]["Chandra"].ToString());
            ykBala["Kuja"] = double.Parse(kBala[0]["Kuja"].ToString()) + yuddaValue[(int)Constants.GRAHA.KUJA];
            ykBala["Budha"] = double.Parse(kBala[0]["Budha"].ToString()) + yuddaValue[(int)Constants.GRAHA.BUDHA];
            ykBala["Guru"] = double.Parse(kBala[0]["Guru"].ToString()) + yuddaValue[(int)Constants.GRAHA.GURU];
            ykBala["Shukra"] = double.Parse(kBala[0]["Shukra"].ToString()) + yuddaValue[(int)Constants.GRAHA.SHUKRA];
            ykBala["Shani"] = double.Parse(kBala[0]["Shani"].ToString()) + yuddaValue[(int)Constants.GRAHA.SHANI];
            shadBala.Tables[0].Rows.Add(ykBala);
        }

        /// <summary>
        /// Adds Ishta and Kashta Phala rows at SortOrder 26 and 27, combining each planet's Uchcha
        /// value with a motion value as a geometric mean: Ishta is sqrt(uchcha * cheshta) and
        /// Kashta is sqrt((60 - uchcha) * (60 - cheshta)). Example: uchcha 40 and cheshta 10 give
        /// Ishta 20 and Kashta sqrt(20 * 50), about 31.62. Kuja to Shani take the motion value from
        /// the Cheshta Bala row; Ravi and Chandra get one computed here.
        /// </summary>
        private void getIshtaKashtaBala(DataSet shadBalaDS, double[] plnt)
        {
            DataRow ishBala = shadBalaDS.Tables["ShadBala"].NewRow();
            ishBala["SortOrderM"] = 26;
            ishBala["SortOrderS"] = 26;

            DataRow kashBala = shadBalaDS.Tables["ShadBala"].NewRow();
            kashBala["SortOrderM"] = 27;
            kashBala["SortOrderS"] = 27;

            // Ravi's arc adds plnt[0] and 90 degrees, then folds into 0 to 180. Example: Ravi at
            // 100 with plnt[0] of 24 gives 214, folded to 146, so raviCheshta is about 48.67.
            double raviArc = plnt[(int)Constants.GRAHA.RAVI] + plnt[0] + 90;
            if (raviArc > 180 && raviArc < 360)
            {
                raviArc = 360 - raviArc;
            }
            else if (raviArc > 360)
            {
                raviArc = raviArc - 360;
            }
            // Chandra's arc is its distance from Ravi folded into 0 to 180. Example: Chandra at 30
            // and Ravi at 300 give -270, which becomes 90, so chandraCheshta is 30.
            double chandraArc = plnt[(int)Constants.GRAHA.CHANDRA] - plnt[(int)Constants.GRAHA.RAVI];
            if (chandraArc > 180 && chandraArc < 360)
            {
                chandraArc = 360 - chandraArc;
            }
            else if (chandraArc < 0 && chandraArc > -180)
            {
                chandraArc = Math.Abs(chandraArc);
            }
            else if (chandraArc < -180)
            {
                chandraArc = chandraArc + 360;
            }

            // Dividing by 3 maps an arc of 0 to 180 onto 0 to 60, the same scale as the Uchcha
            // values.
            double raviCheshta = raviArc / 3;
            double chandraCheshta = chandraArc / 3;
            // Matched by SubBala text: 'UchaBala' as written by getUchchaBala and 'CheshtaBala' as
            // written by getCheshtaBala; both rows must already be in the table or the [0] reads
            // throw.
            DataRow[] uBala = shadBalaDS.Tables["ShadBala"].Select("SubBala = 'UchaBala'");
            DataRow[] cheshtaBala = shadBalaDS.Tables["ShadBala"].Select("SubBala = 'CheshtaBala'");

            ishBala["Bala"] = "IshtaPhala";
            ishBala["SubBala"] = "IshtaPhala";
            ishBala["PNameMH"] = namesHTbl["IshtaPhala"].ToString();
            ishBala["PNameSH"] = string.Empty;
            ishBala["Planet"] = namesHTbl["IshtaPhala"].ToString();
            // Ravi and Chandra use the arcs computed above in place of a Cheshta Bala value.
            ishBala["Ravi"] = Math.Sqrt(double.Parse(uBala[0]["Ravi"].ToString()) * (raviCheshta));
            ishBala["Chandra"] = Math.Sqrt(double.Parse(uBala[0]["Chandra"].ToString()) * (chandraCheshta));
            ishBala["Kuja"] = Math.Sqrt(double.Parse(uBala[0]["Kuja"].ToString())
                * (double.Parse(cheshtaBala[0]["Kuja"].ToString())));
            ishBala["Budha"] = Math.Sqrt(double.Parse(uBala[0]["Budha"].ToString())
                * (double.Parse(cheshtaBala[0]["Budha"].ToString())));
            ishBala["Guru"] = Math.Sqrt(double.Parse(uBala[0]["Guru"].ToString())
                * (double.Parse(cheshtaBala[0]["Guru"].ToString())));
            ishBala["Shukra"] = Math.Sqrt(double.Parse(uBala[0]["Shukra"].ToString())
                * (double.Parse(cheshtaBala[0]["Shukra"].ToString())));
            ishBala["Shani"] = Math.Sqrt(double.Parse(uBala[0]["Shani"].ToString())
                * (double.Parse(cheshtaBala[0]["Shani"].ToString())));

            shadBalaDS.Tables["ShadBala"].Rows.Add(ishBala);

            kashBala["Bala"] = "KashtaPhala";
            kashBala["SubBala"] = "KashtaPhala";
            kashBala["PNameMH"] = namesHTbl["KashtaPhala"].ToString();
            kashBala["PNameSH"] = string.Empty;
            kashBala["Planet"] = namesHTbl["KashtaPhala"].ToString();
            // Kashta uses the complements from 60 of the same two values that Ishta multiplies.
            kashBala["Ravi"] = Math.Sqrt((60 - double.Parse(uBala[0]["Ravi"].ToString()))
                * (60 - (raviCheshta)));
            kashBala["Chandra"] = Math.Sqrt((60 - double.Parse(uBala[0]["Chandra"].ToString()))
                * (60 - (chandraCheshta)));
            kashBala["Kuja"] = Math.Sqrt((60 - double.Parse(uBala[0]["Kuja"].ToString()))
                * (60 - (double.Parse(cheshtaBala[0]["Kuja"].ToString()))));
            kashBala["Budha"] = Math.Sqrt((60 - double.Parse(uBala[0]["Budha"].ToString()))
                * (60 - (double.Parse(cheshtaBala[0]["Budha"].ToString()))));
            kashBala["Guru"] = Math.Sqrt((60 - double.Parse(uBala[0]["Guru"].ToString()))
                * (60 - (double.Parse(cheshtaBala[0]["Guru"].ToString()))));
            kashBala["Shukra"] = Math.Sqrt((60 - double.Parse(uBala[0]["Shukra"].ToString()))
                * (60 - (double.Parse(cheshtaBala[0]["Shukra"].ToString()))));
            kashBala["Shani"] = Math.Sqrt((60 - double.Parse(uBala[0]["Shani"].ToString()))
                * (60 - (double.Parse(cheshtaBala[0]["Shani"].ToString()))));

            shadBalaDS.Tables["ShadBala"].Rows.Add(kashBala);
        }

        /// <summary>
        /// Scores each planet from the gap in hours between the birth time and udayaHour +
        /// dinardha. The gap is folded so that a negative value above -12 turns positive and one
        /// below -12 wraps by 24, then multiplied by 5; Chandra, Kuja and Shani take that product,
        /// Ravi, Guru and Shukra take 60 minus it, and Budha always gets 60. Example: a reference
        /// hour of 12.3 and birth at 15.3 give -3, then 3, so 15 and 45.
        /// </summary>
        private void getNathonnathaBala(DataSet shadBalaDS, double dinardha,
            DateTime dob, double udayaHour)
        {
            DataRow drH = shadBalaDS.Tables["ShadBala"].NewRow();
            // Reference hour for the gap; with udayaHour 6.1 and dinardha 6.2 it is 12.3.
            double sunSet = udayaHour + dinardha;
            double nowHr = dob.Second / 3600.0 + dob.Minute / 60.0 + dob.Hour;
            double nathonathaVal = sunSet - nowHr;
            if (nathonathaVal < 0 && nathonathaVal > -12)
            {
                nathonathaVal = Math.Abs(nathonathaVal);
            }
            else if (nathonathaVal < -12)
            {
                nathonathaVal = nathonathaVal + 24;
            }
            // The factor 5 turns a gap of 12 hours into 60; the product and its complement from 60
            // always add up to 60.
            double nathonathaVal2 = nathonathaVal * 5;
            double nBala = 60 - nathonathaVal2;
            drH["Bala"] = "KalaBala";
            drH["SubBala"] = "Nathonnatha";
            drH["SortOrderM"] = 8;
            drH["SortOrderS"] = 8;
            drH["PNameMH"] = namesHTbl["KalaBala"].ToString();
            drH["PNameSH"] = namesHTbl["NathonnathaBala"].ToString();
            drH["Planet"] = namesHTbl["NathonnathaBala"].ToString();
            // SubTotal under Bala KalaBala, so getAyanaBala includes this row in the Kala Bala
            // total.
            drH["Total"] = "SubTotal";
            drH["Ravi"] = nBala;
            drH["Chandra"] = nathonathaVal2;
            drH["Kuja"] = nathonathaVal2;
            drH["Budha"] = 60;
            drH["Guru"] = nBala;
            drH["Shukra"] = nBala;
            drH["Shani"] = nathonathaVal2;
            shadBalaDS.Tables["ShadBala"].Rows.Add(drH);
        }

        /// <summary>
        /// Computes the motion value for Kuja to Shani from a time count T1, fixed linear terms,
        /// the supplied jupG0 and satG0 and each planet's longitude, and adds one Cheshta Bala row
        /// marked Total. Ravi and Chandra keep their 0.0 default here; getIshtaKashtaBala computes
        /// their motion values separately. The same DataSet is returned.
        /// </summary>
        private DataSet getCheshtaBala(DataSet shadBalaDS, double[] plnt, double jupG0,
            double satG0, DateTime dob, double timeCorrection)
        {
            double[] chBLL = new Double[8];
            double[] chBPtL = new Double[8];
            // Epoch for the day count; tsDOB.Days counts whole days and drops the time of day,
            // which timeCorrection supplies.
            DateTime t0 = new DateTime(1900, 1, 1);
            TimeSpan tsDOB = dob.Subtract(t0);

            // Julian centuries from the epoch plus the correction: 36525 whole days give T1 = 1
            // plus timeCorrection.
            double T1 = timeCorrection + (tsDOB.Days / 36525.0);

            // 360 times fract of a linear term in T1; Budha and Shukra reuse Ravi's value and Guru
            // and Shani take the values passed in.
            chBLL[(int)Constants.GRAHA.RAVI] = 360 * HoroScope.HoroUtil.fract(0.71455 + 99.99826 * T1);
            chBLL[(int)Constants.GRAHA.BUDHA] = chBLL[(int)Constants.GRAHA.RAVI];
            chBLL[(int)Constants.GRAHA.KUJA] = 360 * HoroScope.HoroUtil.fract(0.75358 + 53.16751 * T1);
            chBLL[(int)Constants.GRAHA.GURU] = jupG0;
            chBLL[(int)Constants.GRAHA.SHUKRA] = chBLL[(int)Constants.GRAHA.RAVI];
            chBLL[(int)Constants.GRAHA.SHANI] = satG0;

            // The second set uses Ravi's value for Kuja, Guru and Shani, and formulas in days
            // since the epoch (T1 * 36525) reduced with % 360 for Budha and Shukra.
            chBPtL[(int)Constants.GRAHA.KUJA] = chBLL[(int)Constants.GRAHA.RAVI];
            chBPtL[(int)Constants.GRAHA.BUDHA] = (T1 * 36525 * 4.092318111 + 164 +
                (6.67 - 0.00133 * (dob.Year - 1900))) % 360;
            chBPtL[(int)Constants.GRAHA.GURU] = chBLL[(int)Constants.GRAHA.RAVI];
            chBPtL[(int)Constants.GRAHA.SHUKRA] = (T1 * 36525 * 1.602146455 + 328.51 -
                (5 + 0.001 * (dob.Year - 1900))) % 360;
            chBPtL[(int)Constants.GRAHA.SHANI] = chBLL[(int)Constants.GRAHA.RAVI];

            DataRow chestaBala = shadBalaDS.Tables["ShadBala"].NewRow();
            chestaBala["SortOrderM"] = 17;
            chestaBala["SortOrderS"] = 17;
            chestaBala["Bala"] = "CheshtaBala";
            chestaBala["SubBala"] = "CheshtaBala";
            chestaBala["PNameMH"] = namesHTbl["CheshtaBala"].ToString();
            chestaBala["PNameSH"] = string.Empty;
            chestaBala["Planet"] = namesHTbl["CheshtaBala"].ToString();
            chestaBala["Total"] = "Total";
            for (int i = (int)Constants.GRAHA.KUJA; i <= (int)Constants.GRAHA.SHANI; i++)
            {
                // Difference between the second value and the mean of the first value and the
                // longitude. Example: 100 - (40 + 60) / 2 = 50 gives 16.67; 10 - (200 + 300) / 2 =
                // -240 becomes 120 and gives 40.
                double chesta = chBPtL[i] - ((chBLL[i] + plnt[i]) / 2);

                if (chesta < 0)
                {
                    chesta += 360;
                }
                if (chesta > 180)
                {
                    chesta = 360 - chesta;
                }
                // After the two folds chesta lies in 0 to 180, so chesta2 lies in 0 to 60.
                double chesta2 = chesta / 3;
                switch (i)
                {
                    case (int)Constants.GRAHA.KUJA:
                        chestaBala["Kuja"] = chesta2;
                        break;
                    case (int)Constants.GRAHA.BUDHA:
                        chestaBala["Budha"] = chesta2;
                        break;
                    case (int)Constants.GRAHA.GURU:
                        chestaBala["Guru"] = chesta2;
                        break;
                    case (int)Constants.GRAHA.SHUKRA:
                        chestaBala["Shukra"] = chesta2;
                        break;
                    case (int)Constants.GRAHA.SHANI:
                        chestaBala["Shani"] = chesta2;
                        break;
                }
            }
            shadBalaDS.Tables["ShadBala"].Rows.Add(chestaBala);


            return shadBalaDS;
        }

        /// <summary>
        /// Calculates Drika Bala for planets
        /// </summary>
        /// <returns></returns>
        private DataSet getDrikBala(DataSet shadBalaDS, double[] plnt,
            GrahaCollections grahaCollections)
        {
            // Builds one row per aspecting planet (grh1), holding the aspect value it casts on
            // each other planet in that planet's column, then the summary rows: Drushti Pinda (the
            // column sums), Drik Bala (a quarter of them), the grand total of all Total rows, Rupa
            // (grand total / 60), fixed minimums, the ratio to those minimums and a rank. Because
            // it forms the grand total, every component that should count must already be in the
            // table.
            double dkBala = 0;
            for (int grh1 = (int)Constants.GRAHA.RAVI; grh1 <= (int)Constants.GRAHA.SHANI; grh1++)
            {
                DataRow drD = shadBalaDS.Tables["ShadBala"].NewRow();
                drD["SortOrderM"] = 19;
                drD["SortOrderS"] = 19;
                drD["Bala"] = "DrikBala";
                drD["SubBala"] = "DrikBala";
                drD["PNameMH"] = namesHTbl["DrikBala"].ToString();
                drD["PNameSH"] = namesHTbl["DrikBala"].ToString();
                drD["Planet"] = grahaNames[grh1];

                for (int grh2 = (int)Constants.GRAHA.RAVI; grh2 <= (int)Constants.GRAHA.SHANI; grh2++)
                {
                    // Reset for each target; the self-pair is skipped, so a planet's own column in
                    // its own row keeps the 0.0 default.
                    dkBala = 0;
                    if (grh1 != grh2)
                    {
                        // Forward arc from the aspecting planet to the target, taken as 0 to 360.
                        double diff = plnt[grh2] - plnt[grh1];
                        if (diff < 0)
                        {
                            diff = diff + 360;
                        }
                        // Extra amounts for Shani, Guru and Kuja when the arc falls in their
                        // listed ranges; they add to the general value below, unless the final
                        // else resets the total to 0.
                        if (diff > 60 && diff < 90 && grh1 == (int)Constants.GRAHA.SHANI
                            || diff > 270 && diff < 300 && grh1 == (int)Constants.GRAHA.SHANI)
                        {
                            dkBala = dkBala + 45;
                        }
                        if (diff > 120 && diff < 150 && grh1 == (int)Constants.GRAHA.GURU
                            || diff > 240 && diff < 270 && grh1 == (int)Constants.GRAHA.GURU)
                        {
                            dkBala = dkBala + 30;
                        }
                        if (diff > 90 && diff < 120 && grh1 == (int)Constants.GRAHA.KUJA
                            || diff > 210 && diff < 240 && grh1 == (int)Constants.GRAHA.KUJA)
                        {
                            dkBala = dkBala + 15;
                        }

                        // General value by arc range. Example: 100 falls in 90 to 120 and gives
                        // (120 - 100) / 2 + 30 = 40, and for Kuja the extra 15 makes 55. All
                        // bounds are strict, so an arc of exactly 30, 60, 90, 120, 150, 180 or 300
                        // takes the else branch and scores 0, as do arcs up to 30 and from 300 on.
                        if (diff > 180 && diff < 300)
                        {
                            dkBala = dkBala + (300 - diff) / 2;
                        }
                        else if (diff > 150 && diff < 180)
                        {
                            dkBala = dkBala + (diff - 150) * 2;
                        }
                        else if (diff > 120 && diff < 150)
                        {
                            dkBala = dkBala + (150 - diff);
                        }
                        else if (diff > 90 && diff < 120)
                        {
                            dkBala = dkBala + (120 - diff) / 2 + 30;
                        }
                        else if (diff > 60 && diff < 90)
                        {
                            dkBala = dkBala + (diff - 60) + 15;
                        }
                        else if (diff > 30 && diff < 60)
                        {
                            dkBala = dkBala + (diff - 30) / 2;
                        }
                        else
                        {
                            dkBala = 0;
                        }
                        // Values from Ravi, Kuja and Shani are negated, and those from Chandra and
                        // Budha only when isPapaGraha is set; Guru and Shukra stay positive.
                        // Kuja's 55 above therefore becomes -55.
                        switch (grh1)
                        {
                            case (int)Constants.GRAHA.RAVI:
                            case (int)Constants.GRAHA.KUJA:
                            case (int)Constants.GRAHA.SHANI:
                                dkBala = dkBala * (-1);
                                break;
                            case (int)Constants.GRAHA.CHANDRA:
                                if (grahaCollections[(int)Constants.GRAHA.CHANDRA].isPapaGraha)
                                {
                                    dkBala = dkBala * (-1);
                                }
                                break;
                            case (int)Constants.GRAHA.BUDHA:
                                if (grahaCollections[(int)Constants.GRAHA.BUDHA].isPapaGraha)
                                {
                                    dkBala = dkBala * (-1);
                                }
                                break;
                        }
                        // The row belongs to grh1 and the column to grh2, so a column summed down
                        // all planet rows gives what that planet receives.
                        switch (grh2)
                        {
                            case (int)Constants.GRAHA.RAVI:
                                drD["Ravi"] = dkBala;
                                break;
                            case (int)Constants.GRAHA.CHANDRA:
                                drD["Chandra"] = dkBala;
                                break;
                            case (int)Constants.GRAHA.KUJA:
                                drD["Kuja"] = dkBala;
                                break;
                            case (int)Constants.GRAHA.BUDHA:
                                drD["Budha"] = dkBala;
                                break;
                            case (int)Constants.GRAHA.GURU:
                                drD["Guru"] = dkBala;
                                break;
                            case (int)Constants.GRAHA.SHUKRA:
                                drD["Shukra"] = dkBala;
                                break;
                            case (int)Constants.GRAHA.SHANI:
                                drD["Shani"] = dkBala;
                                break;
                        }
                    }
                }
                shadBalaDS.Tables["ShadBala"].Rows.Add(drD);
            }

            // Drushti Pinda sums each column over the per-planet Drik rows. Its Total is empty, so
            // the grand total counts only the quarter value added below.
            DataRow drv = shadBalaDS.Tables["ShadBala"].NewRow();
            drv["SortOrderM"] = 20;
            drv["SortOrderS"] = 20;
            drv["Bala"] = "DrikBala";
            drv["SubBala"] = "DrushtiPinda";
            drv["Total"] = string.Empty;
            drv["Planet"] = namesHTbl["DrushtiPinda"].ToString();
            drv["PNameSH"] = string.Empty;
            drv["PNameMH"] = string.Empty;
            drv["YBala"] = 1;

            object pindaSum = 0;
            // DataTable string comparison ignores case by default, so 'Drikbala' matches the
            // 'DrikBala' rows, which at this point are only the per-planet rows. If every value in
            // a column is 0 the sum is DBNull and the cell keeps its 0.0 default.
            pindaSum = shadBalaDS.Tables[0].Compute("Sum(Ravi)", "Ravi <> 0 and Bala = 'Drikbala'");
            if (pindaSum != System.DBNull.Value)
            {
                drv["Ravi"] = pindaSum;
            }

            pindaSum = shadBalaDS.Tables[0].Compute("Sum(Chandra)", "Chandra <> 0 and Bala = 'Drikbala'");
            if (pindaSum != System.DBNull.Value)
            {
                drv["Chandra"] = pindaSum;
            }
            pindaSum = shadBalaDS.Tables[0].Compute("Sum(Kuja)", "Kuja <> 0 and Bala = 'Drikbala'");
            if (pindaSum != System.DBNull.Value)
            {
                drv["Kuja"] = pindaSum;
            }
            pindaSum = shadBalaDS.Tables[0].Compute("Sum(Budha)", "Budha <> 0 and Bala = 'Drikbala'");
            if (pindaSum != System.DBNull.Value)
            {
                drv["Budha"] = pindaSum;
            }
            pindaSum = shadBalaDS.Tables[0].Compute("Sum(Guru)", "Guru <> 0 and Bala = 'Drikbala'");
            if (pindaSum != System.DBNull.Value)
            {
                drv["Guru"] = pindaSum;
            }
            pindaSum = shadBalaDS.Tables[0].Compute("Sum(Shukra)", "Shukra <> 0 and Bala = 'Drikbala'");
            if (pindaSum != System.DBNull.Value)
            {
                drv["Shukra"] = pindaSum;
            }
            pindaSum = shadBalaDS.Tables[0].Compute("Sum(Shani)", "Shani <> 0 and Bala = 'Drikbala'");
            if (pindaSum != System.DBNull.Value)
            {
                drv["Shani"] = pindaSum;
            }
            shadBalaDS.Tables["ShadBala"].Rows.Add(drv);


            DataRow drE = shadBalaDS.Tables["ShadBala"].NewRow();
            drE["SortOrderM"] = 20;
            drE["SortOrderS"] = 20;
            drE["Bala"] = "DrikBala";
            drE["SubBala"] = "DrikBala";
            drE["Total"] = "Total";
            drE["Planet"] = namesHTbl["DrikBala"].ToString();
            drE["PNameSH"] = namesHTbl["DrikBala"].ToString();
            drE["PNameMH"] = string.Empty;
            // Read back from the table rather than from drv; it is the same row, the only one with
            // this SubBala.
            DataRow[] drushtiPinda = shadBalaDS.Tables["ShadBala"].Select(
                "Bala = 'DrikBala' and SubBala ='DrushtiPinda'");
            // A quarter of the Drushti Pinda; for example a column sum of -30 gives -7.5.
            drE["Ravi"] = double.Parse(drushtiPinda[0]["Ravi"].ToString()) / 4;
            drE["Chandra"] = double.Parse(drushtiPinda[0]["Chandra"].ToString()) / 4;
            drE["Kuja"] = double.Parse(drushtiPinda[0]["Kuja"].ToString()) / 4;
            drE["Budha"] = double.Parse(drushtiPinda[0]["Budha"].ToString()) / 4;
            drE["Guru"] = double.Parse(drushtiPinda[0]["Guru"].ToString()) / 4;
            drE["Shukra"] = double.Parse(drushtiPinda[0]["Shukra"].ToString()) / 4;
            drE["Shani"] = double.Parse(drushtiPinda[0]["Shani"].ToString()) / 4;
            shadBalaDS.Tables["ShadBala"].Rows.Add(drE);

            DataRow drT = shadBalaDS.Tables["ShadBala"].NewRow();
            drT["SortOrderM"] = 21;
            drT["SortOrderS"] = 21;
            drT["Bala"] = "GrandTotal";
            drT["SubBala"] = "GrandTotal";
            drT["Total"] = "GrandTotal";
            drT["Planet"] = namesHTbl["Total"].ToString();
            drT["PNameMH"] = namesHTbl["Total"].ToString();
            // Grand total of every row marked Total: the Sthana, Dig and Kala totals, Cheshta,
            // Nisargika and the Drik quarter just added. A column with no non-zero values gets
            // DBNull, which getCorrectiondDS later turns into 0.
            drT["Ravi"] = shadBalaDS.Tables[0].Compute("Sum(Ravi)", "Ravi <> 0 and Total = 'Total'");
            drT["Chandra"] = shadBalaDS.Tables[0].Compute("Sum(Chandra)", "Chandra <> 0 and Total = 'Total'");
            drT["Kuja"] = shadBalaDS.Tables[0].Compute("Sum(Kuja)", "Kuja <> 0 and Total = 'Total'");
            drT["Budha"] = shadBalaDS.Tables[0].Compute("Sum(Budha)", "Budha <> 0 and Total = 'Total'");
            drT["Guru"] = shadBalaDS.Tables[0].Compute("Sum(Guru)", "Guru <> 0 and Total = 'Total'");
            drT["Shukra"] = shadBalaDS.Tables[0].Compute("Sum(Shukra)", "Shukra <> 0 and Total = 'Total'");
            drT["Shani"] = shadBalaDS.Tables[0].Compute("Sum(Shani)", "Shani <> 0 and Total = 'Total'");
            shadBalaDS.Tables["ShadBala"].Rows.Add(drT);

            DataRow drR = shadBalaDS.Tables["ShadBala"].NewRow();
            drR["SortOrderM"] = 22;
            drR["SortOrderS"] = 22;
            drR["Bala"] = "RupaBala";
            drR["PNameSH"] = namesHTbl["Rupa"].ToString();
            drR["Planet"] = namesHTbl["Rupa"].ToString();
            // Rupa is the grand total divided by 60; for example 390 gives 6.5.
            drR["Ravi"] = double.Parse(drT["Ravi"].ToString()) / 60;
            drR["Chandra"] = double.Parse(drT["Chandra"].ToString()) / 60;
            drR["Kuja"] = double.Parse(drT["Kuja"].ToString()) / 60;
            drR["Budha"] = double.Parse(drT["Budha"].ToString()) / 60;
            drR["Guru"] = double.Parse(drT["Guru"].ToString()) / 60;
            drR["Shukra"] = double.Parse(drT["Shukra"].ToString()) / 60;
            drR["Shani"] = double.Parse(drT["Shani"].ToString()) / 60;
            shadBalaDS.Tables["ShadBala"].Rows.Add(drR);

            DataRow drM = shadBalaDS.Tables["ShadBala"].NewRow();
            drM["SortOrderM"] = 23;
            drM["SortOrderS"] = 23;
            drM["Bala"] = "Minimum";
            drM["PNameSH"] = namesHTbl["Minimum"].ToString();
            drM["Planet"] = namesHTbl["Minimum"].ToString();
            // Fixed minimums per planet; the ratio row below divides by the same numbers, so a
            // change here must be mirrored there.
            drM["Ravi"] = 5.0;
            drM["Chandra"] = 6.0;
            drM["Kuja"] = 5.0;
            drM["Budha"] = 7.0;
            drM["Guru"] = 6.50;
            drM["Shukra"] = 5.50;
            drM["Shani"] = 5.0;
            shadBalaDS.Tables["ShadBala"].Rows.Add(drM);

            DataRow[] drS = shadBalaDS.Tables["ShadBala"].Select("Bala = 'RupaBala'");
            DataRow drZ = shadBalaDS.Tables["ShadBala"].NewRow();
            drZ["SortOrderM"] = 24;
            drZ["SortOrderS"] = 24;
            drZ["Bala"] = "ShadBalaCalculated";
            drZ["PNameSH"] = namesHTbl["ShadBala"].ToString();
            drZ["Planet"] = namesHTbl["ShadBala"].ToString();
            // Rupa over the minimum: 6.5 Rupa gives 1.0 for Guru and 1.3 for Ravi.
            drZ["Ravi"] = double.Parse(drS[0]["Ravi"].ToString()) / 5;
            drZ["Chandra"] = double.Parse(drS[0]["Chandra"].ToString()) / 6;
            drZ["Kuja"] = double.Parse(drS[0]["Kuja"].ToString()) / 5;
            drZ["Budha"] = double.Parse(drS[0]["Budha"].ToString()) / 7;
            drZ["Guru"] = double.Parse(drS[0]["Guru"].ToString()) / 6.5;
            drZ["Shukra"] = double.Parse(drS[0]["Shukra"].ToString()) / 5.5;
            drZ["Shani"] = double.Parse(drS[0]["Shani"].ToString()) / 5;
            shadBalaDS.Tables["ShadBala"].Rows.Add(drZ);

            DataRow[] drr = shadBalaDS.Tables["ShadBala"].Select("Bala = 'ShadBalaCalculated'");
            DataRow dGBala = shadBalaDS.Tables["ShadBala"].NewRow();
            dGBala["SortOrderM"] = 25;
            dGBala["SortOrderS"] = 25;
            dGBala["Bala"] = "Rank";
            dGBala["PNameSH"] = namesHTbl["Rank"].ToString();
            dGBala["Planet"] = namesHTbl["Rank"].ToString();

            //Adding Rank
            SortedList srt = new SortedList();
            // SortedList keeps its keys ascending, so index 0 holds the smallest ratio and gets 7
            // and the largest gets 1. Two planets with exactly equal ratios would make Add throw,
            // because keys must be unique. The value stored is the planet's column name.
            srt.Add(double.Parse(drr[0]["Ravi"].ToString()), "Ravi");
            srt.Add(double.Parse(drr[0]["Chandra"].ToString()), "Chandra");
            srt.Add(double.Parse(drr[0]["Kuja"].ToString()), "Kuja");
            srt.Add(double.Parse(drr[0]["Budha"].ToString()), "Budha");
            srt.Add(double.Parse(drr[0]["Guru"].ToString()), "Guru");
            srt.Add(double.Parse(drr[0]["Shukra"].ToString()), "Shukra");
            srt.Add(double.Parse(drr[0]["Shani"].ToString()), "Shani");
            for (int i = 0; i <= 6; i++)
            {
                // grh is a column name, so dGBala[grh] writes the rank into that planet's column.
                string grh = srt.GetByIndex(i).ToString();
                switch (i)
                {
                    case 0:
                        dGBala[grh] = 7;
                        break;
                    case 1:
                        dGBala[grh] = 6;
                        break;
                    case 2:
                        dGBala[grh] = 5;
                        break;
                    case 3:
                        dGBala[grh] = 4;
                        break;
                    case 4:
                        dGBala[grh] = 3;
                        break;
                    case 5:
                        dGBala[grh] = 2;
                        break;
                    case 6:
                        dGBala[grh] = 1;
                        break;
                }
            }
            shadBalaDS.Tables["ShadBala"].Rows.Add(dGBala);

            return shadBalaDS;
        }

        /// <summary>
        /// Derives an Ayana value per planet from its longitude plus plnt[0], using a table lookup
        /// with linear interpolation over 15-degree bands, and adds it as a Kala Bala SubTotal row.
        /// It then closes the Kala Bala group with a total and adds the Yudda row that getYuddaBala
        /// and addYuddaRows read.
        /// </summary>
        private DataSet getAyanaBala(DataSet shadBalaDS, double[] plnt)
        {
            double absDif = 0.0;
            double ayana;
            // ayanachalanam holds the step for each 15-degree band and caraKandaAntha the running
            // value at each band's start; each caraKandaAntha entry is the sum of the
            // ayanachalanam entries before it (362, 362 + 341 = 703, and so on).
            int[] ayanachalanam = { 0, 362, 341, 299, 236, 150, 52 };
            int[] caraKandaAntha = { 0, 362, 703, 1002, 1238, 1388 };

            DataRow ayBala = shadBalaDS.Tables["ShadBala"].NewRow();
            ayBala["SortOrderM"] = 15;
            ayBala["SortOrderS"] = 15;
            ayBala["Bala"] = "KalaBala";
            ayBala["PNameMH"] = string.Empty;
            ayBala["SubBala"] = "AyanaBala";
            ayBala["PNameSH"] = namesHTbl["AyanaBala"].ToString();
            ayBala["Planet"] = namesHTbl["AyanaBala"].ToString();
            ayBala["Total"] = "SubTotal";
            for (int grh = (int)Constants.GRAHA.RAVI; grh <= (int)Constants.GRAHA.SHANI; grh++)
            {
                // Sum of the longitude and plnt[0], reduced by 360 once when above 360.
                ayana = plnt[grh] + plnt[0];
                if (ayana > 360)
                {
                    ayana = ayana - 360;
                }
                // absDif becomes the distance to the nearer of 0 and 180 degrees, so it stays
                // below 90: 200 gives 20 and 300 gives 60.
                if (ayana < 90)
                {
                    absDif = ayana;
                }
                if (ayana > 90 && ayana < 180)
                {
                    absDif = 180 - ayana;
                }
                if (ayana > 180 && ayana < 270)
                {
                    absDif = ayana - 180;
                }
                if (ayana > 270 && ayana < 360)
                {
                    absDif = 360 - ayana;
                }
                // Interpolates inside the band: (int)(absDif / 15) picks the band and fract its
                // fraction. Example: absDif 40 gives band 2 with fraction 2/3, so (703 + 0.667 *
                // 299) / 60, about 15.04. Because absDif stays below 90, the result stays below
                // (1388 + 52) / 60 = 24.
                double absDif1 = HoroScope.HoroUtil.fract(absDif / 15);
                double ayanaChsthangshatha = (caraKandaAntha[(int)(absDif / 15)]
                    + absDif1 * ayanachalanam[(int)((absDif / 15) + 1)]) / 60;
                string ns = string.Empty;
                // Values above 0 and below 180 count as north and everything else, including
                // exactly 0 and 180, as south; the sign applied to ayanaChsthangshatha differs per
                // planet between the two branches.
                if (ayana > 0 && ayana < 180)
                {
                    ns = "n";
                }
                else
                {
                    ns = "s";
                }

                // (24 plus or minus the value) / 48 * 60 maps the 0 to 24 range onto 0 to 60, and
                // Ravi's value is doubled. Example: 15.04 north gives Kuja 39.04 / 48 * 60, about
                // 48.8, and Ravi about 97.6.
                if (ns == "n")
                {
                    switch (grh)
                    {
                        case (int)Constants.GRAHA.RAVI:
                            ayBala["Ravi"] = ((24 + ayanaChsthangshatha) / 48 * 60) * 2;
                            break;
                        case (int)Constants.GRAHA.CHANDRA:
                            ayBala["Chandra"] = ((24 - ayanaChsthangshatha) / 48 * 60);
                            break;
                        case (int)Constants.GRAHA.KUJA:
                            ayBala["Kuja"] = (24 + ayanaChsthangshatha) / 48 * 60;
                            break;
                        case (int)Constants.GRAHA.BUDHA:
                            ayBala["Budha"] = (24 + ayanaChsthangshatha) / 48 * 60;
                            break;
                        case (int)Constants.GRAHA.GURU:
                            ayBala["Guru"] = (24 + ayanaChsthangshatha) / 48 * 60;
                            break;
                        case (int)Constants.GRAHA.SHUKRA:
                            ayBala["Shukra"] = (24 + ayanaChsthangshatha) / 48 * 60;
                            break;
                        case (int)Constants.GRAHA.SHANI:
                            ayBala["Shani"] = (24 - ayanaChsthangshatha) / 48 * 60;
                            break;
                    }
                }
                else
                {
                    switch (grh)
                    {
                        case (int)Constants.GRAHA.RAVI:
                            ayBala["Ravi"] = ((24 - ayanaChsthangshatha) / 48 * 60) * 2;
                            break;
                        case (int)Constants.GRAHA.CHANDRA:
                            ayBala["Chandra"] = ((24 + ayanaChsthangshatha) / 48 * 60);
                            break;
                        case (int)Constants.GRAHA.KUJA:
                            ayBala["Kuja"] = (24 - ayanaChsthangshatha) / 48 * 60;
                            break;
                        case (int)Constants.GRAHA.BUDHA:
                            ayBala["Budha"] = (24 + ayanaChsthangshatha) / 48 * 60;
                            break;
                        case (int)Constants.GRAHA.GURU:
                            ayBala["Guru"] = (24 - ayanaChsthangshatha) / 48 * 60;
                            break;
                        case (int)Constants.GRAHA.SHUKRA:
                            ayBala["Shukra"] = (24 - ayanaChsthangshatha) / 48 * 60;
                            break;
                        case (int)Constants.GRAHA.SHANI:
                            ayBala["Shani"] = (24 + ayanaChsthangshatha) / 48 * 60;
                            break;
                    }
                }
            }
            shadBalaDS.Tables["ShadBala"].Rows.Add(ayBala);

            // Kala Bala total: sums the SubTotal rows under Bala KalaBala, namely Nathonnatha,
            // Paksha, Tri Bhaga, the four Varsha rows and Ayana. It sets no sort order, so it
            // keeps 99999, and YBala 1 makes it part of the Yudda sum just below.
            DataRow drJT = shadBalaDS.Tables["ShadBala"].NewRow();
            drJT["Bala"] = "KalaBala";
            drJT["SubBala"] = "Total";
            drJT["Total"] = "Total";
            drJT["Planet"] = namesHTbl["KalaBala"].ToString();
            drJT["PNameMH"] = namesHTbl["KalaBala"].ToString();
            drJT["YBala"] = 1;
            drJT["Ravi"] = shadBalaDS.Tables[0].Compute("Sum(Ravi)", "Ravi <> 0 and Bala = 'KalaBala' and Total = 'SubTotal'");
            drJT["Chandra"] = shadBalaDS.Tables[0].Compute("Sum(Chandra)", "Chandra <> 0 and Bala = 'KalaBala' and Total = 'SubTotal'");
            drJT["Kuja"] = shadBalaDS.Tables[0].Compute("Sum(Kuja)", "Kuja <> 0 and Bala = 'KalaBala' and Total = 'SubTotal'");
            drJT["Budha"] = shadBalaDS.Tables[0].Compute("Sum(Budha)", "Budha <> 0 and Bala = 'KalaBala' and Total = 'SubTotal'");
            drJT["Guru"] = shadBalaDS.Tables[0].Compute("Sum(Guru)", "Guru <> 0 and Bala = 'KalaBala' and Total = 'SubTotal'");
            drJT["Shukra"] = shadBalaDS.Tables[0].Compute("Sum(Shukra)", "Shukra <> 0 and Bala = 'KalaBala' and Total = 'SubTotal'");
            drJT["Shani"] = shadBalaDS.Tables[0].Compute("Sum(Shani)", "Shani <> 0 and Bala = 'KalaBala' and Total = 'SubTotal'");
            shadBalaDS.Tables["ShadBala"].Rows.Add(drJT);

            // The Yudda row sums every YBala = 1 row present now: the Sthana total, the Dig Bala
            // row and the Kala total. Its Total of 'YTotal' and Bala of 'Yudda' keep it out of
            // every other sum; getYuddaBala finds it by Bala = 'Yudda'.
            DataRow drY = shadBalaDS.Tables["ShadBala"].NewRow();
            drY["Bala"] = "Yudda";
            drY["SubBala"] = "Yudda";
            drY["Total"] = "YTotal";
            drY["Planet"] = "xxx";
            drY["Ravi"] = shadBalaDS.Tables[0].Compute("Sum(Ravi)", "Ravi <> 0 and YBala =1");
            drY["Chandra"] = shadBalaDS.Tables[0].Compute("Sum(Chandra)", "Chandra <> 0 and YBala =1");
            drY["Kuja"] = shadBalaDS.Tables[0].Compute("Sum(Kuja)", "Kuja <> 0 and YBala =1");
            drY["Budha"] = shadBalaDS.Tables[0].Compute("Sum(Budha)", "Budha <> 0 and YBala =1");
            drY["Guru"] = shadBalaDS.Tables[0].Compute("Sum(Guru)", "Guru <> 0 and YBala =1");
            drY["Shukra"] = shadBalaDS.Tables[0].Compute("Sum(Shukra)", "Shukra <> 0 and YBala =1");
            drY["Shani"] = shadBalaDS.Tables[0].Compute("Sum(Shani)", "Shani <> 0 and YBala =1");
            shadBalaDS.Tables["ShadBala"].Rows.Add(drY);

            return shadBalaDS;
        }

        /// <summary>
        /// Calculates Varsha, Masa, Vara, Hora Bala
        /// </summary>
        /// <returns></returns>
        internal DataSet getVarshaBala(DataSet shadBalaDS, DateTime savanaDate, int intOfSavana,
            double udayadiGhati, DateTime samStDt, DateTime souMsStDt)
        {
            // Adds four Kala Bala SubTotal rows, each giving one planet a fixed score (15, 30, 45,
            // 60) chosen by a weekday number: the weekday of samStDt, the weekday of the day after
            // souMsStDt, intOfSavana itself, and a hora position derived from intOfSavana and
            // udayadiGhati. A number that matches no WEEKDAYS case leaves that row at zero.
            DataRow drVR = shadBalaDS.Tables["ShadBala"].NewRow();
            DataRow drMA = shadBalaDS.Tables["ShadBala"].NewRow();
            DataRow drWR = shadBalaDS.Tables["ShadBala"].NewRow();
            DataRow drHR = shadBalaDS.Tables["ShadBala"].NewRow();
            drVR["Bala"] = "KalaBala";
            drMA["Bala"] = "KalaBala";
            drWR["Bala"] = "KalaBala";
            drHR["Bala"] = "KalaBala";
            drVR["PNameMH"] = string.Empty;
            drVR["PNameSH"] = namesHTbl["VarshaBala"].ToString();
            drVR["Planet"] = namesHTbl["VarshaBala"].ToString();

            drMA["PNameMH"] = string.Empty;
            drMA["PNameSH"] = namesHTbl["MasaBala"].ToString();
            drMA["Planet"] = namesHTbl["MasaBala"].ToString();

            drWR["PNameMH"] = string.Empty;
            drWR["PNameSH"] = namesHTbl["VaraBala"].ToString();
            drWR["Planet"] = namesHTbl["VaraBala"].ToString();

            drHR["PNameMH"] = string.Empty;
            drHR["PNameSH"] = namesHTbl["HoraBala"].ToString();
            drHR["Planet"] = namesHTbl["HoraBala"].ToString();

            drVR["Total"] = "SubTotal";
            drMA["Total"] = "SubTotal";
            drWR["Total"] = "SubTotal";
            drHR["Total"] = "SubTotal";
            drVR["SortOrderM"] = 11;
            drVR["SortOrderS"] = 11;
            drMA["SortOrderM"] = 12;
            drMA["SortOrderS"] = 12;
            drWR["SortOrderM"] = 13;
            drWR["SortOrderS"] = 13;
            drHR["SortOrderM"] = 14;
            drHR["SortOrderS"] = 14;

            int wkDay = 0;

            // Convert.ToInt32 on DayOfWeek gives Sunday = 0 through Saturday = 6, compared
            // directly against the WEEKDAYS constants.
            wkDay = Convert.ToInt32(samStDt.DayOfWeek);
            drVR["SubBala"] = "Varsha Bala";
            switch (wkDay)
            {
                case (int)Constants.WEEKDAYS.SUNDAY:
                    drVR["Ravi"] = 15;
                    break;
                case (int)Constants.WEEKDAYS.MONDAY:
                    drVR["Chandra"] = 15;
                    break;
                case (int)Constants.WEEKDAYS.TUSEDY:
                    drVR["Kuja"] = 15;
                    break;
                case (int)Constants.WEEKDAYS.WEDNESDAY:
                    drVR["Budha"] = 15;
                    break;
                case (int)Constants.WEEKDAYS.THURSDAY:
                    drVR["Guru"] = 15;
                    break;
                case (int)Constants.WEEKDAYS.FRIDAY:
                    drVR["Shukra"] = 15;
                    break;
                case (int)Constants.WEEKDAYS.SATURDAY:
                    drVR["Shani"] = 15;
                    break;
            }
            shadBalaDS.Tables["ShadBala"].Rows.Add(drVR);

            drMA["SubBala"] = "Masa Bala";
            // AddDays(1): the weekday used is that of the day after souMsStDt.
            wkDay = Convert.ToInt32(souMsStDt.AddDays(1).DayOfWeek);
            switch (wkDay)
            {
                case (int)Constants.WEEKDAYS.SUNDAY:
                    drMA["Ravi"] = 30;
                    break;
                case (int)Constants.WEEKDAYS.MONDAY:
                    drMA["Chandra"] = 30;
                    break;
                case (int)Constants.WEEKDAYS.TUSEDY:
                    drMA["Kuja"] = 30;
                    break;
                case (int)Constants.WEEKDAYS.WEDNESDAY:
                    drMA["Budha"] = 30;
                    break;
                case (int)Constants.WEEKDAYS.THURSDAY:
                    drMA["Guru"] = 30;
                    break;
                case (int)Constants.WEEKDAYS.FRIDAY:
                    drMA["Shukra"] = 30;
                    break;
                case (int)Constants.WEEKDAYS.SATURDAY:
                    drMA["Shani"] = 30;
                    break;
            }
            shadBalaDS.Tables["ShadBala"].Rows.Add(drMA);

            drWR["SubBala"] = "Vara Bala";
            // intOfSavana is used as a weekday number as it stands.
            switch (intOfSavana)
            {
                case (int)Constants.WEEKDAYS.SUNDAY:
                    drWR["Ravi"] = 45;
                    break;
                case (int)Constants.WEEKDAYS.MONDAY:
                    drWR["Chandra"] = 45;
                    break;
                case (int)Constants.WEEKDAYS.TUSEDY:
                    drWR["Kuja"] = 45;
                    break;
                case (int)Constants.WEEKDAYS.WEDNESDAY:
                    drWR["Budha"] = 45;
                    break;
                case (int)Constants.WEEKDAYS.THURSDAY:
                    drWR["Guru"] = 45;
                    break;
                case (int)Constants.WEEKDAYS.FRIDAY:
                    drWR["Shukra"] = 45;
                    break;
                case (int)Constants.WEEKDAYS.SATURDAY:
                    drWR["Shani"] = 45;
                    break;
            }
            shadBalaDS.Tables["ShadBala"].Rows.Add(drWR);

            string horaLords = "06420531";
            // LastIndexOf finds the last place the digit of intOfSavana appears in horaLords; a
            // digit that does not appear gives -1.
            int weekdayPos = horaLords.LastIndexOf(intOfSavana.ToString());
            // hrI counts completed 2.5-unit steps of udayadiGhati plus one, modulo 7; with
            // udayadiGhati 6 it is (int)3.4 % 7 = 3, so horaPos is weekdayPos + 2.
            int hrI = (int)(udayadiGhati / 2.5 + 1) % 7;
            int horaPos = weekdayPos + (hrI - 1);
            // Index 7 stays valid because the string holds eight digits. If hrI is 0, horaPos can
            // drop to the pad at index 0, so it wraps to 7.
            if (horaPos > 7)
            {
                horaPos = horaPos - 7;
            }
            else if (horaPos < 1)
            {
                horaPos = horaPos + 7;
            }
            // The digit at horaPos is parsed and compared with the WEEKDAYS values to choose the
            // planet that gets 60.
            int savanaVal = int.Parse(horaLords.Substring(horaPos, 1));
            drHR["SubBala"] = "Hora Bala";
            switch (savanaVal)
            {
                case (int)Constants.WEEKDAYS.SUNDAY:
                    drHR["Ravi"] = 60;
                    break;
                case (int)Constants.WEEKDAYS.MONDAY:
                    drHR["Chandra"] = 60;
                    break;
                case (int)Constants.WEEKDAYS.TUSEDY:
                    drHR["Kuja"] = 60;
                    break;
                case (int)Constants.WEEKDAYS.WEDNESDAY:
                    drHR["Budha"] = 60;
                    break;
                case (int)Constants.WEEKDAYS.THURSDAY:
                    drHR["Guru"] = 60;
                    break;
                case (int)Constants.WEEKDAYS.FRIDAY:
                    drHR["Shukra"] = 60;
                    break;
                case (int)Constants.WEEKDAYS.SATURDAY:
                    drHR["Shani"] = 60;
                    break;
            }
            shadBalaDS.Tables["ShadBala"].Rows.Add(drHR);

            return shadBalaDS;
        }

        /// <summary>
        /// Splits the 60-unit span of udayadiGhati into a day part of dinardha * 5 and a night part
        /// of the rest, cuts each into thirds numbered 1 to 3 and 4 to 6, and gives 60 to the
        /// planet tied to the third the birth falls in; Guru gets 60 in every case. Example:
        /// dinardha 6 gives a day of 30 and thirds of 10; udayadiGhati 25 is third 3 (Shani), and
        /// 45 is (45 - 30) / 10 = 1.5, third 5 (Shukra).
        /// </summary>
        internal DataSet getTriBhagaBala(DataSet shadBalaDS, double udayadiGhati, double dinardha)
        {
            DataRow drTBh = shadBalaDS.Tables["ShadBala"].NewRow();
            drTBh["SortOrderM"] = 10;
            drTBh["SortOrderS"] = 10;
            drTBh["Bala"] = "KalaBala";
            drTBh["SubBala"] = "TriBhagaBala";
            drTBh["PNameMH"] = string.Empty;
            drTBh["PNameSH"] = namesHTbl["TriBhagaBala"].ToString();
            drTBh["Planet"] = namesHTbl["TriBhagaBala"].ToString();
            drTBh["Total"] = "SubTotal";
            int tribhagaNo;
            double dayTotal = dinardha * 5;
            double tribhagaPeriods = dayTotal / 3;
            // A value of 60 or more gives third 7, which scores only Guru.
            if (udayadiGhati < dayTotal)
            {
                tribhagaNo = (int)(udayadiGhati / tribhagaPeriods) + 1;
            }
            else
            {
                double nightTotal = 60 - dayTotal;
                tribhagaPeriods = nightTotal / 3;
                tribhagaNo = (int)((udayadiGhati - dayTotal) / tribhagaPeriods) + 4;
            }


            // Third numbers map to planets as 1 Budha, 2 Ravi, 3 Shani, 4 Chandra, 5 Shukra and 6
            // Kuja.
            if (tribhagaNo == 2)
            {
                drTBh["Ravi"] = 60;
            }
            if (tribhagaNo == 4)
            {
                drTBh["Chandra"] = 60;
            }
            if (tribhagaNo == 6)
            {
                drTBh["Kuja"] = 60;
            }
            if (tribhagaNo == 1)
            {
                drTBh["Budha"] = 60;
            }
            drTBh["Guru"] = 60;
            if (tribhagaNo == 5)
            {
                drTBh["Shukra"] = 60;
            }
            if (tribhagaNo == 3)
            {
                drTBh["Shani"] = 60;
            }
            shadBalaDS.Tables["ShadBala"].Rows.Add(drTBh);

            return shadBalaDS;
        }

        /// <summary>
        /// Uses the Chandra to Ravi elongation, folded to 0 to 180 and divided by 3 to give x in 0
        /// to 60: Ravi, Kuja and Shani get 60 - x, Guru and Shukra x, Chandra 2x, and Budha 60 - x
        /// or x depending on isPapaGraha. Example: an elongation of 270 folds to 90, so x = 30,
        /// Chandra gets 60 and every other planet 30.
        /// </summary>
        internal DataSet getPakshaBala(DataSet shadBalaDS,
            GrahaCollections grahaCollections, double[] plnt)
        {
            DataRow drPB = shadBalaDS.Tables["ShadBala"].NewRow();

            drPB["SortOrderM"] = 9;
            drPB["SortOrderS"] = 9;
            drPB["Bala"] = "KalaBala";
            drPB["SubBala"] = "PakshaBala";
            drPB["PNameMH"] = string.Empty;
            drPB["PNameSH"] = namesHTbl["PakshaBala"].ToString();
            drPB["Planet"] = namesHTbl["PakshaBala"].ToString();
            drPB["Total"] = "SubTotal";
            double absDifE = 0;

            absDifE = plnt[(int)Constants.GRAHA.CHANDRA] - plnt[(int)Constants.GRAHA.RAVI];
            if (absDifE < 0)
                absDifE = absDifE + 360;
            if (absDifE > 180)
                absDifE = 360 - absDifE;
            absDifE = absDifE / 3;
            drPB["Ravi"] = 60 - absDifE;
            drPB["Chandra"] = absDifE * 2;
            drPB["Kuja"] = 60 - absDifE;
            // Budha's direction follows the isPapaGraha flag from grahaCollections, while the
            // other planets have a fixed direction.
            if (grahaCollections[(int)Constants.GRAHA.BUDHA].isPapaGraha)
            {
                drPB["Budha"] = 60 - absDifE;
            }
            else
            {
                drPB["Budha"] = absDifE;
            }
            drPB["Guru"] = absDifE;
            drPB["Shukra"] = absDifE;
            drPB["Shani"] = 60 - absDifE;

            shadBalaDS.Tables["ShadBala"].Rows.Add(drPB);

            return shadBalaDS;
        }

        /// <summary>
        /// Scores each planet by its angular distance from one bhavamadhya entry, folded to 0 to
        /// 180 and divided by 3, giving 0 to 60: Ravi and Kuja use index 3, Chandra and Shukra
        /// index 9, Budha and Guru index 6, Shani index 0. Example: Ravi at 200 with bhavamadhya[3]
        /// = 10 gives 190, folded to 170, so 56.67. The row is marked Total and YBala 1, so it
        /// feeds both the Yudda sum and the grand total.
        /// </summary>
        internal DataSet getDigBala(DataSet shadBalaDS, double[] plnt, double[] bhavamadhya)
        {
            DataRow drD = shadBalaDS.Tables["ShadBala"].NewRow();
            drD["SortOrderM"] = 7;
            drD["SortOrderS"] = 7;
            drD["Bala"] = "DigBala";
            drD["SubBala"] = "DigBala";
            drD["PNameMH"] = namesHTbl["DigBala"].ToString();
            drD["PNameSH"] = string.Empty;
            drD["Planet"] = namesHTbl["DigBala"].ToString();
            drD["Total"] = "Total";
            drD["YBala"] = 1;
            double absDif = 0;

            absDif = plnt[(int)Constants.GRAHA.RAVI] - bhavamadhya[3];
            if (absDif < 0)
            {
                absDif += 360;
            }
            if (absDif > 180)
            {
                absDif = 360 - absDif;
            }
            drD["Ravi"] = absDif / 3;

            absDif = plnt[(int)Constants.GRAHA.CHANDRA] - bhavamadhya[9];
            if (absDif < 0)
            {
                absDif += 360;
            }
            if (absDif > 180)
            {
                absDif = 360 - absDif;
            }
            drD["Chandra"] = absDif / 3;

            absDif = plnt[(int)Constants.GRAHA.KUJA] - bhavamadhya[3];
            if (absDif < 0)
            {
                absDif += 360;
            }
            if (absDif > 180)
            {
                absDif = 360 - absDif;
            }
            drD["Kuja"] = absDif / 3;

            absDif = plnt[(int)Constants.GRAHA.BUDHA] - bhavamadhya[6];
            if (absDif < 0)
            {
                absDif += 360;
            }
            if (absDif > 180)
            {
                absDif = 360 - absDif;
            }
            drD["Budha"] = absDif / 3;

            absDif = plnt[(int)Constants.GRAHA.GURU] - bhavamadhya[6];
            if (absDif < 0)
            {
                absDif += 360;
            }
            if (absDif > 180)
            {
                absDif = 360 - absDif;
            }
            drD["Guru"] = absDif / 3;

            absDif = plnt[(int)Constants.GRAHA.SHUKRA] - bhavamadhya[9];
            if (absDif < 0)
            {
                absDif += 360;
            }
            if (absDif > 180)
            {
                absDif = 360 - absDif;
            }
            drD["Shukra"] = absDif / 3;

            absDif = plnt[(int)Constants.GRAHA.SHANI] - bhavamadhya[0];
            if (absDif < 0)
            {
                absDif += 360;
            }
            if (absDif > 180)
            {
                absDif = 360 - absDif;
            }
            drD["Shani"] = absDif / 3;

            shadBalaDS.Tables["ShadBala"].Rows.Add(drD);
            return shadBalaDS;
        }

        /// <summary>
        /// Gives 15 by where a planet sits within its 30-degree sign: below 10 for Ravi, Kuja and
        /// Guru, strictly between 10 and 20 for Budha and Shani, above 20 for Chandra and Shukra; a
        /// planet at exactly 10 or 20 scores nothing. It then adds the Sthana Bala total, so it
        /// must be the last Sthana part to run.
        /// </summary>
        private DataSet getDrekanaBala(DataSet shadBalaDS, double[] plnt)
        {
            DataRow drek = shadBalaDS.Tables["ShadBala"].NewRow();
            drek["SortOrderM"] = 5;
            drek["SortOrderS"] = 5;
            drek["Bala"] = "SthanaBala";
            drek["SubBala"] = "DrekanaBala";
            drek["PNameMH"] = string.Empty;
            drek["PNameSH"] = namesHTbl["DrekanaBala"].ToString();
            drek["Planet"] = namesHTbl["DrekanaBala"].ToString();
            drek["SubBala"] = "DrekanaBala";
            drek["Total"] = "SubTotal";
            // % 30 on a longitude gives the degrees into its sign; 47.5 gives 17.5, the middle
            // band.
            if (plnt[(int)Constants.GRAHA.RAVI] % 30 < 10)
            {
                drek["Ravi"] = 15;
            }
            if (plnt[(int)Constants.GRAHA.CHANDRA] % 30 > 20)
            {
                drek["Chandra"] = 15;
            }
            if (plnt[(int)Constants.GRAHA.KUJA] % 30 < 10)
            {
                drek["Kuja"] = 15;
            }
            if (plnt[(int)Constants.GRAHA.BUDHA] % 30 > 10 && plnt[(int)Constants.GRAHA.BUDHA] % 30 < 20)
            {
                drek["Budha"] = 15;
            }
            if (plnt[(int)Constants.GRAHA.GURU] % 30 < 10)
            {
                drek["Guru"] = 15;
            }
            if (plnt[(int)Constants.GRAHA.SHUKRA] % 30 > 20)
            {
                drek["Shukra"] = 15;
            }
            if (plnt[(int)Constants.GRAHA.SHANI] % 30 > 10 && plnt[(int)Constants.GRAHA.SHANI] % 30 < 20)
            {
                drek["Shani"] = 15;
            }
            shadBalaDS.Tables["ShadBala"].Rows.Add(drek);

            // Sthana total: sums every SthanaBala SubTotal row, which are Uchcha, the Saptha
            // Vargaja subtotal (not the seven chart rows, whose Total is unset), Oja Yugma, Kendra
            // and Drekana. Total and YBala mark it for the grand total and the Yudda sum.
            drek = shadBalaDS.Tables["ShadBala"].NewRow();
            drek["SortOrderM"] = 6;
            drek["SortOrderS"] = 6;
            drek["Bala"] = "SthanaBala";
            drek["SubBala"] = "Total";
            drek["Planet"] = namesHTbl["SthanaBalaTotal"].ToString();
            drek["PNameMH"] = string.Empty;
            drek["Total"] = "Total";
            drek["YBala"] = 1;
            drek["Ravi"] = shadBalaDS.Tables[0].Compute("Sum(Ravi)", "Ravi <> 0 and Bala = 'SthanaBala' and Total = 'SubTotal'");
            drek["Chandra"] = shadBalaDS.Tables[0].Compute("Sum(Chandra)", "Chandra <> 0 and Bala = 'SthanaBala'  and Total = 'SubTotal'");
            drek["Kuja"] = shadBalaDS.Tables[0].Compute("Sum(Kuja)", "Kuja <> 0 and Bala = 'SthanaBala'  and Total = 'SubTotal'");
            drek["Budha"] = shadBalaDS.Tables[0].Compute("Sum(Budha)", "Budha <> 0 and Bala = 'SthanaBala'  and Total = 'SubTotal'");
            drek["Guru"] = shadBalaDS.Tables[0].Compute("Sum(Guru)", "Guru <> 0 and Bala = 'SthanaBala'  and Total = 'SubTotal'");
            drek["Shukra"] = shadBalaDS.Tables[0].Compute("Sum(Shukra)", "Shukra <> 0 and Bala = 'SthanaBala'  and Total = 'SubTotal'");
            drek["Shani"] = shadBalaDS.Tables[0].Compute("Sum(Shani)", "Shani <> 0 and Bala = 'SthanaBala'  and Total = 'SubTotal'");
            shadBalaDS.Tables["ShadBala"].Rows.Add(drek);

            return shadBalaDS;
        }

        /// <summary>
        /// Scores 60, 30 or 15 from three comma-separated lists of planet numbers on the lagna
        /// entry of grahaCollections (kendaraGraha, panapara, apoklimaGraha). The lists are applied
        /// in that order, so a planet listed twice keeps the later score, and a planet in none
        /// keeps 0. Each entry must parse as an int, or int.Parse throws.
        /// </summary>
        private DataSet getKendraBala(DataSet shadBalaDS, GrahaCollections grahaCollections)
        {
            DataRow drK = shadBalaDS.Tables["ShadBala"].NewRow();

            drK["SortOrderM"] = 4;
            drK["SortOrderS"] = 4;
            drK["Bala"] = "SthanaBala";
            drK["PNameMH"] = string.Empty;
            drK["PNameSH"] = namesHTbl["KendraBala"].ToString();
            drK["Planet"] = namesHTbl["KendraBala"].ToString();
            drK["SubBala"] = "KendraBala";
            drK["Total"] = "SubTotal";

            // Each list is compared with string.Empty before splitting, so an empty list adds
            // nothing.
            if (grahaCollections[(int)Constants.BHAVAGRAHA.LAGNA].kendaraGraha != string.Empty)
            {
                string kendraGrahas = grahaCollections[(int)Constants.BHAVAGRAHA.LAGNA].kendaraGraha;
                string[] g = kendraGrahas.Split(',');
                int planetNo;
                foreach (string grahaText in g)
                {
                    // Numbers that match no GRAHA case are ignored.
                    planetNo = int.Parse(grahaText);
                    switch (planetNo)
                    {
                        case (int)Constants.GRAHA.RAVI:
                            drK["Ravi"] = 60;
                            break;
                        case (int)Constants.GRAHA.CHANDRA:
                            drK["Chandra"] = 60;
                            break;
                        case (int)Constants.GRAHA.KUJA:
                            drK["Kuja"] = 60;
                            break;
                        case (int)Constants.GRAHA.BUDHA:
                            drK["Budha"] = 60;
                            break;
                        case (int)Constants.GRAHA.GURU:
                            drK["Guru"] = 60;
                            break;
                        case (int)Constants.GRAHA.SHUKRA:
                            drK["Shukra"] = 60;
                            break;
                        case (int)Constants.GRAHA.SHANI:
                            drK["Shani"] = 60;
                            break;
                    }
                }
            }

            if (grahaCollections[(int)Constants.BHAVAGRAHA.LAGNA].panapara != string.Empty)
            {
                string panaparaGrahas =
                    grahaCollections[(int)Constants.BHAVAGRAHA.LAGNA].panapara;
                string[] g = panaparaGrahas.Split(',');
                int planetNo;
                foreach (string grahaText in g)
                {
                    planetNo = int.Parse(grahaText);
                    switch (planetNo)
                    {
                        case (int)Constants.GRAHA.RAVI:
                            drK["Ravi"] = 30;
                            break;
                        case (int)Constants.GRAHA.CHANDRA:
                            drK["Chandra"] = 30;
                            break;
                        case (int)Constants.GRAHA.KUJA:
                            drK["Kuja"] = 30;
                            break;
                        case (int)Constants.GRAHA.BUDHA:
                            drK["Budha"] = 30;
                            break;
                        case (int)Constants.GRAHA.GURU:
                            drK["Guru"] = 30;
                            break;
                        case (int)Constants.GRAHA.SHUKRA:
                            drK["Shukra"] = 30;
                            break;
                        case (int)Constants.GRAHA.SHANI:
                            drK["Shani"] = 30;
                            break;
                    }
                }
            }

            if (grahaCollections[(int)Constants.BHAVAGRAHA.LAGNA].apoklimaGraha != string.Empty)
            {
                string apoklimaGrahas =
                    grahaCollections[(int)Constants.BHAVAGRAHA.LAGNA].apoklimaGraha;
                string[] g = apoklimaGrahas.Split(',');
                int planetNo;
                foreach (string grahaText in g)
                {
                    planetNo = int.Parse(grahaText);
                    switch (planetNo)
                    {
                        case (int)Constants.GRAHA.RAVI:
                            drK["Ravi"] = 15;
                            break;
                        case (int)Constants.GRAHA.CHANDRA:
                            drK["Chandra"] = 15;
                            break;
                        case (int)Constants.GRAHA.KUJA:
                            drK["Kuja"] = 15;
                            break;
                        case (int)Constants.GRAHA.BUDHA:
                            drK["Budha"] = 15;
                            break;
                        case (int)Constants.GRAHA.GURU:
                            drK["Guru"] = 15;
                            break;
                        case (int)Constants.GRAHA.SHUKRA:
                            drK["Shukra"] = 15;
                            break;
                        case (int)Constants.GRAHA.SHANI:
                            drK["Shani"] = 15;
                            break;
                    }
                }
            }
            shadBalaDS.Tables["ShadBala"].Rows.Add(drK);

            return shadBalaDS;
        }

        /// <summary>
        /// For each planet, subtracts a fixed degree value from its longitude, folds the difference
        /// to a distance and divides by 3, giving 0 to 60. Example: Ravi at 100 gives -90, so 30.
        /// getIshtaKashtaBala later finds this row by SubBala 'UchaBala'.
        /// </summary>
        private DataSet getUchchaBala(DataSet shadBalaDS, double[] plnt)
        {
            DataRow drUB = shadBalaDS.Tables["ShadBala"].NewRow();

            drUB["SortOrderM"] = 1;
            drUB["SortOrderS"] = 1;
            drUB["Bala"] = "SthanaBala";
            drUB["PNameMH"] = namesHTbl["SthanaBala"].ToString();
            drUB["PNameSH"] = namesHTbl["UchchaBala"].ToString();
            drUB["Planet"] = namesHTbl["UchchaBala"].ToString();
            drUB["SubBala"] = "UchaBala";
            drUB["Total"] = "SubTotal";
            // Ravi, Chandra, Budha and Guru fold only negative differences, adding 360 below -180
            // and taking the magnitude otherwise; Ravi at 350 gives 160 as it stands, so 53.33.
            double dipBala = plnt[(int)Constants.GRAHA.RAVI] - 190;
            if (dipBala < -180)
            {
                dipBala = dipBala + 360;
            }
            else if (dipBala < 0 && dipBala > -180)
            {
                dipBala = Math.Abs(dipBala);
            }
            drUB["Ravi"] = dipBala / 3;

            dipBala = plnt[(int)Constants.GRAHA.CHANDRA] - 213;
            if (dipBala < -180)
            {
                dipBala = dipBala + 360;
            }
            else if (dipBala < 0 && dipBala > -180)
            {
                dipBala = Math.Abs(dipBala);
            }
            drUB["Chandra"] = dipBala / 3;

            // Kuja, Shukra and Shani fold the other way: a difference above 180 becomes 360 minus
            // it, and a negative one its magnitude. Kuja at 10 gives -108, so 36; Shani at 250
            // gives 230, folded to 130, so 43.33.
            dipBala = plnt[(int)Constants.GRAHA.KUJA] - 118;
            if (dipBala > 180)
            {
                dipBala = 360 - dipBala;
            }
            else if (dipBala < 0 && dipBala > -180)
            {
                dipBala = Math.Abs(dipBala);
            }
            drUB["Kuja"] = dipBala / 3;

            dipBala = plnt[(int)Constants.GRAHA.BUDHA] - 345;
            if (dipBala < -180)
            {
                dipBala = dipBala + 360;
            }
            else if (dipBala < 0 && dipBala > -180)
            {
                dipBala = Math.Abs(dipBala);
            }
            drUB["Budha"] = dipBala / 3;

            dipBala = plnt[(int)Constants.GRAHA.GURU] - 275;
            if (dipBala < -180)
            {
                dipBala = dipBala + 360;
            }
            else if (dipBala < 0 && dipBala > -180)
            {
                dipBala = Math.Abs(dipBala);
            }
            drUB["Guru"] = dipBala / 3;

            dipBala = plnt[(int)Constants.GRAHA.SHUKRA] - 177;
            if (dipBala > 180)
            {
                dipBala = 360 - dipBala;
            }
            else if (dipBala < 0 && dipBala > -180)
            {
                dipBala = Math.Abs(dipBala);
            }
            drUB["Shukra"] = dipBala / 3;

            dipBala = plnt[(int)Constants.GRAHA.SHANI] - 20;
            if (dipBala > 180)
            {
                dipBala = 360 - dipBala;
            }
            else if (dipBala < 0)
            {
                dipBala = Math.Abs(dipBala);
            }
            drUB["Shani"] = dipBala / 3;

            shadBalaDS.Tables["ShadBala"].Rows.Add(drUB);

            return shadBalaDS;
        }

        /// <summary>
        /// Gets the compound relationship between planets
        /// </summary>
        /// <param name="varga"></param>
        /// <returns></returns>
        private string[,] getAdhiMithShath(int[,] varga)
        {
            // Fills a relation code for every ordered pair of Ravi to Shani from the rashi row of
            // varga and each planet's natural Friend, Enemies and Neutrals lists. Signs whose
            // numbers differ by 1, 2, 3, 9, 10 or 11 either way count as close: friend gives AM,
            // enemy SM, neutral MI; any other gap gives SM, AS and ST. The array is 8 by 8 and
            // indexed by GRAHA value; the diagonal and any planet in no list stay null.
            string[,] relations = new string[8, 8];

            HoroScope.HoroUtil hu = new HoroScope.HoroUtil();

            for (int grh1 = (int)Constants.GRAHA.RAVI; grh1 <= (int)Constants.GRAHA.SHANI; grh1++)
            {
                HoroScope.Model.GrahaNaisagika naisargika = hu.getGrahaNaisagika(grh1);
                for (int grh2 = (int)Constants.GRAHA.RAVI; grh2 <= (int)Constants.GRAHA.SHANI; grh2++)
                {
                    if (grh1 != grh2)
                    {
                        // Only varga row 1 is read, so the same relations serve all seven division
                        // charts in getSapthaVargajaBala.
                        if (varga[1, grh1] - varga[1, grh2] == 1 || varga[1, grh1] - varga[1, grh2] == 2 ||
                            varga[1, grh1] - varga[1, grh2] == 3 || varga[1, grh1] - varga[1, grh2] == -1 ||
                            varga[1, grh1] - varga[1, grh2] == -2 || varga[1, grh1] - varga[1, grh2] == -3 ||
                            varga[1, grh1] - varga[1, grh2] == -11 || varga[1, grh1] - varga[1, grh2] == -10 ||
                            varga[1, grh1] - varga[1, grh2] == -9 || varga[1, grh1] - varga[1, grh2] == 11 ||
                            varga[1, grh1] - varga[1, grh2] == 10 || varga[1, grh1] - varga[1, grh2] == 9)
                        {
                            // The three checks run in sequence without else, so a planet found in
                            // more than one list ends with the last match.
                            if (naisargika.Friend.Contains(grh2))
                            {
                                relations[grh1, grh2] = "AM";
                            }
                            if (naisargika.Enemies.Contains(grh2))
                            {
                                relations[grh1, grh2] = "SM";
                            }
                            if (naisargika.Neutrals.Contains(grh2))
                            {
                                relations[grh1, grh2] = "MI";
                            }
                        }
                        else
                        {
                            if (naisargika.Friend.Contains(grh2))
                            {
                                relations[grh1, grh2] = "SM";
                            }
                            if (naisargika.Enemies.Contains(grh2))
                            {
                                relations[grh1, grh2] = "AS";
                            }
                            if (naisargika.Neutrals.Contains(grh2))
                            {
                                relations[grh1, grh2] = "ST";
                            }
                        }
                    }
                }
            }

            return relations;
        }

        /// <summary>
        /// For each of the seven division-chart rows of varga, maps the sign each planet occupies
        /// to a planet through a lookup array, scores the pair from the relations table, and writes
        /// a value row plus a label row in ShadBalaName; a subtotal of the seven value rows
        /// follows.
        /// </summary>
        internal DataSet getSapthaVargajaBala(DataSet shadBalaDS,
            int[,] varga, GrahaCollections grahaCollections)
        {
            string[,] relations = new string[8, 8];
            HoroScope.DAL.PanchangaDB dataBase = new HoroScope.DAL.PanchangaDB();

            // Relations depend only on varga row 1, so they are computed once for all seven
            // charts.
            relations = getAdhiMithShath(varga);
            string relation;
            double marks;
            string relationName = string.Empty;

            // vargaNo is the row of varga read; the switch below only labels the rows, in the
            // order Rashi, Drekana, Sapthamsha, Navamsha, Trimshamsha, Dwadashamsha, Hora.
            for (int vargaNo = 1; vargaNo <= 7; vargaNo++)
            {
                DataRow drBalaName = shadBalaDS.Tables["ShadBalaName"].NewRow();

                DataRow drSV = shadBalaDS.Tables["ShadBala"].NewRow();

                drSV["SortOrderM"] = 2;
                drSV["SortOrderS"] = 2;
                drSV["Bala"] = "SthanaBala";
                drSV["PNameMH"] = string.Empty;
                drSV["PNameSH"] = namesHTbl["SapthaVargajaBala"].ToString();
                drBalaName["Bala"] = "SthanaBala";
                drSV["SubBala"] = "SapthaVargajaBala";
                switch (vargaNo)
                {
                    case 1:
                        drSV["Planet"] = namesHTbl["Rashi"].ToString();
                        drBalaName["Planet"] = namesHTbl["Rashi"].ToString();
                        break;
                    case 2:
                        drSV["Planet"] = namesHTbl["Drekana"].ToString();
                        drBalaName["Planet"] = namesHTbl["Drekana"].ToString();
                        break;
                    case 3:
                        drSV["Planet"] = namesHTbl["Sapthamsha"].ToString();
                        drBalaName["Planet"] = namesHTbl["Sapthamsha"].ToString();
                        break;
                    case 4:
                        drSV["Planet"] = namesHTbl["Navamsha"].ToString();
                        drBalaName["Planet"] = namesHTbl["Navamsha"].ToString();
                        break;
                    case 5:
                        drSV["Planet"] = namesHTbl["Trimshamsha"].ToString();
                        drBalaName["Planet"] = namesHTbl["Trimshamsha"].ToString();
                        break;
                    case 6:
                        drSV["Planet"] = namesHTbl["Dwadashamsha"].ToString();
                        drBalaName["Planet"] = namesHTbl["Dwadashamsha"].ToString();
                        break;
                    case 7:
                        drSV["Planet"] = namesHTbl["Hora"].ToString();
                        drBalaName["Planet"] = namesHTbl["Hora"].ToString();
                        break;
                }
                // Sign-to-planet lookup with a pad at index 0, so sign numbers are 1-based. Row 5
                // uses a five-entry table and row 7 a four-entry one, so varga[5, grh] must be 1
                // to 5 and varga[7, grh] 1 to 4; the other rows need 1 to 12, or the index throws.
                int[] vargas;
                if (vargaNo == 5)
                {
                    vargas = new int[] { 0, 3, 7, 5, 4, 6 };
                }
                else if (vargaNo == 7)
                {
                    vargas = new int[] { 0, 1, 2, 2, 1 };
                }
                else
                {
                    vargas = new int[] { 0, 3, 6, 4, 2, 1, 4, 6, 3, 5, 7, 7, 5 };
                }

                for (int grh = (int)Constants.GRAHA.RAVI; grh <= (int)Constants.GRAHA.SHANI; grh++)
                {
                    // A planet in its own sign gives relations[grh,grh], which is never set, so relation
                    // is null and the own-sign mark of 30 stands.
                    relation = relations[grh, vargas[varga[vargaNo, grh]]];
                    // Scores are 30 for own sign, then by relation 22.5, 15, 7.5, 3.75 or 1.875;
                    // in the rashi row, 45 overrides all of them when isMoolaTrikona is set.
                    // Example: a relation of MI scores 15 and shows the MI label.
                    marks = 0;
                    //the planet is in its own sign
                    if (grh == vargas[varga[vargaNo, grh]])
                    {
                        marks = 30;
                        // relationName is declared outside the loop. If no branch matches, the previous
                        // planet's label carries over.
                        relationName = namesHTbl["SWA"].ToString();
                    }
                    if (relation == "AM")
                    {
                        marks = 22.50;
                        relationName = namesHTbl["AM"].ToString();
                    }
                    else if (relation == "MI")
                    {
                        marks = 15;
                        relationName = namesHTbl["MI"].ToString();
                    }
                    else if (relation == "SM")
                    {
                        marks = 7.50;
                        relationName = namesHTbl["SM"].ToString();
                    }
                    else if (relation == "ST")
                    {
                        marks = 3.75;
                        relationName = namesHTbl["ST"].ToString();
                    }
                    else if (relation == "AS")
                    {
                        marks = 1.8750;
                        relationName = namesHTbl["AS"].ToString();
                    }
                    // Applies only to varga row 1 and takes priority over every other score.
                    if (vargaNo == 1 &&
                        grahaCollections[grh].isMoolaTrikona)
                    {
                        marks = 45;
                        relationName = namesHTbl["MTR"].ToString();
                    }

                    switch (grh)
                    {
                        case (int)Constants.GRAHA.RAVI:
                            drBalaName["Ravi"] =
                                relationName;
                            drSV["Ravi"] = marks;
                            break;
                        case (int)Constants.GRAHA.CHANDRA:
                            drBalaName["Chandra"] =
                                relationName;
                            drSV["Chandra"] = marks;
                            break;
                        case (int)Constants.GRAHA.KUJA:
                            drBalaName["Kuja"] =
                                relationName;
                            drSV["Kuja"] = marks;
                            break;
                        case (int)Constants.GRAHA.BUDHA:
                            drBalaName["Budha"] =
                                relationName;
                            drSV["Budha"] = marks;
                            break;
                        case (int)Constants.GRAHA.GURU:
                            drBalaName["Guru"] =
                                relationName;
                            drSV["Guru"] = marks;
                            break;
                        case (int)Constants.GRAHA.SHUKRA:
                            drBalaName["Shukra"] =
                                relationName;
                            drSV["Shukra"] = marks;
                            break;
                        case (int)Constants.GRAHA.SHANI:
                            drBalaName["Shani"] =
                                relationName;
                            drSV["Shani"] = marks;
                            break;
                    }
                }
                // Both rows for a chart are added together, so ShadBalaName rows line up one for
                // one with the seven value rows.
                shadBalaDS.Tables["ShadBalaName"].Rows.Add(drBalaName);
                shadBalaDS.Tables["ShadBala"].Rows.Add(drSV);
            }

            // Subtotal of the seven value rows, the only rows with this SubBala when it runs; its
            // Total of SubTotal is what brings Saptha Vargaja into the Sthana total, while the
            // seven rows themselves leave Total unset.
            DataRow drSTH = shadBalaDS.Tables["ShadBala"].NewRow();
            drSTH["Bala"] = "SthanaBala";
            drSTH["SubBala"] = "SapthaVargajaBala";
            drSTH["Total"] = "SubTotal";
            drSTH["SortOrderM"] = 2;
            drSTH["SortOrderS"] = 2;
            drSTH["Planet"] = namesHTbl["Total"].ToString();
            drSTH["Ravi"] = shadBalaDS.Tables["ShadBala"].Compute(
                "Sum(Ravi)", "Ravi <> 0 and SubBala = 'SapthaVargajaBala'");
            drSTH["Chandra"] = shadBalaDS.Tables["ShadBala"].Compute(
                "Sum(Chandra)", "Chandra <> 0 and SubBala = 'SapthaVargajaBala'");
            drSTH["Kuja"] = shadBalaDS.Tables["ShadBala"].Compute(
                "Sum(Kuja)", "Kuja <> 0 and SubBala = 'SapthaVargajaBala'");
            drSTH["Budha"] = shadBalaDS.Tables["ShadBala"].Compute(
                "Sum(Budha)", "Budha <> 0 and SubBala = 'SapthaVargajaBala'");
            drSTH["Guru"] = shadBalaDS.Tables["ShadBala"].Compute(
                "Sum(Guru)", "Guru <> 0 and SubBala = 'SapthaVargajaBala'");
            drSTH["Shukra"] = shadBalaDS.Tables["ShadBala"].Compute(
                "Sum(Shukra)", "Shukra <> 0 and SubBala = 'SapthaVargajaBala'");
            drSTH["Shani"] = shadBalaDS.Tables["ShadBala"].Compute(
                "Sum(Shani)", "Shani <> 0 and SubBala = 'SapthaVargajaBala'");
            shadBalaDS.Tables["ShadBala"].Rows.Add(drSTH);

            return shadBalaDS;
        }

        /// <summary>
        /// Reads varga rows 1 and 4 (Rashi and Navamsha in getSapthaVargajaBala's order) and gives
        /// 15 per chart: Chandra (column 2) and Shukra (column 6) for an even sign number, the
        /// other five for an odd one, so each planet scores 0, 15 or 30. Example: Ravi in sign 3 in
        /// row 1 and sign 8 in row 4 gets 15 + 0 = 15.
        /// </summary>
        private DataSet getOjeYugmaBala(DataSet shadBalaDS, int[,] varga)
        {
            DataRow drO = shadBalaDS.Tables["ShadBala"].NewRow();
            drO["SortOrderM"] = 3;
            drO["SortOrderS"] = 3;
            drO["Bala"] = "SthanaBala";
            drO["SubBala"] = "OjaYugmaBala";
            drO["PNameMH"] = string.Empty;
            drO["PNameSH"] = namesHTbl["OjeYugmaBala"].ToString();
            drO["Planet"] = namesHTbl["OjeYugmaBala"].ToString();
            drO["Total"] = "SubTotal";
            // Each even-sign test adds to what the cell already holds, so even signs in both
            // charts give 30.
            if (varga[1, 2] % 2 == 0)
            {
                drO["Chandra"] = double.Parse(drO["Chandra"].ToString()) + 15;
            }
            if (varga[1, 6] % 2 == 0)
            {
                drO["Shukra"] = double.Parse(drO["Shukra"].ToString()) + 15;
            }
            if (varga[4, 2] % 2 == 0)
            {
                drO["Chandra"] = double.Parse(drO["Chandra"].ToString()) + 15;
            }
            if (varga[4, 6] % 2 == 0)
            {
                drO["Shukra"] = double.Parse(drO["Shukra"].ToString()) + 15;
            }
            // sign % 2 * 15 is 15 for an odd sign and 0 for an even one; the cell starts from its
            // 0.0 default.
            drO["Ravi"] = double.Parse(drO["Ravi"].ToString()) + ((varga[1, 1] % 2 * 15) + (varga[4, 1] % 2 * 15));
            drO["Kuja"] = double.Parse(drO["Kuja"].ToString()) + ((varga[1, 3] % 2 * 15) + (varga[4, 3] % 2 * 15));
            drO["Budha"] = double.Parse(drO["Budha"].ToString()) + ((varga[1, 4] % 2 * 15) + (varga[4, 4] % 2 * 15));
            drO["Guru"] = double.Parse(drO["Guru"].ToString()) + ((varga[1, 5] % 2 * 15) + (varga[4, 5] % 2 * 15));
            drO["Shani"] = double.Parse(drO["Shani"].ToString()) + ((varga[1, 7] % 2 * 15) + (varga[4, 7] % 2 * 15));
            shadBalaDS.Tables["ShadBala"].Rows.Add(drO);

            return shadBalaDS;
        }
        #endregion
    }
}
