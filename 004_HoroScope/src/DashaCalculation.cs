/*
 * Lays out a chain of planetary periods from chandraSputa. Where that value falls in a 120-unit
 * span picks the period running at birth and how much of it is left. Later periods follow in the
 * fixed order of the lookup tables. GetDashaData builds a DataSet with dasha, dashaBhukthi,
 * dashaAnthar and Remedy tables. For each major period it lists, calcDashaBukthi splits that
 * period into nine sub-periods, and calcAntharBukthi splits each of those into nine more; all rows
 * go into the same DataSet. Rows are limited to a requested date window and never start before
 * dob. The year length read in the constructor sets every day count, and ConfigValue.langCode
 * picks the note texts.
 */
using HoroScope.DAL;
using System;
using System.Data;
using HoroCommon;

namespace HoroScope
{
    class DashaCalculation
    {
       /// <summary>
       /// Period length in years for each position; the nine values sum to 120. The list is written
       /// twice so an index can run up to eight places past a position without wrapping.
       /// </summary>
       private readonly int[] dasNatValue = { 7, 20, 6, 10, 7, 18, 16, 19, 17, 7, 20, 6, 10, 7, 18, 16, 19, 17 };
       /// <summary>
       /// For each position in dasNatValue, the index into grahaNames of that period's lord, in the
       /// same doubled order.
       /// </summary>
       private int[] dasNatNameValue = { 9, 6, 1, 2, 3, 8, 5, 7, 4, 9, 6, 1, 2, 3, 8, 5, 7, 4 };
       /// <summary>
       /// Position of the birth period, set in GetDashaData; the loop header leaves it one higher
       /// afterwards.
       /// </summary>
       private int dasnat;
       private string[] grahaNames;

        /// <summary>
        /// The balance of the birth period, split into whole years, months, days and a sixtieth
        /// part of a day. These four fields are filled by GetDashaData for callers to read.
        /// </summary>
        internal double vimdasvar;
        internal double vimdasting;
        internal double vimdasdin;
        internal double vimdasgati;
        internal string shishtaDasha;
        /// <summary>
        /// Days per year, per month and per day unit. The defaults (30 and 1) are kept unless the
        /// configured year is 365.25 days.
        /// </summary>
        private double sauraValue = 0.0;
        double monthValue = 30;
        double dayValue = 1;

        HoroUtil horoUtil = new HoroUtil();

        internal DashaCalculation()
        {
            // With a 365.25-day year the month becomes 365.25/12 = 30.4375 days, and a day unit
            // becomes 30.4375/30 ≈ 1.0146 days. This keeps twelve months equal to one year in the
            // sub-period sums.
            sauraValue = ConfigValue.yearValue;
            if (sauraValue == 365.25)
            {
                monthValue = 30.4375;
                dayValue = 30.4375 / 30;
            }
        }

        /// <summary>
        /// Fills and returns a new DataSet of periods for a birth at dob. Only periods overlapping
        /// dashaStartDtUD..dashaEndDtUD are listed, and a Remedy row is always added. It also sets
        /// shishtaDasha and the vimdas fields.
        /// </summary>
        internal DataSet GetDashaData(double chandraSputa,DateTime dob,DateTime dashaStartDtUD,DateTime dashaEndDtUD)
        {
            PanchangaDB pnchanga = new PanchangaDB();
            grahaNames = pnchanga.grahaNameList();

            DataSet outputDS = new DataSet();
            DataTable dashaDT = outputDS.Tables.Add("dasha");
            dashaDT.Columns.Add("DashaID", typeof(string));
            dashaDT.Columns.Add("Dasha", typeof(string));
            dashaDT.Columns.Add("StartDt", typeof(string));
            dashaDT.Columns.Add("EndDt", typeof(string));
            dashaDT.Columns.Add("StDt", typeof(DateTime));
            dashaDT.Columns.Add("EnDt", typeof(DateTime));
            dashaDT.Columns.Add("Remarks", typeof(string));
            // Each table gets a horoId column whose default fills it on every row added.
            DataColumn dataColumnHoroId = new DataColumn("horoId");
            dataColumnHoroId.DefaultValue = "6";
            dashaDT.Columns.Add(dataColumnHoroId);

            DataTable bhukthiDT = outputDS.Tables.Add("dashaBhukthi");
            bhukthiDT.Columns.Add("SortOrder", typeof(int)); 
            bhukthiDT.Columns.Add("BhukthiID", typeof(string));
            bhukthiDT.Columns.Add("DashaID", typeof(string));
            bhukthiDT.Columns.Add("Dasha", typeof(string));
            bhukthiDT.Columns.Add("Bhukthi", typeof(string));
            bhukthiDT.Columns.Add("StartDt", typeof(string));
            bhukthiDT.Columns.Add("EndDt", typeof(string));
            bhukthiDT.Columns.Add("StDt", typeof(DateTime));
            bhukthiDT.Columns.Add("EnDt", typeof(DateTime));
            bhukthiDT.Columns.Add("Remarks", typeof(string));
            DataColumn dataColumnHoroId1 = new DataColumn("horoId");
            dataColumnHoroId1.DefaultValue = "5";
            bhukthiDT.Columns.Add(dataColumnHoroId1);

            DataTable antharBhuktiDT = outputDS.Tables.Add("dashaAnthar");
            antharBhuktiDT.Columns.Add("SortOrder", typeof(int));
            antharBhuktiDT.Columns.Add("AutoNo", typeof(int));
            antharBhuktiDT.Columns.Add("AntarID", typeof(string));
            antharBhuktiDT.Columns.Add("BhukthiID", typeof(string));
            antharBhuktiDT.Columns.Add("Dasha", typeof(string));
            antharBhuktiDT.Columns.Add("Bhukthi", typeof(string));
            antharBhuktiDT.Columns.Add("AntharBhukthi", typeof(string));
            antharBhuktiDT.Columns.Add("StartDt", typeof(string));
            antharBhuktiDT.Columns.Add("EndDt", typeof(string));
            antharBhuktiDT.Columns.Add("Remarks", typeof(string));
            // AutoNo numbers the sub-sub-period rows in the order they are added.
            antharBhuktiDT.Columns["AutoNo"].AutoIncrement = true;
            DataColumn dataColumnHoroId2 = new DataColumn("horoId");
            dataColumnHoroId2.DefaultValue = "6";
            antharBhuktiDT.Columns.Add(dataColumnHoroId2);

            DataTable RemedyDT = outputDS.Tables.Add("Remedy");
            RemedyDT.Columns.Add("Remedy", typeof(string));

            // The value is reduced to a span of 120 and scaled by 9. Its integer part becomes the
            // period position and its fract the share already elapsed.
            double starPosition      = chandraSputa;
            starPosition           = 9*HoroUtil.fract( starPosition/120);
            double starFraction    = HoroUtil .fract(starPosition);
            dasnat          = (int)starPosition;

            shishtaDasha    = grahaNames[dasNatNameValue[dasnat]];
            // The elapsed share of the birth period is scaled to its length in years, and the
            // remainder is the balance left at birth.
            double elapsedYears    = starFraction*dasNatValue[dasnat];
            double balanceYears    = dasNatValue[dasnat]-elapsedYears;
            // The balance is broken down by truncation. For example, a balance of 12.4 years gives
            // vimdasvar 12 and 0.4 × 12 = 4.8 months, so vimdasting is 4; the day and sixtieth
            // parts come from what remains of the months.
            vimdasvar       = (int)balanceYears;
            vimdasting      = (int)(((balanceYears-vimdasvar)*12));
            vimdasdin       = (int)(HoroUtil.fract((balanceYears-vimdasvar)*12)*30);
            vimdasgati      =(int)(( HoroUtil.fract(((balanceYears-vimdasvar)*12))*30-vimdasdin)*60);

            DateTime  bhukthiStDate; 
            bool first = true;
            // The birth period ends dob plus the balance in days. The months use monthValue, while
            // vimdasdin is added as plain days and vimdasgati is not used.
            DateTime dashaEnDate = dob.AddDays(vimdasvar*sauraValue+vimdasting*monthValue+vimdasdin);
            bool isStartFound = false;
            string remedyContent = string.Empty;
            int sortOrder = 0;
            // Starts at the birth position and stops before 17. Because dasNatValue is doubled,
            // this walks the following periods in order without taking a modulus.
            for (int daCount = dasnat++; daCount < 17; daCount++)
            {
                // sortOrder counts every position from birth, so skipped periods still advance it.
                sortOrder++;

                // Periods that begin after the requested end are never listed, and every later one
                // would too, so the loop stops. Here dashaEnDate is the previous period's end, and
                // the birth period, begun before birth, is always tried.
                if (!first && dashaEnDate > dashaEndDtUD)
                {
                    break;
                }

                if (first)
                {
                    first = false;
                }
                else
                {
                    // After the first pass, each period ends one full length (years × sauraValue
                    // days) after the previous end.
                    dashaEnDate = dashaEnDate.AddDays(dasNatValue[daCount] * sauraValue);
                }
                // The start is taken back from the end. For the birth period this lies before dob,
                // because only the balance was added to dob.
                DateTime dashaStartDate = dashaEnDate.AddDays(-(dasNatValue[daCount] * sauraValue));

                bhukthiStDate = dashaStartDate;

               // Rows begin with the first period that ends after the requested start date; once
               // found, every later period up to the range end is listed.
               if (dashaStartDtUD < dashaEnDate)
                {
                    isStartFound = true;
                }
                else if (!isStartFound)
                {
                    continue;
                }

                // The DashaID links this row to its rows in dashaBhukthi.
                string DashaID = "#" + dasNatNameValue[daCount];
                DataRow dashaRow = outputDS.Tables["dasha"].NewRow();
                dashaRow["DashaID"] = DashaID;

                // The first period's start is shown as dob, not its computed start.
                if (dashaStartDate < dob)
                {
                    dashaRow["StartDt"] = horoUtil.getDateString(dob, "D");
                    dashaRow["StDt"] = dob;
                }
                else
                {
                    dashaRow["StartDt"] = horoUtil.getDateString(dashaStartDate, "D");
                    dashaRow["StDt"] = dashaStartDate;
                }


                dashaRow["EndDt"] = horoUtil.getDateString(dashaEnDate, "D");
                dashaRow["EnDt"] = dashaEnDate;

                dashaRow["Dasha"] = grahaNames[dasNatNameValue[daCount]];

                //STHAPANA -NAVEENA RULE
                //SHABARI RULE
                //TEEVRA BHAVA RULE
                if((daCount==1)|| (daCount==10))
                {
                    // Positions 1/10, 4/13 and 5/14 each add a note giving the end date of that
                    // period. The note text is chosen by getSandiName types 1, 2 and 3.
                    remedyContent += getSandiName(1, dashaRow["EndDt"].ToString());
                }
                else if ((daCount == 4) || (daCount == 13))
                {
                    remedyContent += getSandiName(2, dashaRow["EndDt"].ToString());
                }
                else if ((daCount == 5) || (daCount == 14))
                {
                    remedyContent += getSandiName(3, dashaRow["EndDt"].ToString());
                }

                outputDS.Tables["dasha"].Rows.Add(dashaRow);

                // Positions above 9 are moved back by 9 to an equal entry. This keeps the
                // sub-period index, which runs up to eight places further, within the 18 entries.
                // For example, position 16 becomes 7, so the sub-periods use 7..15.
                int daCounterLocal = daCount;
                if (daCount > 9)
                {
                    daCounterLocal = daCounterLocal - 9;
                }
                //"bhukthiStDate" will use to find bhukthi with different format because it starts from "DashaStartDate"
                calcDashaBukthi(bhukthiStDate, dob, daCounterLocal, outputDS, dashaEndDtUD, DashaID, dashaStartDtUD, sortOrder);
            }

            // The Remedy row holds all collected period-end notes, followed by the note for the
            // year length in use.
            string calculationTypeContent = getCalculationType(ConfigValue.yearValue);
            DataRow remedyRow = outputDS.Tables["Remedy"].NewRow();
            remedyRow["Remedy"] = remedyContent + " \n" + calculationTypeContent;
            outputDS.Tables["Remedy"].Rows.Add(remedyRow);
            return outputDS;
        }


        /// <summary>
        /// Returns the note for the current langCode and year length. Any code other than KAN, MAL
        /// or ENG gets an empty string, and any year other than 365.25 gets the 360-day text.
        /// </summary>
        private string getCalculationType(double yearValue)
        {
            string calculatioTypetext = string.Empty;
            if (ConfigValue.langCode == "KAN")
            {
                if (yearValue == 365.25)
                {
                    calculatioTypetext = "   ದಶಾಕೋಷ್ಟಕವನ್ನು ಒಂದು ವರ್ಷಕ್ಕೆ 365.25 ದಿನದ ಪ್ರಕಾರ ಸೌರ ಪದ್ಧತಿಯಲ್ಲಿ ಗಣಿತ ಮಾಡಲಾಗಿದೆ.";
                }
                else 
                {
                    calculatioTypetext = "   ದಶಾಕೋಷ್ಟಕವನ್ನು ಒಂದು ವರ್ಷಕ್ಕೆ 360 ದಿನದ ಪ್ರಕಾರ ಸಾವನ ಪದ್ಧತಿಯಲ್ಲಿ ಗಣಿತ ಮಾಡಲಾಗಿದೆ.";
                }
            }
            else if (ConfigValue.langCode == "MAL")
            {
                if (yearValue == 365.25)
                {
                    calculatioTypetext = "സൌരമാന പദ്ധതി അനുസരിച്ച് 365.25 ദിവസമെന്ന് കണക്കാക്കിയിരിക്കുന്നു.";
                }
                else
                {
                    calculatioTypetext = "സാവന പദ്ധതി അനുസരിച്ച് 360 ദിവസമെന്ന് കണക്കാക്കിയിരിക്കുന്നു.";  
                }
            }
            else if (ConfigValue.langCode == "ENG")
            {
                if (yearValue == 365.25)
                {
                    calculatioTypetext = "The calculation in the dasha table are based on Sauramaana credentials with 365.25 day's in an year.";
                }
                else
                {
                    calculatioTypetext = "The calculation in the dasha table are based on Saavana credentials with 360 day's in an year.";    
                }
            }
            return calculatioTypetext;
        }
        /// <summary>
        /// Appends a dashaBhukthi row for each of the nine sub-periods of the period at dashaNo, in
        /// cycle order starting with its own lord. bhukthiEnDate comes in as the period start and
        /// moves forward one sub-period at a time.
        /// </summary>
        private void calcDashaBukthi(DateTime bhukthiEnDate, DateTime dob, int dashaNo, DataSet outputDS, DateTime dashaEndDt, string dashaID, DateTime dashaStartDt, int  sortOrder)
        {
            string bhukthiID;
            for (int bhuktiCounter = dashaNo; bhuktiCounter < dashaNo + 9; bhuktiCounter++)
            {
                // Stops once a sub-period would start after the requested end; later ones would
                // start later still.
                if (bhukthiEnDate > dashaEndDt)
                {
                    return;
                }
                // The reduced index is passed down so the nested loop, which also runs eight
                // places further, stays within the 18 entries.
                int BhuktiCounterLocal = bhuktiCounter;
                if (BhuktiCounterLocal > 9)
                {
                    BhuktiCounterLocal = BhuktiCounterLocal - 9;
                }

                DateTime bhukthiStDate = bhukthiEnDate;
                // The ID uses the unreduced counter, which names the same lord, and it links this
                // row to its rows in dashaAnthar.
                bhukthiID = "#" + dasNatNameValue[dashaNo] + "_" + dasNatNameValue[bhuktiCounter];
                // Called with the sub-period's start date. DateTime is a value type, so the nested
                // call's changes to its copy do not move bhukthiEnDate here.
                calcAntharBukthi(bhukthiEnDate, dob, dashaNo, BhuktiCounterLocal, outputDS, dashaEndDt, bhukthiID, dashaStartDt, sortOrder);


                //Added on 26-10-2014 to change the bhukthi start date to bhukthi end date
                double bhukthiDays = (dasNatValue[dashaNo] * dasNatValue[bhuktiCounter] / 10.0) * monthValue;
                // A sub-period lasts (dasha years × sub years / 10) months. For example, 20 × 20 /
                // 10 = 40 months, which is 1200 days at 30 per month. Across the nine sub-years
                // (sum 120) this totals 12 months per dasha year, so the sub-periods fill their
                // period exactly.
                bhukthiEnDate = bhukthiEnDate.AddDays(bhukthiDays);

                // A row is written only when the sub-period ends after both dob and the requested
                // start. Earlier ones are still stepped through to keep the dates right.
                if (bhukthiEnDate > dob && bhukthiEnDate>dashaStartDt)
                {
                    DataRow bhukthiRow = outputDS.Tables["dashaBhukthi"].NewRow();
                    bhukthiRow["SortOrder"] = sortOrder;
                    bhukthiRow["BhukthiID"] = bhukthiID;
                    bhukthiRow["DashaID"] = dashaID;
                    bhukthiRow["Dasha"] = grahaNames[dasNatNameValue[dashaNo]];
                    bhukthiRow["Bhukthi"] = grahaNames[dasNatNameValue[bhuktiCounter]];


                    // As for the major periods, a start before birth is shown as dob.
                    if (bhukthiStDate < dob)
                    {
                        bhukthiRow["StartDt"] = horoUtil.getDateString(dob, "D");

                        bhukthiRow["StDt"] = dob;
                    }
                    else
                    {
                        bhukthiRow["StartDt"] = horoUtil.getDateString(bhukthiStDate, "D");

                        bhukthiRow["StDt"] = bhukthiStDate;
                    }

                    bhukthiRow["EndDt"] = horoUtil.getDateString(bhukthiEnDate, "D");
                    bhukthiRow["EnDt"] = bhukthiEnDate;

                    outputDS.Tables["dashaBhukthi"].Rows.Add(bhukthiRow);
                }
            }
            }
        /// <summary>
        /// Appends a dashaAnthar row for each of nine sub-sub-periods of one sub-period, starting
        /// with the sub-period's own lord. bhukthiEndDate is a local copy that begins at the
        /// sub-period start.
        /// </summary>
        private void calcAntharBukthi(DateTime bhukthiEndDate, DateTime dob, int dashaNo, int dashaBhuktiNo, DataSet outputDS, DateTime dashaEndDt, string bhukthiID, DateTime dashaStartDt,int sortOrder)
            {
                for (int antharCounter = dashaBhuktiNo; antharCounter < dashaBhuktiNo + 9; antharCounter++)
                {
                    if (bhukthiEndDate > dashaEndDt)
                    {
                        return;
                    }

                    DateTime antharBhukthiStDate;

                    antharBhukthiStDate = bhukthiEndDate;
                    // Each part lasts (dasha × sub × part years / 40) day units. Over the nine
                    // parts this totals 3 × dasha × sub day units. That equals the sub-period's
                    // length both for 30-day months (× 1) and for 30.4375-day months (×
                    // 30.4375/30).
                    double antharDays = (dasNatValue[dashaNo] * dasNatValue[dashaBhuktiNo] * dasNatValue[antharCounter] / 40.0) * dayValue;
                    bhukthiEndDate = bhukthiEndDate.AddDays(antharDays);


                    // Uses the same filter as sub-periods: only parts ending after both dob and
                    // the requested start are listed.
                    if (bhukthiEndDate > dob && bhukthiEndDate > dashaStartDt)
                    {
                        DataRow antharBhuktiRow = outputDS.Tables["dashaAnthar"].NewRow();

                        antharBhuktiRow["SortOrder"] = sortOrder;

                        // Lowercase column names still match, since a DataRow name lookup ignores
                        // case when only one column fits. These rows have no StDt or EnDt values.
                        antharBhuktiRow["AntarID"] = "#" + dasNatNameValue[dashaBhuktiNo] + "_" + dasNatNameValue[antharCounter];
                        antharBhuktiRow["BhukthiID"] = bhukthiID;
                        antharBhuktiRow["dasha"] = grahaNames[dasNatNameValue[dashaNo]];
                        antharBhuktiRow["bhukthi"] = grahaNames[dasNatNameValue[dashaBhuktiNo]];
                        antharBhuktiRow["antharBhukthi"] = grahaNames[dasNatNameValue[antharCounter]];

                        if (antharBhukthiStDate < dob)
                        {
                            antharBhuktiRow["startDt"] = horoUtil.getDateString(dob, "D");
                        }
                        else
                        {
                            antharBhuktiRow["startDt"] = horoUtil.getDateString(antharBhukthiStDate, "D");
                        }
                        antharBhuktiRow["endDt"] = horoUtil.getDateString(bhukthiEndDate, "D");

                        outputDS.Tables["dashaAnthar"].Rows.Add(antharBhuktiRow);
                    }
                }
            }
        /// <summary>
        /// Builds one note for the Remedy row by joining the end date to the text chosen by type 1,
        /// 2 or 3; slot 0 is never filled.
        /// </summary>
        private string getSandiName(int type,string endDt)
        {
            string[] sandiText = new string[4];
            if(ConfigValue.langCode =="KAN")
            {
                sandiText[1] = "ಕ್ಕೆ ಶುಕ್ರಾರ್ಕ  ದಶಾಸಂಧಿ ಕಾಲವಾಗಿರುತ್ತದೆ. ಈ ತಾರೀಕಿಗೆ ೬ ತಿಂಗಳು ಮೊದಲು ಶುಕ್ರಾರ್ಕ ಸಂಧಿ ಶಾಂತಿಯನ್ನು ಮಾಡಿಸಿಕೊಳ್ಳಬೇಕು. \n";
                sandiText[2] = "ಕ್ಕೆ ಕುಜ-ರಾಹು ದಶಾಸಂಧಿ ಕಾಲವಾಗಿರುತ್ತದೆ. ಈ ತಾರೀಕಿಗೆ ೬ ತಿಂಗಳು ಮೊದಲು ಕುಜ-ರಾಹು ಸಂಧಿ ಶಾಂತಿಯನ್ನು ಮಾಡಿಸಿಕೊಳ್ಳಬೇಕು.\n";
                sandiText[3] = "ಕ್ಕೆ ರಾಹು - ಬೃಹಸ್ಪತಿ ದಶಾಸಂಧಿ ಕಾಲವಾಗಿರುತ್ತದೆ. ಈ ತಾರೀಕಿಗೆ ೬ ತಿಂಗಳು ಮೊದಲು ರಾಹು - ಬೃಹಸ್ಪತಿ ಸಂಧಿ ಶಾಂತಿಯನ್ನು ಮಾಡಿಸಿಕೊಳ್ಳಬೇಕು.\n";
            }
            else if (ConfigValue.langCode == "ENG")
            {
                sandiText[1] = " is the time of Shukra-Arka Sandhi. The Shukra-Arka Sandhi Shanthi has to be performed prior 6 months.";
                sandiText[2] = " is the time of Kuja-Rahu Sandhi. The Kuja-Rahu Sandhi Shanthi has to be performed prior 6 months.";
                sandiText[3] = " is the time of Rahu-Bruhaspathi Sandhi. The Rahu-Bruhaspathi Sandhi Shanthi has to be performed prior 6 months.";
            }
            else if (ConfigValue.langCode == "MAL")
            {
                sandiText[1] = "ന് ശുക്ര ദശാ അവസാനിക്കുന്നു.ശുക്രാര്\u200Dക ദശാസന്ധിദോഷ പരിഹാരമായി 6 മാസ മുന്\u200Dബ് ശുക്രാര്\u200Dക സന്ധിശാന്തി ച്ചെതുവരികെയും വേണം. \n";
                sandiText[2] = "ന് കുജദശാ അവസാനിക്കുന്നു.കുജരാഹു ദശാസന്ധിദോഷ പരിഹാരമായി 6 മാസ മുന്\u200Dബ് കുജരാഹുസന്ധിശാന്തി ച്ചെതുവരികെയും വേണം.\n";
                sandiText[3] = "ന് രാഹുദശാ അവസാനിക്കുന്നു.രാഹുബൃഹസ്പതി ദശാസന്ധിദോഷ പരിഹാരമായി 6 മാസ മുന്\u200Dബ് രാഹുബൃഹസ്പതി സന്ധിശാന്തി ച്ചെതുവരികെയും വേണം. \n";
            }

            // For a langCode with no texts the slot is null, and the concatenation returns just
            // the date and a space.
            return endDt + " "+sandiText[type];
        }
    }
}
