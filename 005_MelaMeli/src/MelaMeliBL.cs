/*
 * Scores how a female and a male horoscope model fit together and turns the scores into grades and
 * localized texts. getDashaKuta merges stored scores from the Sanghatane resource row with scores
 * it works out through getDinaKuta, getStreeDeergha and getRashyadhipa, giving kutaGrade.
 * getSapthnashtanaPapaSamyate works on one model at a time, and the count tables it returns feed
 * getPapaComparison, getPapaSamyateGrade and getSapthamaShtamaGrade. getDashaTable builds one
 * person's period rows tagged with an id, and checkEkaKalaSandhi pairs two such tables to set
 * dashaGrade. getFinal maps the four grades to one level, and most texts come from the ht table
 * built in the constructor.
 */
using System;
using System.Collections;
using System.Data;

namespace MelaMeli
{
    /// <summary>
    /// Holds graha names and a language text table for the lifetime of the instance. Methods that
    /// build texts look them up in ht by key, so the keys added in getPredictionStr and the keys
    /// read elsewhere must match exactly; a missing key gives null from the Hashtable indexer, and
    /// the ToString call on it then throws NullReferenceException.
    /// </summary>
    class MelaMeliBL
    {
        #region Private Members
        /// <summary>
        /// Graha names indexed by graha number, as returned by PanchangaDB.grahaNameList.
        /// getSapthnashtanaPapaSamyate reads indices 1, 3, 7, 8 and 9 and getKundali reads 1 to 11,
        /// so the list must hold at least 12 entries.
        /// </summary>
        string[] grahaList;
        /// <summary>
        /// Source of the graha name list; it is read only in the constructor.
        /// </summary>
        HoroScope.DAL.PanchangaDB panchangaDB = new HoroScope.DAL.PanchangaDB();
        /// <summary>
        /// Language text table keyed by the names added in getPredictionStr. The empty table from
        /// this initializer is replaced in the constructor. Two methods declare a local named ht,
        /// so the field is reached there as this.ht.
        /// </summary>
        Hashtable ht = new Hashtable();
        #endregion

        #region Constructor
        /// <summary>
        /// Loads the graha names and builds the text table once. The language code is read here, so
        /// a later change to HoroCommon.ConfigValue.langCode does not alter texts taken from ht,
        /// while getShishtaDasha and getSandiName read the code again on each call.
        /// </summary>
        internal MelaMeliBL()
        {
            this.grahaList = this.panchangaDB.grahaNameList();
            this.ht = getPredictionStr();
        }
        #endregion

        #region public function
        /// <summary>
        /// Fills a 2 by 17 grid of kuta results for one couple and returns kutaGrade from the total
        /// score. Row 0 holds scores and row 1 holds guna values. dashaKutaID must be a primary key
        /// value of the first table in the Sanghatane resource; if Find locates no row,
        /// dashaKutaRow is null and the first column read from it throws NullReferenceException.
        /// kutaGrade is 1 above 50, 2 from above 40 up to 50, and 3 at 40 or less.
        /// </summary>
        internal string[,] getDashaKuta(string dashaKutaID, Model.MelaMeliModel femaleModel, Model.MelaMeliModel maleModel, out int kutaGrade)
        {
            // Columns 1 to 11 and 13 to 16 are written below; column 0 and column 12 stay null,
            // and column 14 is written only when both nakNo values match.
            string[,] datagridValues = new string[2, 17];

            int maleRashi = maleModel.rashiNo;
            int femaleRashi = femaleModel.rashiNo;

            int maleNak = maleModel.nakNo;
            int femaleNak = femaleModel.nakNo;

            DataSet dashaKuta = HoroScope.DAL.DALHelper.LoadSysXMLFromResource("Sanghatane");
            DataRow dashaKutaRow = dashaKuta.Tables[0].Rows.Find(dashaKutaID);

            double totDashaKuta = 0;
            string vedha = string.Empty;

            //Dina Kuta
            int dinaKuta = 0;
            double dinaKutaGuna = 0;

            //streeDeergha
            string strDeergha = "0";
            string streeDeerghaGuna = "-";

            // The results of getDinaKuta, getStreeDeergha and getRashyadhipa fill columns 1, 4 and
            // 7 and are added to the stored totals below; every other score column is copied from
            // the resource row.
            getDinaKuta(femaleModel.nakNo, femaleModel.padaNo, maleModel.nakNo, maleModel.padaNo, out dinaKuta, out dinaKutaGuna);
            // Each side passes plnt[2] of its horoscope, the same value getDashaTable reads as
            // chandraSputa; the female value comes first.
            getStreeDeergha(femaleModel.personHoro.plnt[2], maleModel.personHoro.plnt[2], out strDeergha, out streeDeerghaGuna);

            datagridValues[0, 1] = dinaKuta.ToString();
            datagridValues[1, 1] = dinaKutaGuna.ToString();
            // Row cells are copied as text with ToString, so a DBNull cell shows as an empty
            // string in the grid.
            datagridValues[0, 2] = dashaKutaRow["GanaKuta"].ToString();
            datagridValues[1, 2] = dashaKutaRow["GanaKutaGuna"].ToString();
            datagridValues[0, 3] = dashaKutaRow["MahendraKuta"].ToString();
            datagridValues[1, 3] = dashaKutaRow["MahendraKutaGuna"].ToString();
            datagridValues[0, 4] = strDeergha;
            datagridValues[1, 4] = streeDeerghaGuna;
            datagridValues[0, 5] = dashaKutaRow["YoniKuta"].ToString();
            datagridValues[1, 5] = dashaKutaRow["YoniKutaGuna"].ToString();
            datagridValues[0, 6] = dashaKutaRow["RashiKuta"].ToString();
            datagridValues[1, 6] = dashaKutaRow["RashiKutaGuna"].ToString();

            int rashyadhipaKuta = 0;
            double rashyadhipaGuna = 0;

            getRashyadhipa(femaleModel.nakNo, femaleModel.rashiNo, femaleModel.padaNo, maleModel.nakNo, maleModel.rashiNo, maleModel.padaNo, out rashyadhipaKuta, out rashyadhipaGuna);

            datagridValues[0, 7] = rashyadhipaKuta.ToString();
            datagridValues[1, 7] = rashyadhipaGuna.ToString();
            datagridValues[0, 8] = dashaKutaRow["RajjuKuta"].ToString();
            datagridValues[1, 8] = dashaKutaRow["RajjuKutaGuna"].ToString();

            datagridValues[0, 9] = dashaKutaRow["VashyaKuta"].ToString();
            datagridValues[1, 9] = dashaKutaRow["VashyaKutaGuna"].ToString();
            datagridValues[0, 10] = dashaKutaRow["VedhaKuta"].ToString();
            datagridValues[1, 10] = dashaKutaRow["VedhaKutaGuna"].ToString();

            // DashakootaTot is parsed with double.Parse, so it must be numeric text; the three
            // locally computed scores are then added. Example: a stored total of 30 plus dinaKuta
            // 10, strDeergha 10 and rashyadhipaKuta 5 gives 55, which the test below turns into
            // kutaGrade 1.
            totDashaKuta = double.Parse(dashaKutaRow["DashakootaTot"].ToString());

            totDashaKuta += dinaKuta;
            // strDeergha is "0" or "10" as set by getStreeDeergha, so int.Parse accepts it.
            totDashaKuta += int.Parse(strDeergha);
            totDashaKuta +=  rashyadhipaKuta;
            datagridValues[0, 11] = totDashaKuta.ToString();

            // Boundaries are inclusive: exactly 40 gives 3 and exactly 50 gives 2. Anything above
            // 50 gives 1, the only kutaGrade getFinal treats as best.
            if (totDashaKuta <= 40)
            {
                kutaGrade = 3;
            }
            else if (totDashaKuta <= 50)
            {
                kutaGrade = 2;
            }
            else
            {
                kutaGrade = 1;
            }

            // The guna total mirrors the score total: stored GunaTot plus the dina and rashyadhipa
            // gunas, then the stree deergha guna below. Example: GunaTot 12.5 with dinaKutaGuna 3
            // and rashyadhipaGuna 2.5 gives 18 before that last addition.
            double totDashaKutaGuna = double.Parse(dashaKutaRow["GunaTot"].ToString()) +dinaKutaGuna + rashyadhipaGuna;
            double streeDeerghaGunaValue = 0;
            // TryParse leaves streeDeerghaGunaValue at 0 when the guna text is not a number, so
            // this sum does not throw.
            double.TryParse(streeDeerghaGuna, out streeDeerghaGunaValue);

            totDashaKutaGuna += streeDeerghaGunaValue;
            datagridValues[1, 11] = totDashaKutaGuna.ToString();

            // Varna and naadi go to columns 15 and 16, after the total, so they are shown but not
            // counted in column 11.
            datagridValues[0, 15] = dashaKutaRow["VarnaKuta"].ToString();
            datagridValues[1, 15] = dashaKutaRow["VarnaKutaGuna"].ToString();
            datagridValues[0, 16] = dashaKutaRow["naadiKuta"].ToString();
            datagridValues[1, 16] = dashaKutaRow["naadiKutaGuna"].ToString();


            // Chooses at most one vedha text for column 13, first match wins. RajjuKuta and
            // VedhaKuta both "0" take priority; otherwise the two rashi pairs apply only when
            // VedhaKuta is "10" and only in the stated male and female direction, so maleRashi 2
            // with femaleRashi 7 gets no text here. With no match vedha stays empty.
            if (dashaKutaRow["RajjuKuta"].ToString() == "0" && dashaKutaRow["VedhaKuta"].ToString() == "0")
            {
                vedha = ht["RajjuVedha"].ToString();
            }
            else if (maleRashi == 7 && femaleRashi == 2 && dashaKutaRow["VedhaKuta"].ToString() == "10")
            {
                vedha = ht["68Vedha"].ToString();
            }
            else if (maleRashi == 9 && femaleRashi == 4 && dashaKutaRow["VedhaKuta"].ToString() == "10")
            {
                vedha = ht["68Mithra"].ToString();
            }
            datagridValues[0, 13] = vedha;

            // Column 14 is set only for equal nakNo values; for different values it stays null.
            if (maleNak == femaleNak)
            {
                // The listed nakNo values select EkaNakshatra and every other shared value selects
                // NoEkaNakshatra. Example: both at 9 gives EkaNakshatra, both at 1 gives
                // NoEkaNakshatra.
                switch (maleNak)
                {
                    case 2:
                    case 4:
                    case 6:
                    case 8:
                    case 9:
                    case 10:
                    case 13:
                    case 18:
                    case 19:
                    case 20:
                    case 23:
                    case 24:
                        datagridValues[0, 14] = ht["EkaNakshatra"].ToString();
                        break;
                    default:
                        datagridValues[0, 14] = ht["NoEkaNakshatra"].ToString();
                        break;
                }
            }

            return datagridValues;
        }

        /// <summary>
        /// Scores rashyadhipa from the two rashi numbers with an ordered rule list, and falls back
        /// to rashis derived from nakNo and padaNo when no rule matches. The female side comes
        /// first in every argument pair. Results are 10/5, 8/4, 6/3, 2/1, 1/0.5 or 0/0 on a direct
        /// match and half of those on the fallback pass. Only the out values leave the method; the
        /// reassigned rashi parameters are local copies.
        /// </summary>
        internal void getRashyadhipa(int fNak, int fRashi, int fPada, int mNak, int mRashi, int mPada, out int rashyadhipaKuta, out double rashyadhipaGuna)
        {

           

            // Marks that the rules are being tried on derived rashis; it stops a third pass and
            // triggers the halving after the loop.
            bool isSecondPass = false;
            rashyadhipaKuta = 0;
            rashyadhipaGuna = 0;

            // The loop is a breakable rule block run at most twice. Each rule that matches sets
            // both outputs and breaks, so the first matching rule in source order wins; moving a
            // rule changes results wherever two rules could both match.
            while (true)
            {
                // Equal rashis and the symmetric pairs 1-8, 2-7, 3-6, 9-12 and 10-11 score full
                // marks in either direction. Example: fRashi 7 with mRashi 2 matches here and
                // gives 10 and 5.
                if (mRashi == fRashi ||
                 (fRashi == 01 && mRashi == 08) || (fRashi == 08 && mRashi == 01) ||
                                      ((fRashi == 2 && mRashi == 7) || (fRashi == 7 && mRashi == 2)) ||
                                      ((fRashi == 3 && mRashi == 6) || (fRashi == 6 && mRashi == 3)) ||
                                      ((fRashi == 9 && mRashi == 12) || (fRashi == 12 && mRashi == 9)) ||
                                      ((fRashi == 11 && mRashi == 10) || (fRashi == 10 && mRashi == 11)))
                {
                    rashyadhipaKuta = 10;
                    rashyadhipaGuna = 5;
                    break;
                }

                // fRashi 5 has rules for mRashi 1, 3, 4, 6, 8, 9 and 12 only; with mRashi 2, 7, 10
                // or 11 no rule below matches either.
                if (fRashi == 5)
                {
                    if ((mRashi == 4 || mRashi == 1 || mRashi == 8 || mRashi == 9 || mRashi == 12))
                    {
                        rashyadhipaKuta = 10;
                        rashyadhipaGuna = 5;
                        break;
                    }
                }

                if (fRashi == 5)
                {
                    if (mRashi == 3 || mRashi == 6)
                    {
                        rashyadhipaKuta = 8;
                        rashyadhipaGuna = 4;
                        break;
                    }
                }

                // For fRashi 4 the single rule for mRashi 5 comes first, followed by three grouped
                // rules; with the equal-rashi rule every mRashi from 1 to 12 is covered. Example:
                // mRashi 10 falls to the last group and scores 1 and 0.5.
                if (fRashi == 4 && mRashi == 5)
                {
                    rashyadhipaKuta = 10;
                    rashyadhipaGuna = 5;
                    break;
                }

                if (fRashi == 4)
                {
                    if (mRashi == 1 || mRashi == 8 || mRashi == 9 || mRashi == 12)
                    {
                        rashyadhipaKuta = 8;
                        rashyadhipaGuna = 4;
                        break;
                    }
                }

                if (fRashi == 4)
                {
                    if (mRashi == 3 || mRashi == 6)
                    {
                        rashyadhipaKuta = 2;
                        rashyadhipaGuna = 1;
                        break;
                    }
                }

                if (fRashi == 4)
                {
                    if (mRashi == 2 || mRashi == 7 || mRashi == 10 || mRashi == 11)
                    {
                        rashyadhipaKuta = 1;
                        rashyadhipaGuna = 0.5;
                        break;
                    }
                }

                // fRashi 1 or 8: the groups 5/9/12, 4, 2/7 and 3/6/10/11 plus the first rule cover
                // every mRashi from 1 to 12.
                if (fRashi == 1 || fRashi == 8)
                {
                    if (mRashi == 5 || mRashi == 9 || mRashi == 12)
                    {
                        rashyadhipaKuta = 10;
                        rashyadhipaGuna = 5;
                        break;
                    }
                }

                if (fRashi == 1 || fRashi == 8)
                {
                    if (mRashi == 4)
                    {
                        rashyadhipaKuta = 8;
                        rashyadhipaGuna = 4;
                        break;
                    }
                }

                if (fRashi == 1 || fRashi == 8)
                {
                    if (mRashi == 2 || mRashi == 7)
                    {
                        rashyadhipaKuta = 6;
                        rashyadhipaGuna = 3;
                        break;
                    }

                }

                if (fRashi == 1 || fRashi == 8)
                {
                    if (mRashi == 3 || mRashi == 6 || mRashi == 10 || mRashi == 11)
                    {
                        rashyadhipaKuta = 1;
                        rashyadhipaGuna = 0.5;
                        break;
                    }
                }

                // fRashi 3 or 6: with the first rule handling mRashi 3 and 6, these four groups
                // cover the remaining values from 1 to 12.
                if (fRashi == 3 || fRashi == 6)
                {
                    if (mRashi == 2 || mRashi == 7)
                    {
                        rashyadhipaKuta = 10;
                        rashyadhipaGuna = 5;
                        break;
                    }
                }

                if (fRashi == 3 || fRashi == 6)
                {
                    if (mRashi == 5 || mRashi == 10 || mRashi == 11)
                    {
                        rashyadhipaKuta = 8;
                        rashyadhipaGuna = 4;
                        break;
                    }
                }

                if (fRashi == 3 || fRashi == 6)
                {
                    if (mRashi == 4)
                    {
                        rashyadhipaKuta = 2;
                        rashyadhipaGuna = 1;
                        break;
                    }
                }

                if (fRashi == 3 || fRashi == 6)
                {
                    if (mRashi == 1 || mRashi == 8 || mRashi == 9 || mRashi == 12)
                    {
                        rashyadhipaKuta = 1;
                        rashyadhipaGuna = 0.5;
                        break;
                    }
                }

                // fRashi 9 or 12 also covers all twelve mRashi values across the first rule and
                // these four groups. Example: mRashi 4 reaches the second group and scores 8 and
                // 4.
                if (fRashi == 9 || fRashi == 12)
                {
                    if (mRashi == 5 || mRashi == 1 || mRashi == 8)
                    {
                        rashyadhipaKuta = 10;
                        rashyadhipaGuna = 5;
                        break;
                    }
                }

                if (fRashi == 9 || fRashi == 12)
                {
                    if (mRashi == 4)
                    {
                        rashyadhipaKuta = 8;
                        rashyadhipaGuna = 4;
                        break;
                    }
                }

                if (fRashi == 9 || fRashi == 12)
                {
                    if (mRashi == 10 || mRashi == 11)
                    {
                        rashyadhipaKuta = 6;
                        rashyadhipaGuna = 3;
                        break;
                    }
                }

                if (fRashi == 9 || fRashi == 12)
                {
                    if (mRashi == 3 || mRashi == 6 || mRashi == 2 || mRashi == 7)
                    {
                        rashyadhipaKuta = 1;
                        rashyadhipaGuna = 0.5;
                        break;
                    }
                }

                // fRashi 2 or 7 has no rule for mRashi 5, the only gap for these two values.
                if (fRashi == 2 || fRashi == 7)
                {
                    if (mRashi == 3 || mRashi == 6 || mRashi == 10 || mRashi == 11)
                    {
                        rashyadhipaKuta = 10;
                        rashyadhipaGuna = 5;
                        break;
                    }
                }

                if (fRashi == 2 || fRashi == 7)
                {
                    if (mRashi == 1 || mRashi == 8)
                    {
                        rashyadhipaKuta = 6;
                        rashyadhipaGuna = 3;
                        break;
                    }
                }

                if (fRashi == 2 || fRashi == 7)
                {
                    if (mRashi == 4 || mRashi == 9 || mRashi == 12)
                    {
                        rashyadhipaKuta = 1;
                        rashyadhipaGuna = 0.5;
                        break;
                    }
                }

                // fRashi 10 or 11 likewise has no rule for mRashi 5. So within 1 to 12 the
                // unmatched cases are fRashi 5 with mRashi 2, 7, 10 or 11, and fRashi 2, 7, 10 or
                // 11 with mRashi 5; only these reach the fallback below.
                if (fRashi == 10 || fRashi == 11)
                {
                    if (mRashi == 2 || mRashi == 7)
                    {
                        rashyadhipaKuta = 10;
                        rashyadhipaGuna = 5;
                        break;
                    }
                }

                if (fRashi == 10 || fRashi == 11)
                {
                    if (mRashi == 3 || mRashi == 6)
                    {
                        rashyadhipaKuta = 8;
                        rashyadhipaGuna = 4;
                        break;
                    }
                }

                if (fRashi == 10 || fRashi == 11)
                {
                    if (mRashi == 9 || mRashi == 12)
                    {
                        rashyadhipaKuta = 6;
                        rashyadhipaGuna = 3;
                        break;
                    }
                }
                if (fRashi == 10 || fRashi == 11)
                {
                    if (mRashi == 4 || mRashi == 1 || mRashi == 8)
                    {

                        rashyadhipaKuta = 1;
                        rashyadhipaGuna = 0.5;
                        break;
                    }
                }

                // Reaching here on the second pass means the derived rashis matched nothing
                // either, so the result is 0 and the halving keeps it 0.
                if (isSecondPass)
                {
                    rashyadhipaKuta = 0;
                    rashyadhipaGuna = 0;
                    break;
                }

                // The fallback runs only when both padas are above 0; otherwise the loop ends with
                // both outputs at 0.
                if (fPada > 0 && mPada > 0)
                {
                    rashyadhipaKuta = 0;
                    rashyadhipaGuna = 0;
                    // Derives a rashi from nak and pada as (nak * 4 + pada) % 12 minus 4, moved
                    // into 1 to 12. Example: nak 3 pada 2 gives 14 % 12 = 2, minus 4 = -2, plus 12
                    // = 10; nak 1 pada 1 gives 5 - 4 = 1.
                    fRashi = ((fNak * 4 + fPada) % 12) - 4;
                    mRashi = ((mNak * 4 + mPada) % 12) - 4;

                    if (fRashi <= 0)
                        fRashi = fRashi + 12;
                    if (mRashi <= 0)
                        mRashi = mRashi + 12;
                    isSecondPass = true;
                }
                else
                {
                    break;
                }
            }//end while

            // Scores found on the second pass count half. rashyadhipaKuta is an int, so division
            // truncates: 10, 8, 6, 2 and 1 become 5, 4, 3, 1 and 0, while the double guna halves
            // exactly, so 0.5 becomes 0.25.
            if (isSecondPass == true)
            {
                rashyadhipaKuta = rashyadhipaKuta / 2;
                rashyadhipaGuna = rashyadhipaGuna / 2;
            }
            return;
        }

        /// <summary>
        /// Gives "10" with guna "+" when the male value is more than 180 ahead of the female value,
        /// counting forward round a circle of 360, and "0" with "-" otherwise. getDashaKuta parses
        /// the first text as an int for its total.
        /// </summary>
        private void getStreeDeergha(double femCSputa, double malCSputa, out string streeDeerga, out string streeDeergaGuna)
        {
            streeDeerga = "0";
            streeDeergaGuna = "-";

            // A difference of 0 or less has 360 added. Example: female 100 and male 300 give 200,
            // so "10"; female 300 and male 100 give -200 + 360 = 160, so "0"; equal values give 0
            // + 360 = 360, so "10".
            double diff = malCSputa - femCSputa;
            if (diff <= 0)
                diff = diff + 360;

            if (diff > 180)
            {
                streeDeerga = "10";
                streeDeergaGuna = "+";
            }
        }

        /// <summary>
        /// Computes dinaKuta and its guna from both nakNo and padaNo values. A pada-distance
        /// exclusion is tested first, then equal nakNo values use their own table, and different
        /// values use the forward count from the female nakNo. Scores are 10/3, 5/1.5 or 0/0.
        /// </summary>
        internal void getDinaKuta(int femaleNak ,int femalePada ,int maleNak,int malePada,out int dinaKuta,out double dinaKutaGuna)
        {
            dinaKuta = 0;
            dinaKutaGuna = 0;

            // The pada exclusion needs both padas above 0; with either at 0 or less, scoring goes
            // straight to the nakNo tests.
            if (femalePada > 0 && malePada > 0)
            {
                // The pada index runs from 1 to 108 across the 27 nakshatras. Example: nak 1 pada
                // 1 is 1 and nak 27 pada 4 is 108, which gives padaDiff = 108. The 108th pada
                // (0 or 108) and the 88th (88, or -20 counted past Revati) score zero.
                int femalePadaIndex = femaleNak * 4 + femalePada - 4;
                int malePadaIndex = maleNak * 4 + malePada - 4;

                int padaDiff = malePadaIndex - femalePadaIndex + 1;
                if (padaDiff == 0 || padaDiff == 108 || padaDiff == 88 || padaDiff == -20)
                {
                    dinaKuta = 0;
                    dinaKutaGuna = 0;
                    return;
                }
            }

            // For equal nakNo values the listed values score 5 or 10 and any other shared value
            // scores 0; each case returns at once, so the gap table below is not used.
            if (femaleNak == maleNak)
            {
                switch (femaleNak)
                {

                    case 1:
                    case 3:
                    case 5:
                    case 7:
                    case 14:
                    case 17:
                    case 25:
                        dinaKuta = 5;
                        dinaKutaGuna = 1.5;
                        return;
                    case 4:
                    case 6:
                    case 8:
                    case 10:
                    case 16:
                    case 22:
                    case 26:
                    case 27:
                        dinaKuta = 10;
                        dinaKutaGuna = 3;
                        return;
                    default:
                        dinaKuta = 0;
                        dinaKutaGuna = 0;
                        return;

                }
            }

            else
            {
                // gap counts forward from the female nakNo to the male nakNo, both included,
                // wrapping at 27. Example, with the pada check passed: female 25 and male 2 give 2
                // - 25 + 1 = -22, plus 27 = 5, which scores 0; female 2 and male 5 give 4, which
                // scores 10.
                int gap = maleNak - femaleNak + 1;
                if (gap <= 0)
                    gap = gap + 27;

                    // Only the listed gaps score 0; every other gap scores 10.
                    switch (gap)
                    {
                        case 3:
                        case 5:
                        case 7:
                        case 12:
                        case 14:
                        case 16:
                        case 21:
                        case 23:
                        case 25:
                            dinaKuta = 0;
                            dinaKutaGuna = 0;
                            break;
                        default:
                            dinaKuta = 10;
                            dinaKutaGuna = 3;
                            break;
                    }
                }
            }

        /// <summary>
        /// Counts, for one horoscope, the grahas at indices 1, 3, 7, 8 and 9 standing in the 7th
        /// and 8th signs from varga[1, 10], varga[1, 2] and varga[1, 6], adds a wider papa count,
        /// and builds the matching texts. The returned table holds SapthamaCount, AshtamaCount,
        /// TotalCount, Prediction and PapaPredict; the grade and comparison methods parse the
        /// counts back with int.Parse.
        /// </summary>
        internal Hashtable getSapthnashtanaPapaSamyate(Model.MelaMeliModel model, string sex)
        {
            // This local result table shadows the text field, so text lookups in this method go
            // through this.ht.
            Hashtable ht = new Hashtable();
            string cntPred = string.Empty;
            string predictionStr = string.Empty;
            string lag7ndGrahas=string.Empty;
            string lag8ndGrahas=string.Empty;

            string moo7ndGrahas = string.Empty;
            string moo8ndGrahas = string.Empty;
            string sukra7ndGrahas = string.Empty;
            string sukra8ndGrahas = string.Empty;

            int cntSap = 0;
            int cntAsh = 0;
            int papaCnt = 0;

            // Each position is the reference sign plus 6 or 7, folded into 1 to 12 with a
            // remainder of 0 read as 12. Example: varga[1, 10] = 8 gives 14 % 12 = 2 for lag7nd
            // and 15 % 12 = 3 for lag8nd; varga[1, 10] = 6 gives 12 % 12 = 0, so lag7nd is 12.
            int lag7nd = ((model.personHoro.varga[1, 10] + 6) % 12 == 0)? 12: (( model.personHoro.varga[1, 10] + 6) % 12);
            int lag8nd = ((model.personHoro.varga[1, 10] + 7) % 12 == 0) ? 12 : ((model.personHoro.varga[1, 10] + 7) % 12);

            int moo7nd = ((model.personHoro.varga[1, 2] + 6) % 12 == 0) ? 12 : ((model.personHoro.varga[1, 2] + 6) % 12);
            int moo8nd = ((model.personHoro.varga[1, 2] + 7) % 12 == 0) ? 12 : ((model.personHoro.varga[1, 2] + 7) % 12);

            int sukra7nd = ((model.personHoro.varga[1, 6] + 6) % 12 == 0) ? 12 : ((model.personHoro.varga[1, 6] + 6) % 12);
            int sukra8nd = ((model.personHoro.varga[1, 6] + 7) % 12 == 0) ? 12 : ((model.personHoro.varga[1, 6] + 7) % 12);

            // planetItr runs 1 to 9 and skips 2, 4, 5 and 6, so only indices 1, 3, 7, 8 and 9 are
            // tested.
            for (int planetItr = 1; planetItr < 10; planetItr++)
            {
                switch (planetItr)
                {
                    case 2:
                    case 4:
                    case 5:
                    case 6:
                        continue;
                }

                // The six tests are independent, so one graha can count more than once: a graha in
                // a sign that is 7th from both varga[1, 10] and varga[1, 2] adds 2 to cntSap and
                // is listed in both name strings. Each name is followed by a space, so every
                // non-empty list ends with a trailing space when formatted into its text.
                if (model.personHoro.varga[1, planetItr] == lag7nd)
                {
                    cntSap += 1;
                    lag7ndGrahas = lag7ndGrahas + this.grahaList[planetItr] + " ";
                }

                if (model.personHoro.varga[1, planetItr] == lag8nd)
                {
                    cntAsh += 1;
                    lag8ndGrahas = lag8ndGrahas + this.grahaList[planetItr] + " ";
                }

                if (model.personHoro.varga[1, planetItr] == moo7nd)
                {
                    cntSap += 1;
                    moo7ndGrahas = moo7ndGrahas + this.grahaList[planetItr] + " ";
                }

                if (model.personHoro.varga[1, planetItr] == moo8nd)
                {
                    cntAsh += 1;
                    moo8ndGrahas = moo8ndGrahas + this.grahaList[planetItr] + " ";
                }

                if (model.personHoro.varga[1, planetItr] == sukra7nd)
                {
                    cntSap += 1;
                    sukra7ndGrahas = sukra7ndGrahas + this.grahaList[planetItr] + " ";
                }
                if (model.personHoro.varga[1, planetItr] == sukra8nd)
                {
                    cntAsh += 1;
                    sukra8ndGrahas = sukra8ndGrahas + this.grahaList[planetItr] + " ";
                }
                //**** total malefics *****

                    if ((model.personHoro.varga[1, 10]) == (model.personHoro.varga[1, planetItr]))
                        { papaCnt += 1; }
                    // With the same-sign test above, these tests add 1 for each of four positions
                    // relative to varga[1, 10]: same sign, one ahead, three ahead and one behind,
                    // each written with both the plain and the wrapped difference. Example:
                    // reference 12 and graha 1 give -11, counted as one ahead; reference 10 and
                    // graha 1 give -9, counted as three ahead.
                    if ((model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 10] == 1) || (model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 10] == -11 ))
                        { papaCnt += 1; }
                    if ((model.personHoro.varga[1,planetItr] - model.personHoro.varga[1,10] == 3) || (model.personHoro.varga[1,planetItr] - model.personHoro.varga[1,10] == -9))
                        { papaCnt += 1; }
                    if ((model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 10] == -1) || (model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 10] == 11))
                        { papaCnt += 1; }
                    // The same four tests repeat against varga[1, 2]; the four differences are
                    // distinct modulo 12, so each graha adds at most one per reference point.
                    if ((model.personHoro.varga[1, 2]) == (model.personHoro.varga[1, planetItr]))
                        { papaCnt += 1; }
                    if ((model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 2] == 1) || (model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 2] == -11))
                        { papaCnt += 1; }
                    if ((model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 2] == 3) || (model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 2] == -9))
                        { papaCnt += 1; }
                    if ((model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 2] == -1) || (model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 2] == 11))
                        { papaCnt += 1; }
                    // And again against varga[1, 6]; with five grahas and three references the
                    // loop adds at most 15 to papaCnt.
                    if ((model.personHoro.varga[1, 6]) == (model.personHoro.varga[1, planetItr]))
                        { papaCnt += 1; }
                    if ((model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 6] == 1) || (model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 6] == -11))
                        { papaCnt += 1; }
                    if ((model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 6] == 3) || (model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 6] == -9))
                        { papaCnt += 1; }
                    if ((model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 6] == -1) || (model.personHoro.varga[1, planetItr] - model.personHoro.varga[1, 6] == 11))
                        { papaCnt += 1; }
            }
                
            // When two reference points share a sign, their 7th signs are the same, so one list
            // (lag7ndGrahas, or moo7ndGrahas for Moon and Venus) stands for both. The combined texts are then used
            // instead of the separate ones. Only the last branch can print Venus's own list.
            if (model.personHoro.varga[1, 10] == model.personHoro.varga[1, 2] && model.personHoro.varga[1, 2] == model.personHoro.varga[1, 6] && lag7ndGrahas != string.Empty)
            {
                predictionStr = string.Format(this.ht["10-2-6SAP"].ToString(), lag7ndGrahas);
            }
            else if (model.personHoro.varga[1, 10] == model.personHoro.varga[1, 2] && lag7ndGrahas != string.Empty)
            {
                predictionStr = string.Format(this.ht["10-2SAP"].ToString(), lag7ndGrahas);
            }
            else if (model.personHoro.varga[1, 10] == model.personHoro.varga[1, 6] && lag7ndGrahas != string.Empty)
            {
                predictionStr = string.Format(this.ht["10-6SAP"].ToString(), lag7ndGrahas);
            }
            else if (model.personHoro.varga[1, 2] == model.personHoro.varga[1, 6] && moo7ndGrahas != string.Empty)
            {
                predictionStr = string.Format(this.ht["2-6SAP"].ToString(), moo7ndGrahas);
            }
            else
            {
                // When no combined branch applies, the separate 7th texts are appended in the
                // order varga[1, 10], varga[1, 2], varga[1, 6], skipping empty lists.
                if (lag7ndGrahas != string.Empty)
                    predictionStr = string.Format(this.ht["L-7SAP"].ToString(), lag7ndGrahas);
                if (moo7ndGrahas != string.Empty)
                    predictionStr += string.Format(this.ht["C-7SAP"].ToString(), moo7ndGrahas);
                if (sukra7ndGrahas != string.Empty)
                    predictionStr += string.Format(this.ht["S-7SAP"].ToString(), sukra7ndGrahas);
            }

            // The 8th-sign texts follow the same branch order and are appended after the 7th-sign
            // texts.
            if (model.personHoro.varga[1, 10] == model.personHoro.varga[1, 2] && model.personHoro.varga[1, 2] == model.personHoro.varga[1, 6] && lag8ndGrahas != string.Empty)
            {
                predictionStr += string.Format(this.ht["10-2-6ASH"].ToString(), lag8ndGrahas);
            }
            else if (model.personHoro.varga[1, 10] == model.personHoro.varga[1, 2] && lag8ndGrahas != string.Empty)
            {
                predictionStr += string.Format(this.ht["10-2ASH"].ToString(), lag8ndGrahas);
            }
            else if (model.personHoro.varga[1, 10] == model.personHoro.varga[1, 6] && lag8ndGrahas != string.Empty)
            {
                predictionStr += string.Format(this.ht["10-6ASH"].ToString(), lag8ndGrahas);
            }
            else if (model.personHoro.varga[1, 2] == model.personHoro.varga[1, 6] && moo8ndGrahas != string.Empty)
            {
                predictionStr += string.Format(this.ht["2-6ASH"].ToString(), moo8ndGrahas);
            }
            else
            {
                if (lag8ndGrahas != string.Empty)
                    predictionStr += string.Format(this.ht["L-8ASH"].ToString(), lag8ndGrahas);
                if (moo8ndGrahas != string.Empty)
                    predictionStr += string.Format(this.ht["C-8ASH"].ToString(), moo8ndGrahas);
                if (sukra8ndGrahas != string.Empty)
                    predictionStr += string.Format(this.ht["S-8ASH"].ToString(), sukra8ndGrahas);
            }

            // The counts are stored before papaCnt absorbs them, so SapthamaCount and AshtamaCount
            // stay separate while TotalCount includes both.
            ht.Add("SapthamaCount", cntSap);
            ht.Add("AshtamaCount", cntAsh);
            
            // TotalCount is the position count from the loop plus both 7th and 8th counts.
            // Example: papaCnt 4 with cntSap 2 and cntAsh 1 gives 7.
            papaCnt += cntSap + cntAsh;

            // When no graha was found in any 7th or 8th sign, a clear text ending in a newline is
            // appended; a sex value other than "f" in any case selects the male text.
            if (cntSap == 0 && cntAsh == 0)
            {
                if (sex.ToLower() == "f")
                {
                    predictionStr = predictionStr + this.ht["SapAshClearF"].ToString() + "\n";
                }
                else
                {
                    predictionStr = predictionStr + this.ht["SapAshClearM"].ToString() + "\n";
                }
            }

            ht.Add("TotalCount", papaCnt);

            // Here only "m" in any case selects Purusha and any other value selects Stree. sex
            // must not be null, since ToLower is called on it.
            if (sex.ToLower() == "m")
            {
                cntPred = string.Format(this.ht["Purusha"].ToString(), papaCnt);
            }
            else
            {
                cntPred = string.Format(this.ht["Stree"].ToString(), papaCnt);
            }

            // Prediction carries the formatted count text and PapaPredict the sign texts built
            // above.
            ht.Add("Prediction", cntPred);
            ht.Add("PapaPredict", predictionStr);

            return ht;
        }

        /// <summary>
        /// Builds the text table for HoroCommon.ConfigValue.langCode compared in lower case, so
        /// "KAN" and "kan" both pick the first block. Each block adds the same key set; texts with
        /// {0} are format strings filled by string.Format where they are used, the rest are used as
        /// they stand.
        /// </summary>
        internal Hashtable getPredictionStr()
        {
            Hashtable ht = new Hashtable();
            // A code other than the three cases matches nothing, so the returned table is empty
            // and every later lookup yields null. Hashtable.Add throws ArgumentException on a
            // repeated key, so each key may appear only once per block.
            switch(HoroCommon.ConfigValue.langCode.ToLower())
            {
                case "kan":
                    #region Kan Lang

                    // The keys built from reference indices 10, 2 and 6 with SAP or ASH are read
                    // by getSapthnashtanaPapaSamyate; each has one {0} slot for a graha name list.
                    ht.Add("10-2-6SAP", "ಲಗ್ನ,ಚಂದ್ರ ಹಾಗೂ ಶುಕ್ರನಿಂದ ಏಳನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");
                    ht.Add("10-2SAP", "ಲಗ್ನ ಹಾಗೂ ಚಂದ್ರನಿಂದ ಏಳನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");
                    ht.Add("10-6SAP", "ಲಗ್ನ ಹಾಗೂ ಶುಕ್ರನಿಂದ ಏಳನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");
                    ht.Add("2-6SAP", "ಚಂದ್ರ ಹಾಗೂ ಶುಕ್ರನಿಂದ ಏಳನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");
                    ht.Add("L-7SAP", "ಲಗ್ನದಿಂದ ಏಳನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");
                    ht.Add("C-7SAP", "ಚಂದ್ರನಿಂದ ಏಳನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");
                    ht.Add("S-7SAP", "ಶುಕ್ರನಿಂದ ಏಳನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");

                    ht.Add("10-2-6ASH", "ಲಗ್ನ,ಚಂದ್ರ ಹಾಗೂ ಶುಕ್ರನಿಂದ ಎಂಟನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");
                    ht.Add("10-2ASH", "ಲಗ್ನ ಹಾಗೂ ಚಂದ್ರನಿಂದ ಎಂಟನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");
                    ht.Add("10-6ASH", "ಲಗ್ನ ಹಾಗೂ ಶುಕ್ರನಿಂದ ಎಂಟನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");
                    ht.Add("2-6ASH", "ಚಂದ್ರ ಹಾಗೂ ಶುಕ್ರನಿಂದ ಎಂಟನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");
                    ht.Add("L-8ASH", "ಲಗ್ನದಿಂದ ಎಂಟನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");
                    ht.Add("C-8ASH", "ಚಂದ್ರನಿಂದ ಎಂಟನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");
                    ht.Add("S-8ASH", "ಶುಕ್ರನಿಂದ ಎಂಟನೇ ಮನೆಯಲ್ಲಿ {0} ಸ್ಥಿತಿ ಇರುವುದು.");

                    // Stree and Purusha take the papa total; PapaEqual, PapaFH and PapaFL are read
                    // by getPapaComparison, the last two with the difference in {0}.
                    ht.Add("Stree", "ಸ್ತ್ರೀ ಜಾತಕದಲ್ಲಿ ಒಟ್ಟು {0} ಪಾಪ ಗ್ರಹರ ಬಲವಿರುತ್ತದೆ. ");
                    ht.Add("Purusha", "ಪುರುಷ ಜಾತಕದಲ್ಲಿ ಒಟ್ಟು {0} ಪಾಪ ಗ್ರಹರ ಬಲವಿರುತ್ತದೆ. ");

                    ht.Add("PapaEqual", "ಸ್ತ್ರೀ ಜಾತಕದಲ್ಲಿ ಹಾಗೂ ಪುರುಷ ಜಾತಕದಲ್ಲಿ ಪಾಪಗ್ರಹರ ಬಲವು ಸಮನಾಗಿರುತ್ತದೆ. ");
                    ht.Add("PapaFH", "ಸ್ತ್ರೀ ಜಾತಕದಲ್ಲಿ ಪುರುಷ ಜಾತಕಕ್ಕಿಂತ  {0} ಪಾಪ ಗ್ರಹರ ಬಲವು ಅಧಿಕವಿರುತ್ತದೆ.");
                    ht.Add("PapaFL", "ಸ್ತ್ರೀ ಜಾತಕದಲ್ಲಿ ಪುರುಷ ಜಾತಕಕ್ಕಿಂತ  {0}  ಪಾಪ ಗ್ರಹರ ಬಲವು ಕಡಿಮೆಯಿರುತ್ತದೆ.");

                    // RajjuVedha, 68Vedha, 68Mithra and the two EkaNakshatra keys are read by
                    // getDashaKuta for grid columns 13 and 14; the EkaNakshatra texts carry <BR>
                    // markup that is passed on as it stands.
                    ht.Add("RajjuVedha", "ಈ ಜಾತಕಗಳಲ್ಲಿ ರಜ್ಜು ಹಾಗೂ ವೇಧ ದೋಷಗಳಿರುವುದರಿಂದ ದೀರ್ಘ ದಾಂಪತ್ಯ ಜೀವನಕ್ಕೆ ಉತ್ತಮವಲ್ಲ.");
                    ht.Add("68Vedha", "ಇಲ್ಲಿ ಷಷ್ಠಾಷ್ಟಮವಿದ್ದರೂ ವೇಧದೋಷವಿಲ್ಲದೆ ಏಕಾಧಿಪತ್ಯವೂ ವಶ್ಯವೂ ಇರುವುದರಿಂದ ದೋಷವಲ್ಲ. ");
                    ht.Add("68Mithra", "ಇಲ್ಲಿ ಷಷ್ಠಾಷ್ಟಮವಿದ್ದರೂ ವೇಧದೋಷವಿಲ್ಲದೆ ಗ್ರಹಮಿತ್ರತ್ವ ಹಾಗೂ ವಶ್ಯಕೂಟಗಳು ಇರುವುದರಿಂದ ದೋಷವಲ್ಲ.");
                    ht.Add("EkaNakshatra", "ಇಂದ್ರತ್ಯ್ರಾರ್ಯತ್ರಿಹಸ್ತಾಜ ವಸುದ್ವಾ ರ್ದ್ರಾಯಮೈರ್ವಿನಾ |<BR> ನೃಯೋಷಿಜ್ಜನ್ಮಭೈಕ್ಯೇಪಿಶುಭಾಸ್ತಾರಾ ಸ್ಮೃತಾ ಬುಧೈಃ ||  <BR> ಇತ್ಯಾದಿ ವಚನದಂತೆ ಈ ಜಾತಕಗಳಲ್ಲಿ  ಏಕನಕ್ಷತ್ರದೋಷವಿರುವುದರಿಂದ ಉತ್ತಮವಲ್ಲ. ");
                    ht.Add("NoEkaNakshatra", "ಇಂದ್ರತ್ಯ್ರಾರ್ಯತ್ರಿಹಸ್ತಾಜ ವಸುದ್ವಾ ರ್ದ್ರಾಯಮೈರ್ವಿನಾ |<BR>ನೃಯೋಷಿಜ್ಜನ್ಮಭೈಕ್ಯೇಪಿಶುಭಾಸ್ತಾರಾ ಸ್ಮೃತಾ ಬುಧೈಃ ||   <BR>  ಇತ್ಯಾದಿ ವಚನಪ್ರಕಾರ ಈ ಜಾತಕಗಳಲ್ಲಿ ಇಬ್ಬರಿಗೂ ಒಂದೇನಕ್ಷತ್ರವಾದರೂ ಏಕನಕ್ಷತ್ರ ಸಂಬಂಧವಾಗಿ \n ದೋಷವಿರುವುದಿಲ್ಲ. " );
                    // EkaKalaDasha, EkaKalaDasha55 and NoEkakala are read by checkEkaKalaSandhi;
                    // the * and ** markers in these texts match the Remarks values that method
                    // writes into the period rows.
                    ht.Add("EkaKalaDasha",
                        "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕಗಳಲ್ಲಿ ೬ ತಿಂಗಳಿಗಿಂತ ಕಡಿಮೆ ಅಂತರದಲ್ಲಿ ಮೇಲೆ ತಿಳಿಸಿದ ದಶಾ ಕೋಷ್ಟಕದ" +
                        "(* ಗುರುತಿನ) ದಿನಾಂಕದಲ್ಲಿ ದಶಾಸಂಧಿಯು ಇರುವುದರಿಂದ ದೋಷವಿರುತ್ತದೆ. ");
                    ht.Add("EkaKalaDasha55",
                    "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕಗಳಲ್ಲಿ ೬ ತಿಂಗಳಿಗಿಂತ ಕಡಿಮೆ ಅಂತರದಲ್ಲಿ ಮೇಲೆ ತಿಳಿಸಿದ ದಶಾ ಕೋಷ್ಟಕದ" +
                    "(** ಗುರುತಿನ) ದಿನಾಂಕದಲ್ಲಿ ದಶಾಸಂಧಿಯು ಇರುವುದಾದರೂ ಪ್ರಾಯಾಧಿಕ್ಯದಲ್ಲಿ ಬರುವುದರಿಂದ ದೋಷವನ್ನು " +
                    "ಹೆಚ್ಚು ಗಣನೆಗೆ ತೆಗೆದುಕೊಳ್ಳಲಿಲ್ಲ. ಸಂಧಿಕಾಲದಲ್ಲಿ ಪ್ರಾಯಶ್ಚಿತ್ತಗಳನ್ನು ಅಗತ್ಯವಾಗಿ ನಡೆಸಿಕೊಳ್ಳಬೇಕು.");
                    // Aya and Vyaya are labels that getAyaVyaya puts in front of its two numbers.
                    ht.Add("Aya", "ಆಯ : ");
                    ht.Add("Vyaya", "ವ್ಯಯ : ");
                    // The verdict texts from Good to SandhiNotBad are chosen by getFinal, one per
                    // grade combination it names, with Bad as its fallback.
                    ht.Add("Good", " ಈ ಸ್ತ್ರೀಪುರುಷರ ಜಾತಕಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ದಶಕೂಟಗಳಲ್ಲಿ ಉತ್ತಮವಿದ್ದು " +
                    " ಪಾಪಸಾಮ್ಯತೆಯೂ ಇದ್ದು ಏಕಕಾಲದಲ್ಲಿ ದಶಾಸಂಧಿ ದೋಷವಿಲ್ಲದಿರುವುದರಿಂದ ಜಾತಕ ಹೊಂದಾಣಿಕೆ ಇರುತ್ತದೆ.");
                    ht.Add("SapDosha", "ಈ ಸ್ತ್ರೀಪುರುಷರ ಜಾತಕಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ದಶಕೂಟಗಳಲ್ಲಿ ಉತ್ತಮವಿದ್ದು " +
                    "ಪಾಪಗ್ರಹರ ಸಾಮ್ಯತೆಯೂ ಇದ್ದು ದಶಾಸಂಧಿ ದೋಷವಿಲ್ಲದಿರುವುದರಿಂದ " +
                    "ಜಾತಕ ಹೊಂದಾಣಿಕೆ ಇರುತ್ತದೆ. ಆದರೂ ಸಪ್ತಮಾಷ್ಟಮಭಾವಗಳಲ್ಲಿ ಕಿಂಚಿತ್ ದೋಷಗಳು ಕಾಣುವುದರಿಂದ " +
                    "ವಿವಾಹಕಾಲದಲ್ಲಿ ಹಾಗೂ ಮುಂದಿನ ಪಾಪಗ್ರಹರ ದಶಾಕಾಲಗಳಲ್ಲಿ ನವಗ್ರಹಶಾಂತ್ಯಾದಿ ಪರಿಹಾರಗಳನ್ನು ಮಾಡಿಕೊಳ್ಳಬೇಕು. ಶುಭ.");
                    ht.Add("DashaMedium",
                    " ಈ ಸ್ತ್ರೀಪುರುಷರ ಜಾತಕಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ದಶಕೂಟಗಳಲ್ಲಿ ಮಧ್ಯಮವಾಗಿರುತ್ತದೆ. " +
                    "ಆದರೂ ಪಾಪಗ್ರಹರ ಸಾಮ್ಯತೆಯು ಇದ್ದು ದಶಾಸಂಧಿ ದೋಷಗಳು ಏಕಕಾಲದಲ್ಲಿ ಇಲ್ಲದಿರುವುದರಿಂದ ಹೊಂದಿಸಬಹುದಾಗಿರುತ್ತದೆ. " +
                    "");
                    ht.Add("PapaMedium",
                    " ಈ ಸ್ತ್ರೀಪುರುಷರ ಜಾತಕಗಳನ್ನು ಸಮಗ್ರವಾಗಿ ವಿಮರ್ಶಿಸಿದಾಗ ಪಾಪಗ್ರಹರ ಸಾಮ್ಯತೆಯು ಮಧ್ಯಮವಾಗಿ ಕಂಡುಬರುತ್ತದೆ. " +
                    "ಆದರೂ ದಶಕೂಟಗಳಲ್ಲಿ ಉತ್ತಮವಾಗಿದ್ದು , ಏಕಕಾಲದಲ್ಲಿ ಗಮನಾರ್ಹವಾದ ದಶಾಸಂಧಿದೋಷಗಳು ಇಲ್ಲದಿರುವುದರಿಂದ ವಿವಾಹಕಾಲದಲ್ಲಿ " +
                    "ಹಾಗೂ ಮುಂದೆ ಬರುವ ಪಾಪಗ್ರಹರ ದಶಾಕಾಲಗಳಲ್ಲಿ ಸತ್ಕರ್ಮ, ಪರಿಹಾರಗಳನ್ನು ಮಾಡಿಕೊಳ್ಳಬೇಕು. " +
                    "ಜಾತಕ ಹೊಂದಾಣಿಕೆ ಮಾಡಬಹುದು . ಶುಭ. ");
                    ht.Add("Medium",
                    " ಈ ಸ್ತ್ರೀಪುರುಷರ ಜಾತಕಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಪಾಪಗ್ರಹರ ಸಾಮ್ಯತೆಯು ಮಧ್ಯಮವಾಗಿ ಕಂಡುಬರುತ್ತದೆ. " +
                    "ಹಾಗೂ ದಶಕೂಟಗಳಲ್ಲಿ ಮಧ್ಯಮವಾಗಿರುತ್ತದೆ. ದಶಾಸಂಧಿದೋಷವು ಏಕಕಾಲದಲ್ಲಿ ಇರುವುದಿಲ್ಲ. " +
                    "ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳಲ್ಲಿ ಗಮನಾರ್ಹವಾದ ದೋಷಗಳು ಕಂಡು ಬರುವುದಿಲ್ಲ. " +
                    "ಈ ವಿಚಾರಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಜಾತಕ ಹೊಂದಾಣಿಕೆಯು ಮಧ್ಯಮವಾಗಿದೆ ಎಂಬುದಾಗಿ ತಿಳಿದುಬರುತ್ತದೆ.");
                    ht.Add("DashaBad",
                    " ಈ ಸ್ತ್ರೀಪುರುಷರ ಜಾತಕಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ದಶಕೂಟಗಳಲ್ಲಿ ಉತ್ತಮವಾಗಿರುವುದಿಲ್ಲ. " +
                    "ಪಾಪಗ್ರಹರ ಸಾಮ್ಯತೆಯು ಕಡಿಮೆಯಾಗಿ ಕಂಡುಬರುತ್ತದೆ. " +
                    "ಹಾಗೂ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳಲ್ಲೂ ದೋಷವು ಕಂಡುಬರುವುದರಿಂದ ದಶಾಸಂಧಿ ದೋಷವು ಇಲ್ಲವಾದರೂ ಜಾತಕ ಹೊಂದಾಣಿಕೆಯು" +
                    " ಉತ್ತಮವಾಗಿರುವುದಿಲ್ಲ.");
                    ht.Add("Bad",
                    " ಈ ಸ್ತ್ರೀಪುರುಷರ ಜಾತಕಗಳನ್ನು ಸಮಗ್ರವಾಗಿ ವಿಮರ್ಶಿಸಿದಾಗ ಕೆಲವೊಂದು ವಿಚಾರಗಳಲ್ಲಿ ದೋಷಗಳು ಕಂಡುಬರುವುದರಿಂದ " +
                    "ಜಾತಕ ಹೊಂದಾಣಿಕೆಯು ಉತ್ತಮವಾಗಿರುವುದಿಲ್ಲವೆಂಬುದಾಗಿ ತಿಳಿದು ಬರುತ್ತದೆ.");

                    ht.Add("Kuta3papa2Bad",
                    " ಈ ಸ್ತ್ರೀಪುರುಷರ ಜಾತಕಗಳನ್ನು ಸಮಗ್ರವಾಗಿ ವಿಮರ್ಶಿಸಿದಾಗ ದಶಕೂಟಗಳಲ್ಲಿ ಉತ್ತಮವಾಗಿರುವುದಿಲ್ಲ. " +
                    "ಪಾಪಗ್ರಹರ ಸಾಮ್ಯತೆಯು ಕಡಿಮೆಯಾಗಿ ಕಂಡುಬರುತ್ತದೆ." +
                    "ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳಲ್ಲೂ ದೋಷವು ಕಂಡುಬರುವುದರಿಂದ ಜಾತಕ ಹೊಂದಾಣಿಕೆಯು ಉತ್ತಮವಾಗಿರುವುದಿಲ್ಲವೆಂಬುದಾಗಿ ತಿಳಿದು ಬರುತ್ತದೆ.");

                    ht.Add("55SandhiGood",
                    "ಈ ಸ್ತ್ರೀಪುರುಷರ ಜಾತಕಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಪಾಪಗ್ರಹರ ಸಾಮ್ಯತೆಯು ಇರುತ್ತದೆ. " +
                    "ಹಾಗೂ ನಕ್ಷತ್ರಕೂಟಗಳು ಉತ್ತಮವಿರುತ್ತದೆ. ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳಲ್ಲಿ ಗಮನಾರ್ಹವಾದ ದೋಷಗಳು ಕಂಡು ಬರುವುದಿಲ್ಲ. " +
                    "ಪ್ರಾಯಾಧಿಕ್ಯದಲ್ಲಿ ಬರುವ ದಶಾಸಂಧಿಗೆ ಮೇಲೆತಿಳಿಸಿದ ಕಾಲದಲ್ಲಿ ಪರಿಹಾರಗಳನ್ನು ನಡೆಸಿಕೊಳ್ಳಬೇಕು. ಜಾತಕ ಹೊಂದಾಣಿಕೆಯು ಇರುತ್ತದೆ.");
                    ht.Add("55SandhiMed",
                    "ಈ ಸ್ತ್ರೀಪುರುಷರ ಜಾತಕಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಪಾಪಗ್ರಹರ ಸಾಮ್ಯತೆಯು ಹಾಗೂ ದಶಕೂಟಗಳು ಮಧ್ಯಮವಾಗಿರುತ್ತದೆ. " +
                    "ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳಲ್ಲಿ ಗಮನಾರ್ಹವಾದ ದೋಷಗಳು ಕಂಡು ಬರುವುದಿಲ್ಲ. " +
                    "ಪ್ರಾಯಾಧಿಕ್ಯದಲ್ಲಿ ಬರುವ ದಶಾಸಂಧಿಗೆ ಮೇಲೆ ತಿಳಿಸಿದ ಕಾಲದಲ್ಲಿ ಪರಿಹಾರಗಳನ್ನು ನಡೆಸಿಕೊಳ್ಳಬೇಕು. " +
                    "ಈ ವಿಚಾರಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಜಾತಕ ಹೊಂದಾಣಿಕೆಯು ಮಧ್ಯಮವಾಗಿದೆ ಎಂಬುದಾಗಿ ತಿಳಿದುಬರುತ್ತದೆ.");
                    ht.Add("SandhiNotBad",
                    "ಈ ಸ್ತ್ರೀಪುರುಷರ ಜಾತಕಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಪಾಪಗ್ರಹರ ಸಾಮ್ಯತೆಯು ಹಾಗೂ ನಕ್ಷತ್ರಕೂಟಗಳು ಉತ್ತಮವಿರುತ್ತದೆ. " +
                    "ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳಲ್ಲಿ ಗಮನಾರ್ಹವಾದ ದೋಷಗಳು ಕಂಡು ಬರುವುದಿಲ್ಲ. " +
                    "ದಶಾಸಂಧಿಯು ಏಕಕಾಲದಲ್ಲಿ ಇರುವುದಾದರೂ ದಶಾನಾಥರು ಅನಿಷ್ಟಸ್ಥಾನದಲ್ಲಿ ಇಲ್ಲದಿರುವುದರಿಂದ ಜಾತಕ ಹೊಂದಾಣಿಕೆಯು ಇರುತ್ತದೆ. " +
                    "ಹೆಚ್ಚಿನ ದೋಷಗಳಿರುವುದಿಲ್ಲ.");
                    ht.Add("NoEkakala",
                    "ಈ ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಗಮನಾರ್ಹವಾದ ಏಕಕಾಲಸಂಧಿ ದೋಷಗಳು ಇರುವುದಿಲ್ಲ.");
                    // The keys starting with 78 are chosen by getSapthamaShtamaGrade: plain keys
                    // for grade 3, Gr2 keys for grade 2, and Gr1, MFZero or MFEqual for grade 1.
                    ht.Add("78MaleMore", "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಸ್ತ್ರೀ ಜಾತಕಕ್ಕಿಂತ ಪುರುಷ ಜಾತಕದಲ್ಲಿ ಪಾಪಗ್ರಹರ ಬಲವು ಅಧಿಕವಿರುವುದರಿಂದ ಪಾಪಸಾಮ್ಯತೆಯಲ್ಲಿ ದೋಷವಿರುತ್ತದೆ.");
                    ht.Add("78FemaleMore", "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಸ್ತ್ರೀ ಜಾತಕದಲ್ಲಿ ಪುರುಷ ಜಾತಕಕ್ಕಿಂತ ಪಾಪಗ್ರಹರ ಬಲವು ಅಧಿಕವಿರುವುದರಿಂದ ಪಾಪಸಾಮ್ಯತೆಯಲ್ಲಿ ದೋಷವಿರುತ್ತದೆ.");
                    ht.Add("78FemaleZero", "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಸ್ತ್ರೀ ಜಾತಕದಲ್ಲಿ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವ ಶುದ್ಧವಾಗಿದ್ದು ಪುರುಷ ಜಾತಕದಲ್ಲಿ ದೋಷವಿರುತ್ತದೆ.");
                    ht.Add("78MaleZero", "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಪುರುಷ ಜಾತಕದಲ್ಲಿ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವ ಶುದ್ಧವಾಗಿದ್ದು ಸ್ತ್ರೀ ಜಾತಕದಲ್ಲಿ ದೋಷವಿರುತ್ತದೆ.");
                    ht.Add("78MaleMoreGr1", "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಸ್ತ್ರೀ ಜಾತಕಕ್ಕಿಂತ ಪುರುಷ ಜಾತಕದಲ್ಲಿ ಪಾಪಗ್ರಹರ ಬಲವು ಅಲ್ಪಪ್ರಮಾಣದಲ್ಲಿ ಅಧಿಕವಿರುವುದಾಗಿ ಕಂಡುಬರುತ್ತದೆ.");
                    ht.Add("78FemaleMoreGr1", "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಸ್ತ್ರೀ ಜಾತಕದಲ್ಲಿ ಪುರುಷ ಜಾತಕಕ್ಕಿಂತ ಪಾಪಗ್ರಹರ ಬಲವು ಅಲ್ಪಪ್ರಮಾಣದಲ್ಲಿ ಅಧಿಕವಿರುವುದಾಗಿ ಕಂಡುಬರುತ್ತದೆ.");
                    ht.Add("78MaleMoreGr2", "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಸ್ತ್ರೀ ಜಾತಕಕ್ಕಿಂತ ಪುರುಷ ಜಾತಕದಲ್ಲಿ ಪಾಪಗ್ರಹರ ಬಲವು ಅಧಿಕವಿರುವುದರಿಂದ " +
                    " ಸಪ್ತಮಾಷ್ಟಮ ಭಾವದ ಪಾಪಸಾಮ್ಯತೆ ಮಧ್ಯಮವಾಗಿರುತ್ತದೆ.");
                    ht.Add("78FemaleMoreGr2", "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಸ್ತ್ರೀ ಜಾತಕದಲ್ಲಿ ಪುರುಷ ಜಾತಕಕ್ಕಿಂತ ಪಾಪಗ್ರಹರ ಬಲವು ಅಧಿಕವಿರುವುದರಿಂದ " +
                    "ಸಪ್ತಮಾಷ್ಟಮ ಭಾವದ ಪಾಪಸಾಮ್ಯತೆ ಮಧ್ಯಮವಾಗಿರುತ್ತದೆ.");
                    ht.Add("78FemaleZeroGr2", "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಸ್ತ್ರೀ ಜಾತಕದಲ್ಲಿ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವ ಶುದ್ಧವಾಗಿದ್ದು ಪುರುಷ ಜಾತಕದಲ್ಲಿ ಅಲ್ಪ ದೋಷವಿರುವುದರಿಂದ " +
                     "ಸಪ್ತಮಾಷ್ಟಮ ಭಾವದ ಪಾಪಸಾಮ್ಯತೆ ಮಧ್ಯಮವಾಗಿರುತ್ತದೆ.");
                    ht.Add("78MaleZeroGr2", "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಪುರುಷ ಜಾತಕದಲ್ಲಿ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವ ಶುದ್ಧವಾಗಿದ್ದು ಸ್ತ್ರೀ ಜಾತಕದಲ್ಲಿ ಅಲ್ಪ ದೋಷವಿರುವುದರಿಂದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವದ ಪಾಪಸಾಮ್ಯತೆ ಮಧ್ಯಮವಾಗಿರುತ್ತದೆ.");


                    ht.Add("78MFZero", "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಎರಡೂ ಜಾತಕಗಳಲ್ಲಿ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವ ಶುದ್ಧವಾಗಿರುತ್ತದೆ.");
                    ht.Add("78MFEqual", "ಸ್ತ್ರೀ ಪುರುಷರ ಜಾತಕಗಳನ್ನು ವಿಮರ್ಶಿಸಿದಾಗ ಎರಡೂ ಜಾತಕಗಳಲ್ಲಿ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವದಲ್ಲಿರುವ ದೋಷಗಳು ಸಮವಾಗಿರುತ್ತದೆ.");

                    // SapAshClearM and SapAshClearF are appended by getSapthnashtanaPapaSamyate
                    // when a horoscope has no 7th or 8th sign hits.
                    ht.Add("SapAshClearM", "ಪುರುಷ ಜಾತಕದಲ್ಲಿ ಲಗ್ನ-ಚಂದ್ರ-ಶುಕ್ರರಿಂದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳು ಶುದ್ಧವಾಗಿರುತ್ತದೆ.");
                    ht.Add("SapAshClearF", "ಸ್ತ್ರೀ ಜಾತಕದಲ್ಲಿ ಲಗ್ನ-ಚಂದ್ರ-ಶುಕ್ರರಿಂದ ಸಪ್ತಮಾಷ್ಟಮ ಭಾವಗಳು ಶುದ್ಧವಾಗಿರುತ್ತದೆ.");

                    // GoodComp, MedComp and LowComp are the short labels getFinal returns
                    // alongside finalGrade 1, 2 and 3.
                    ht.Add("GoodComp", "ಉತ್ತಮ");
                    ht.Add("MedComp", "ಮಧ್ಯಮ");
                    ht.Add("LowComp", "ಹೊಂದಾಣಿಕೆಇಲ್ಲ");

                    #endregion
                    break;
                // The English block adds the same keys with the same {0} slots, so the format
                // calls work alike across languages.
                case "eng":
                    #region Eng Lang

                    ht.Add("10-2-6SAP", "{0} placed in 7th house from Lagna,Moon and Venus.");
                    ht.Add("10-2SAP", "{0} placed in 7th house from Lagna and Moon.");
                    ht.Add("10-6SAP", "{0} placed in 7th house from Lagna and Venus.");
                    ht.Add("2-6SAP", "{0} placed in 7th house from Moon and Venus.");
                    ht.Add("L-7SAP", "{0} placed in 7th house from Lagna.");
                    ht.Add("C-7SAP", "{0} placed in 7th house from Moon.");
                    ht.Add("S-7SAP", "{0} placed in 7th house from Venus.");

                    ht.Add("10-2-6ASH", "{0} placed in 8th house from Lagna,Moon and Venus.");
                    ht.Add("10-2ASH", "{0} placed in 8th house from Lagna and Moon.");
                    ht.Add("10-6ASH", "{0} placed in 8th house from Lagna and Venus.");
                    ht.Add("2-6ASH", "{0} placed in 8th house from Moon and Venus.");
                    ht.Add("L-8ASH", "{0} placed in 8th house from Lagna.");
                    ht.Add("C-8ASH", "{0} placed in 8th house from Moon.");
                    ht.Add("S-8ASH", "{0} placed in 8th house from Venus.");

                    ht.Add("Stree", "Total strength of malefic planet in female Horoscope is {0}");
                    ht.Add("Purusha", "Total strength of malefic planet in male Horoscope is {0}");

                    ht.Add("PapaEqual", "Total strength of malefic planets is equal in both horoscopes. ");
                    ht.Add("PapaFH", "Strength of malefic planet in female horoscope exceeds male horoscope by {0}");
                    ht.Add("PapaFL", " Strength of malefic planet in male horoscope exceeds female horoscope by {0}");

                    ht.Add("RajjuVedha", "Both horoscope have Rajju and Vedha dosha.It is not so good for a long married life.");
                    ht.Add("68Vedha", "The prominence of Ekadhipathya and Vashya nagates Shashtaashtama dosha.And here Vedhadosha also null.");
                    ht.Add("68Mithra", "The prominence of Grahamaithra and Vashya nagates Shashtaashtama dosha and here Vedhadosha also null.");
                    ht.Add("EkaNakshatra", "इन्द्रत्र्यार्यत्रिहस्ताजवसुद्व्यार्द्रायमैर्विना |<BR> नृयॊषिज्ज्न्मभैक्यॆपिशुभास्तारास्मृता बुधैः||  <BR>  Accordingly, the Ekanakshathra dosha in the horoscope is not so good. ");
                    ht.Add("NoEkaNakshatra", "इन्द्रत्र्यार्यत्रिहस्ताजवसुद्व्यार्द्रायमैर्विना  |<BR> नृयॊषिज्ज्न्मभैक्यॆपिशुभास्तारास्मृता बुधैः||   <BR>  As per this saying, inspite of having the same nakshathra, it is not an Ekanakshathra dosha .");

                    ht.Add("EkaKalaDasha", "As per the Dasha table(*), the Dashasandhi comes within 6 months in the male and female horoscopes. It is considered as Dosha. ");
                    ht.Add("EkaKalaDasha55", "As per the Dasha table (**), even if the Dashasandhi comes within 6 months in the male and female horoscopes, it is not considered as bad , because of higher age of the persons. Although, penance or remedial measures are must.");
                    ht.Add("Aya", "Gain:(Aya) ");
                    ht.Add("Vyaya", "Loss:(Vyaya) ");
                    ht.Add("Good", "On analaysing, similarity of dosha are present in the male and female horoscopes ,dashakoota is good and the time of Dashasandhi are different.So the matching is good. ");
                    ht.Add("SapDosha", "On analaysing, similarity of dosha regarding adverse planets are present in the male and female horoscopes ,dashakoota is good and the time of Dashasandhi are different.So the matching is good.But the presence of little dosha in Sapthamashtama Bhava make it inevitable perform Navagraha Shanthi during the adverse period for a good married life.");
                    ht.Add("DashaMedium", "On analysing the horoscopes, it is found that  the Dasha koota is average. But similarity of dosha's and the difference in the time of Dashasandhi are present. These factors makes the match  possible.");
                    ht.Add("PapaMedium", "On analysis, it is found that the dahsa koota is good , the effect of adverse planets is quite average in both and there is not so prominent dosha during Sandhi, a couple can perform rituals during the married life to overcome the doshas. ");
                    ht.Add("Medium", "Accordingly, it is found that the effect of adverse planets is quite average and the dashakoota is average.The Dashasandhi disha also doesnot fall during the same time. and the dosha of Sapthamashtama bhava are also not so prominent. But these factors make it a medium match.");
                    ht.Add("DashaBad", "Accordingly, the Dashakoota is found to be not good. The similarity in dosha regarding adverse planets  is less.the dosha in sapthamashtama Bhava is present. So the matching of horoscope is not good even if there is no dashasandhi dosha. ");
                    ht.Add("Bad", "On analysing the horoscopes the presence of quite a many doshas make the matching of horoscopes difficult and not so good .");
                    ht.Add("Kuta3papa2Bad", "On analysing the horoscopes, the Dashakoota is found to be not good. The similarity in dosha regarding adverse planets  is less.The dosha in sapthamashtama Bhava is present. This makes the match not so good. ");
                    ht.Add("55SandhiGood", " On analysing the horoscopes, it is found that there is similarity of dosha regarding the adverse planets , the Nakshathrakoota is good and there is not so prominent dosha in the Sapthamashtama bhava. Here a match is possible  with some penance for the doshas during Dashasandhi in the higher age.");
                    ht.Add("55SandhiMed", "On analysing the horoscopes, it is found that the dashakoota and the similarity of dosha of adverse planets is quite average. The dosha regarding Sapthamashtama Bhava is not prominent. With the penance for the doshas during Dashasandhi due to higher age factor, the match is considered to be average.");
                    ht.Add("SandhiNotBad", "On analysing the horoscopes, it is found that similarity of dosha regarding the adverse planets and Nakshathrakoota is to good. There is not so prominent dosha in the Sapthamashtama bhava. Even if the dashasandhi falls at the same time in both the horoscopes, the presence of  lord of the dosha being not adversary, makes the match possible.");
                    ht.Add("NoEkakala", "On analysing the horoscopes,  it is found that there is not so prominent Sandhidosha at the same time.");
                    ht.Add("78MaleMore", "On analysis of the Sapthamashtama Bhava, the strength of the adverse planets is more in the horoscope of  male to female. this is considered  to be a dosha of adverse planets. ");
                    ht.Add("78FemaleMore", "On analysis of  the Sapthamashtama Bhava, the strength of the adverse planets is more in the horoscope of  female to male. this is considered  to be a dosha of adverse planets. ");
                    ht.Add("78FemaleZero", "On analysis of  the Sapthamashtama Bhava, it is found clean in female horoscope and dosha in male horoscope.");
                    ht.Add("78MaleZero", "On analysis of  the Sapthamashtama Bhava, it is found clean in male horoscope and dosha in female horoscope.");
                    ht.Add("78MaleMoreGr1", "On analysis of  the Sapthamashtama Bhava, the strength of adverse planets is found to be little more in the male horoscope than the female.");
                    ht.Add("78FemaleMoreGr1", "On analysis of  the Sapthamashtama Bhava, the strength of adverse planets is found to be little more in the female horoscope than the male.");
                    ht.Add("78MaleMoreGr2", "On analysis of  the Sapthamashtama Bhava, it is considered to be average when the strength of adverse plnets is more in male to female. ");
                    ht.Add("78FemaleMoreGr2", "On analysis of  the Sapthamashtama Bhava, it is considered to be average when the strength of adverse plnets is more in female to male.");
                    ht.Add("78FemaleZeroGr2", "On analysis of  the Sapthamashtama Bhava,  it is considered to be average when it is clean in the female horoscope but the male has little dosha. ");
                    ht.Add("78MaleZeroGr2", "On analysis of  the Sapthamashtama Bhava,  it is considered to be average when it is clean in the male horoscope but the female has little dosha. ");


                    ht.Add("78MFZero", "On analysis of  the Sapthamashtama Bhava ,it is found clean in both of the horoscopes.");
                    ht.Add("78MFEqual", "On analysis of  the Sapthamashtama Bhava, both the horoscopes have equal number of sapthamashtama dosha.");

                    ht.Add("SapAshClearM", "In the male horoscope, the Sapthamashtama bhava is clean from Lagna, Chandra and Shukra.");
                    ht.Add("SapAshClearF", "In the female horoscope, the Sapthamashtama bhava is clean from Lagna, Chandra and Shukra.");

                    ht.Add("GoodComp", "Good.");
                    ht.Add("MedComp", "Average.");
                    ht.Add("LowComp", "No compatibility.");

                    #endregion
                    break;
                case "mal":
                    #region Malayalam

                    ht.Add("10-2-6SAP", "ലഗ്നം,ചന്ദ്ര,ശുക്രനില്\u200Dനിന്നും ഏഴാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");
                    ht.Add("10-2SAP", "ലഗ്നം,ചന്ദ്രനില്\u200Dനിന്നും ഏഴാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");
                    ht.Add("10-6SAP", "ലഗ്നം,ശുക്രനില്\u200Dനിന്നും ഏഴാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");
                    ht.Add("2-6SAP", "ചന്ദ്ര,ശുക്രനില്\u200Dനിന്നും ഏഴാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");
                    ht.Add("L-7SAP", "ലഗ്നത്തില്\u200Dനിന്ന് ഏഴാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");
                    ht.Add("C-7SAP", "ചന്ദ്രനില്\u200Dനിന്ന് ഏഴാംഭാവത്തില്\u200D{0}സ്ഥിതി ചെയ്യുന്നു.");
                    ht.Add("S-7SAP", "ശുക്രനില്\u200Dനിന്ന് ഏഴാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");

                    ht.Add("10-2-6ASH", "ലഗ്നം,ചന്ദ്ര,ശുക്രന്മാരുടെ എട്ടാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");
                    ht.Add("10-2ASH", "ലഗ്നം,ചന്ദ്രന്മാരുടെ എട്ടാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");
                    ht.Add("10-6ASH", "ലഗ്നം,ശുക്രന്മാരുടെ എട്ടാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");
                    ht.Add("2-6ASH", "ചന്ദ്ര,ശുക്രന്മാരുടെ എട്ടാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");
                    ht.Add("L-8ASH", "ലഗ്നത്തില്\u200Dനിന്ന് എട്ടാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");
                    ht.Add("C-8ASH", "ചന്ദ്രനില്\u200Dനിന്ന് എട്ടാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");
                    ht.Add("S-8ASH", "ശുക്രനില്\u200Dനിന്ന് എട്ടാംഭാവത്തില്\u200D {0}സ്ഥിതി ചെയ്യുന്നു.");

                    ht.Add("Stree", "സ്ത്രീ ജാതകത്തില്\u200D {0}പാപദോഷങ്ങളുണ്ഡ്.");
                    ht.Add("Purusha", "പുരുഷ ജാതകത്തില്\u200D {0}പാപദോഷങ്ങളുണ്ഡ്.");

                    ht.Add("PapaEqual", "സ്ത്രീ ജാതകത്തിലും പുരുഷ ജാതകത്തിലും പാപദോഷങ്ങള്\u200D സമാനമായിരിക്കുന്നു. ");
                    ht.Add("PapaFH", "സ്ത്രീ ജാതകത്തില്\u200D പുരുഷ ജാതകത്തിനേക്കാള്\u200D {0}പാപദോഷങ്ങള്\u200D അധികമാണ്. ");
                    ht.Add("PapaFL", "സ്ത്രീ ജാതകത്തില്\u200D പുരുഷ ജാതകത്തിനേക്കാള്\u200D {0}പാപദോഷങ്ങള്\u200D കുറവാണ്. ");

                    ht.Add("RajjuVedha", "ഈ ജാതകങ്ങളില്\u200D രജ്ജു,വേധ ദോഷങ്ങള്\u200D ഉള്ളതിനാല്\u200D ധീര്\u200Dഗ്ഗ വൈവാഹിക ജീവിതത്തിന് ഉത്തമമല്ല.");
                    ht.Add("68Vedha", "ഈ ജാതകങ്ങളില്\u200D ഷഷ്ഠാഷ്ടമദോഷമുണ് വേധദോഷമില്ലാതേ ഏകാധിപത്യവും വശ്യവും ഉള്ളതിനാല്\u200D ദോഷമല്ല. ");
                    ht.Add("68Mithra", "ഈ ജാതകങ്ങളില്\u200D ഷഷ്ഠാഷ്ടമദോഷമുണ്ഡായാലും വേധദോഷമില്ലാതേ ഗ്രഹമൈത്രവും വശ്യവും ഉള്ളതുകൊണ്ഡ് ദോഷമല്ല.");
                    ht.Add("EkaNakshatra", "इन्द्रत्र्यार्यत्रिह्स्ताजवसुद्व्यार्द्राय्मैर्विना । <BR> नृयॊषिज्जन्मभैक्यॆपिशुभास्तारा स्मृता बुधैः|| <BR> ഈ ശ്ലോകത്തില്\u200D പറഞ്ഞതുപോലെ ഏകനക്ഷത്രദോഷമുള്ളതിനാല്\u200D ജാതക പൊരുത്തം ഉത്തമമല്ല. ");
                    ht.Add("NoEkaNakshatra", "इन्द्रत्र्यार्यत्रिह्स्ताजवसुद्व्यार्द्राय्मैर्विना । <BR> नृयॊषिज्जन्मभैक्यॆपिशुभास्तारा स्मृता बुधैः||  <BR> ഈ ശ്ലോകത്തില്\u200D പറഞ്ഞതുപോലെ ഏകനക്ഷത്രമായാലും \n " +
                    "ദോഷമല്ല.");
                    ht.Add("EkaKalaDasha", " ഈ സ്ത്രീപുരുഷ ജാതക പ്രകാരം മേല്\u200Dപറഞ്ഞ ദശാകോഷ്ടകത്തില്\u200D സൂചിപ്പിച്ച (* ചിന്ഹ) തീയതിയില്\u200D ദശാസന്ധിദോഷമുണ്ഡ്.");
                    ht.Add("EkaKalaDasha55", " ഈ സ്ത്രീപുരുഷ ജാതക പ്രകാരം മേല്\u200Dപറഞ്ഞ ദശാകോഷ്ടകത്തില്\u200D സൂചിപ്പിച്ച (** ചിന്ഹ) തീയതിയില്\u200D ദശാസന്ധിമുന്ഡെങിലും പ്രായാധിക്യ സമയമായത് കൊണ്ഡ് ദോഷമായി പരിഗണിചിട്ടില്ല.സന്ധി സമയത്തില്\u200D പ്രായശ്ചിത്തം ചെയ്യേണ.");
                    ht.Add("Aya", " ആയ : ");
                    ht.Add("Vyaya", "വ്യയ:");
                    ht.Add("Good", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ പരിശോധിച്ചതില്\u200D ദശകൂടത്തില്\u200D ഉത്തമവും പാപ സാദൃശ്യമുള്ളതും ഏകകാലത്തില്\u200D ദശാസന്ധി ദോഷമില്ലാത്തതിനാല്\u200D ജാതക പൊരുത്തമുണ്ഡ്.");
                    ht.Add("SapDosha", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ പരിശോധിച്ചതില്\u200D ദശകൂടത്തില്\u200D ഉത്തമവും പാപ സാദൃശ്യമുള്ളതും ഏകകാലത്തില്\u200D ദശാസന്ധി ദോഷമില്ലാത്തതിനാല്\u200D ജാതക പൊരുത്തമുണ്ഡ്." +
                    "എന്നാലും സപ്താഷ്ടമഭാവത്തില്\u200D കുറച്ച് ദോഷങ്ങള്\u200D കാണുന്നതിനാല്\u200D വിവാഹകാലത്തിലും പിന്നീടുള്ള പാപഗ്രഹങ്ങളുടെ ദശാപഹാര കാലങ്ങളില്\u200D നവഗ്രഹശാന്ത്യാദി പരിഹാരങ്ങള്\u200D ചെയ്യേണ്ഡതാണ്.");
                    ht.Add("DashaMedium", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ പരിശോധിച്ചതില്\u200D ദശകൂടത്തില്\u200D മധ്യമമാണ്. ഏകകാല സന്ധിദോഷമില്ല." +
                    "പാപ സാമ്യവും ഉത്തമം. മൊത്തമായി ജാതക പൊരുത്തം മധ്യമമാണ്.");
                    ht.Add("PapaMedium", " ഈ സ്ത്രീപുരുഷരുടെ ജാതകങ്ങളെ സമഗ്രമായി പരിശോധിച്ചതില്\u200D ദശകൂടത്തില്\u200D ഉത്തമവും ഏകകാലത്തില്\u200D ദശാസന്ധിദോഷങ്ങളില്ല. " +
                    "എന്നാലും പാപസാമ്യം മധ്യമമായതിനാല്\u200D പാപഗ്രഹങ്ങളുടെ ദശാപഹാര കാലങ്ങളില്\u200D പരിഹാരങ്ങളെ " +
                    "ചെയ്യേണ്ഡതാണ്.ഈ ജാതകങ്ങളെ ചേര്\u200Dക്കാം.");
                    ht.Add("Medium", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ ചിന്തിച്ചതില്\u200D പാപഗ്രഹങ്ങളുടെ സാദൃശ്യം മദ്ധുമം. ദശപൊരുത്തങ്ങളില്\u200D മദ്ധ്യമം. ഏകകാല ദശാസന്ധിദോഷമില്ല. സപ്താഷ്ഠമ ഭാവങ്ങളില്\u200D സാരമായ ദോഷങ്ങളില്ല. പൊരുത്തം മദ്ധ്യമമാണ്.");
                    ht.Add("DashaBad", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ ചിന്തിച്ചതില്\u200D പാപഗ്രഹങ്ങളുടെ സാദൃശ്യം കുറവാണ്. ദശപൊരുത്തങ്ങള്\u200D ഉത്തമമല്ല. ഏകകാല സന്ധിദോഷമില്ല. സപ്താഷ്ഠമ ഭാവങ്ങളില്\u200D ദോഷങ്ങള് കാണുന്നതിനാല്\u200D പൊരുത്തം ഉത്തമമല്ല. ");
                    ht.Add("Bad", " ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ വിശദമായി പരിശോധിച്ചതില്\u200D ചില വിഷയങ്ങളില്\u200D ദോഷങ്ങള്\u200D ഉള്ളതിനാല്\u200D " +
                    " ജാതക പൊരുത്തം ഉത്തമമല്ല.");

                    ht.Add("Kuta3papa2Bad", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ വിശദമായി പരിശോധിച്ചതില്\u200D ദശപൊരുത്തമില്ല. പാപഗ്രഹരുടെ സാദൃശ്യം കുറവാണ്. സപ്താഷ്ഠമ ഭാവങ്ങളിലും ദോഷങ്ങള്\u200D കാണുന്നതിനാല്\u200D പൊരുത്തം ഉത്തമമല്ല.");
                    ht.Add("55SandhiGood", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ വിശദമായി പരിശോധിച്ചതില്\u200D പാപഗ്രഹസാമ്യ ഉത്തമമാണ്.ന്ക്ഷത്ര പൊരുത്തം ഉത്തമമാണ്.സപ്താഷ്ഠമ ഭാവങ്ങളില്\u200D കൂടുതല്\u200D ദോഷങ്ങള്\u200D ഇല്ല.പ്രായാധിക്യത്തില്\u200D വരുന്ന ദശാസന്ധികള്\u200D മുകളില്\u200D സൂചിപ്പിച്ച സമയത്ത് പരിഹാരങ്ങള്\u200D നടത്തേണ്ഡതാണ്.ജാതക പൊരുത്തം ഉണ്ഡ്.");
                    ht.Add("55SandhiMed", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ വിശദമായി പരിശോധിച്ചതില്\u200D പാപഗ്രഹസാമ്യവും " +
                    " നക്ഷത്ര പൊരുത്തം മധ്യമമാണ്.സപ്താഷ്ഠമ ഭാവങ്ങളില്\u200D കൂടുതല്\u200D ദോഷങ്ങള്\u200D ഇല്ല. " +
                    "പ്രായാധിക്യത്തില്\u200D വരുന്ന ദശാസന്ധികള്\u200D മുകളില്\u200D സൂചിപ്പിച്ച സമയത്ത് പരിഹാരങ്ങള്\u200D നടത്തേണ്ഡതാണ്.ജാതക പൊരുത്തം മധ്യമമാണ്.");
                    ht.Add("SandhiNotBad", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ വിശദമായി പരിശോധിച്ചതില്\u200D പാപഗ്രഹസാമ്യവും " +
                    " നക്ഷത്ര പൊരുത്തം ഉത്തമമാണ്. സപ്താഷ്ഠമ ഭാവങ്ങളില്\u200D കൂടുതല്\u200D ദോഷങ്ങള്\u200D ഇല്ല." +
                    "ദശാസന്ധി ഒരേ സമയത്ത് ഉണ്ഡെഞ്ഗിലും ദശാനാഥന്\u200Dമാര്\u200D അനിഷ്ഠ സ്ഥാനത്ത് ഇല്ലാത്തതിനാല്\u200D ജാതകത്തില്\u200D പൊരുത്തമുണ്ഡ്.");
                    ht.Add("NoEkakala", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ പരിശോധിച്ചതില്\u200D ഗമനാര്\u200Dഹമായ ദശാസന്ധി ദോഷങ്ങളില്ല.");
                    ht.Add("78MaleMore", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ പരിശോധീച്ചതില്\u200D സ്ത്രീ ജാതകത്തിനേക്കാള്\u200D പുരുഷ ജാതകത്തില്\u200D " +
                    "   ദോഷങ്ങള്\u200D കാണുന്നതിനാല്\u200D പാപസാദൃശ്യമില്ല.");
                    ht.Add("78FemaleMore", " ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ പരിശോധീച്ചതില്\u200D സ്ത്രീ ജാതകത്തില്\u200D പുരുഷ ജാതകത്തിനേക്കാള്\u200D " +
                    " ദോഷങ്ങള്\u200D കാണുന്നതിനാല്\u200D പാപസാദൃശ്യമില്ല.");
                    ht.Add("78FemaleZero", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ പരിശോധിച്ചതില്\u200D സ്ത്രീ ജാതകം ശുദ്ധമായും പുരുഷ ജാതകത്തില്\u200D " +
                    "ദോഷങ്ങള്\u200D കാണുന്നതിനാല്\u200D പാപസാദൃശ്യമില്ല.");
                    ht.Add("78MaleZero", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ പരിശോധീച്ചതില്\u200D പുരുഷ ജാതകം ശുദ്ധമായും സ്ത്രീ " +
                    " ജാതകത്തില്\u200D ദോഷങ്ങള്\u200D കാണുന്നതിനാല്\u200D പാപസാദൃശ്യമില്ല.");
                    ht.Add("78MaleMoreGr1", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ പരിശോധീച്ചതില്\u200D സ്ത്രീ ജാതകത്തിനേക്കാള്\u200D പുരുഷ ജാതകത്തില്\u200D പാപദോഷങ്ങള്\u200D അല്പപ്രമാണം അധികമായി കാണുന്നു.");
                    ht.Add("78FemaleMoreGr1", " ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ പരിശോധീച്ചതില്\u200D സ്ത്രീ ജാതകത്തില്\u200D പുരുഷ ജാതകത്തിനേക്കാള്\u200D പാപദോഷങ്ങള്\u200D അല്പപ്രമാണം അധികമായി കാണുന്നു.");
                    ht.Add("78MaleMoreGr2", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ വിശദമായി പരിശോധീച്ചതില്\u200D സപ്തമാഷ്ടമഭാവത്തില്\u200D "
                    +  "സ്ത്രീ ജാതകത്തിനേക്കാള്\u200D പുരുഷ ജാതകത്തില്\u200D പാപദോഷം അധികമുള്ളതിനാല്\u200D പാപസാദൃശ്യം മധ്യമമാണ്.");
                    ht.Add("78FemaleMoreGr2", " ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ വിശദമായി പരിശോധീച്ചതില്\u200D സപ്തമാഷ്ടമഭാവത്തില്\u200D " +
                    "സ്ത്രീ ജാതകത്തില്\u200D പുരുഷ ജാതകത്തിനേക്കാള്\u200D പാപദോഷം " +
                    "അധികമുള്ളതിനാല്\u200D പാപസാദൃശ്യം മധ്യമമാണ്.");
                    ht.Add("78FemaleZeroGr2", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ പരിശോധീച്ചതില്\u200D സ്ത്രീ ജാതകം ശുദ്ധമായും പുരുഷ ജാതകത്തില്\u200D ചില ദോഷങ്ങള് കാണുന്നതിനാല്\u200D പാപസാദൃശ്യം മധ്യമമാണ്.");
                    ht.Add("78MaleZeroGr2", "ഈ സ്ത്രീപുരുഷ ജാതകങ്ങളെ പരിശോധീച്ചതില്\u200D പുരുഷ ജാതകം ശുദ്ധമായും സ്ത്രീ ജാതകത്തില്\u200D ചില ദോഷങ്ങള് കാണുന്നതിനാല്\u200D പാപസാദൃശ്യം മധ്യമമാണ്.");

                    ht.Add("78MFZero", " ഈ സ്ത്രീ ജാതകത്തിലും പുരുഷ ജാതകത്തിലും സപ്തമാഷ്ടമഭാവങ്ങള്\u200D ശുദ്ധമായിരിക്കുന്നു.");
                    ht.Add("78MFEqual", "ഈ സ്ത്രീ ജാതകത്തിലും പുരുഷ ജാതകത്തിലും സപ്തമാഷ്ടമപാപദോഷങ്ങള്\u200D സമാനമായിരിക്കുന്നു.");

                    ht.Add("SapAshClearM", "ഈ പുരുഷ ജാതകത്തില്\u200D ലഗ്നം,ചന്ദ്ര,ശുക്രന്മാരുടെ സപ്തമാഷ്ടമഭാവം ശുദ്ധമായിരിക്കുന്നു.");
                    ht.Add("SapAshClearF", "ഈ സ്ത്രീ ജാതകത്തില്\u200D ലഗ്നം,ചന്ദ്ര,ശുക്രന്മാരുടെ സപ്തമാഷ്ടമഭാവം ശുദ്ധമായിരിക്കുന്നു.");

                    ht.Add("GoodComp", "ഉത്തമം");
                    ht.Add("MedComp", "മധ്യമം");
                    ht.Add("LowComp", "പൊരുത്തമില്ല.");

                    #endregion
                    break;
            }
            return ht;
        }

        /// <summary>
        /// Compares the TotalCount values of two tables from getSapthnashtanaPapaSamyate and
        /// returns PapaEqual, or PapaFL or PapaFH filled with the difference. Example: female 4 and
        /// male 7 give PapaFL with 3; female 9 and male 5 give PapaFH with 4. Both tables must hold
        /// TotalCount as integer text, since each value is parsed with int.Parse.
        /// </summary>
        internal string getPapaComparison(Hashtable femaleGrade,Hashtable maleGrade)
        {
            string papaComp = string.Empty;
            if (int.Parse(femaleGrade["TotalCount"].ToString()) == int.Parse(maleGrade["TotalCount"].ToString()))
            {
                papaComp = ht["PapaEqual"].ToString();
            }
            else if (int.Parse(femaleGrade["TotalCount"].ToString()) < int.Parse(maleGrade["TotalCount"].ToString()))
            {
                int papaDiff = Math.Abs(int.Parse(femaleGrade["TotalCount"].ToString()) - int.Parse(maleGrade["TotalCount"].ToString()));
                papaComp = string.Format(ht["PapaFL"].ToString(), papaDiff);
            }
            else
            {
                int papaDiff = Math.Abs(int.Parse(maleGrade["TotalCount"].ToString()) - int.Parse(femaleGrade["TotalCount"].ToString()));
                papaComp = string.Format(ht["PapaFH"].ToString(), papaDiff);
            }
            return papaComp;
        }

        /// <summary>
        /// Builds up to five period rows for one person, each ending after the current time, and
        /// returns the birth balance text through shishtaDasha and the collected sandhi texts
        /// through sandhi. Period order and lengths come from the two 18-entry tables; the starting
        /// entry and the part already used at birth come from plnt[2]. Every row gets DashaID = id,
        /// which checkEkaKalaSandhi later filters on.
        /// </summary>
        internal DataTable getDashaTable(Model.MelaMeliModel model,string id,out string sandhi,out string shishtaDasha)
        {
            DataTable dtDasa = new DataTable("Dasha");
            dtDasa.Columns.Add("DashaID", typeof(string));
            dtDasa.Columns.Add("Dasha", typeof(string));
            dtDasa.Columns.Add("Graha", typeof(string));
            dtDasa.Columns.Add("GrahaPos", typeof(string));
            dtDasa.Columns.Add("StartDt", typeof(string));
            dtDasa.Columns.Add("EndDt", typeof(string));
            // StartDt and EndDt hold display text from getDateString, while StDt and EnDt keep the
            // DateTime values; checkEkaKalaSandhi reads EnDt.
            dtDasa.Columns.Add("StDt", typeof(DateTime));
            dtDasa.Columns.Add("EnDt", typeof(DateTime));
            dtDasa.Columns.Add("Remarks", typeof(string));
            // DefaultValue fills DashaID in every NewRow, so the loop never sets it itself.
            dtDasa.Columns["DashaID"].DefaultValue = id;

            HoroScope.HoroUtil util = new HoroScope.HoroUtil();


            // The second half of each table repeats the first nine entries, so the index can run
            // past 8 without wrapping. The nine durations sum to 120, and ketuDasa values are
            // graha indices used with grahaStr and varga.
            int[] ketuDasa = new int[] { 9, 6, 1, 2, 3, 8, 5, 7, 4, 9, 6, 1, 2, 3, 8, 5, 7, 4 };
            int[] dasaDuration = new int[] { 07, 20, 06, 10, 07, 18, 16, 19, 17, 7, 20, 6, 10, 7, 18, 16, 19, 17 };



            int planetNumber;

            double vimdasvar, vimdasting, vimdasdin, vimdasgati;

            DateTime dashaStartDt;
            HoroScope.DAL.PanchangaDB panchangaDB = new HoroScope.DAL.PanchangaDB();
            // Graha names are read here from a new PanchangaDB rather than from the grahaList
            // field.
            string[] grahaStr = panchangaDB.grahaNameList();

            sandhi = string.Empty;

            double chandraSputa, dashaBalance;

            chandraSputa = model.personHoro.plnt[2];
            // Maps plnt[2] onto 0 to just under 9 as the fraction of plnt[2] / 120 times 9; the
            // integer part picks the starting entry and the fraction how far through it birth
            // falls. Example: plnt[2] = 150 gives 1.25, fraction 0.25, times 9 = 2.25, so
            // planetNumber 2 and x = 0.25.
            chandraSputa = (9 * HoroScope.HoroUtil.fract((chandraSputa / 120.0)));

            double x = HoroScope.HoroUtil.fract(chandraSputa);
            planetNumber = (int)chandraSputa;
            // y is the part of the birth period already used up, so dashaBalance is the balance left
            // in years. With index 3 (10 years) and x = 0.75, y = 7.5 and the balance is 2.5
            // years.
            double y = x * dasaDuration[planetNumber];
            dashaBalance = dasaDuration[planetNumber] - y;

            // Splits the balance into whole years, 12 months a year, 30 days a month and 60 gati a
            // day, each truncated. Example: a balance of 1.625 gives 1 year, 0.625 * 12 = 7.5 so 7
            // months, 0.5 * 30 = 15 days and 0 gati.
            vimdasvar = (int)dashaBalance;
            vimdasting = (int)(((dashaBalance - vimdasvar)) * 12);
            vimdasdin = (int)(HoroScope.HoroUtil.fract((dashaBalance - vimdasvar) * 12) * 30);
            vimdasgati = (int)((HoroScope.HoroUtil.fract((dashaBalance - vimdasvar) * 12) * 30 - vimdasdin) * 60);

            // grahaStr[ketuDasa[planetNumber]] names the period running at birth; getShishtaDasha
            // formats it in the configured language.
            shishtaDasha = getShishtaDasha(grahaStr[ketuDasa[planetNumber]], vimdasvar, vimdasting, vimdasdin, vimdasgati);

            // The first period ends at dob plus the balance, using 365.25 days a year and 30.4375
            // days a month, which is 365.25 / 12; vimdasgati appears only in the text and is not
            // added here.
            DateTime endDt = model.dob.AddDays(vimdasvar * 365.25 + vimdasting * 30.4375 + vimdasdin);

            DateTime dashaEndDt = endDt;

            int dashaCount = 0;
            bool isFirstPeriod = true;

            // itr starts at the value planetNumber had before the post-increment, so the loop
            // begins with the birth period; it stops before index 17.
            for (int itr = planetNumber++; itr < 17; itr++)
            {

                // On the first pass dashaEndDt already holds the end of the birth balance period. From
                // the second pass on, each period's full length is added to reach its end date.
                if (isFirstPeriod)
                {
                    isFirstPeriod = false;
                }
                else
                {
                    dashaEndDt = dashaEndDt.AddDays(dasaDuration[itr] * 365.25);
                }

                // Checked after the end date is advanced but before the row is built, so once five
                // rows have been added the loop stops.
                if(dashaCount>4)
                {
                    break;
                }

                // Each start is its end minus the full period length, so the birth period's
                // computed start lies before dob when part of it was used up before birth.
                dashaStartDt = dashaEndDt.AddDays(-(dasaDuration[itr] * 365.25));

                DataRow row = dtDasa.NewRow();
                // Graha holds the integer graha index in a string column, which checkEkaKalaSandhi
                // parses back with int.Parse; GrahaPos records varga[1, graha].
                row["Graha"] = ketuDasa[itr];
                row["GrahaPos"] = model.personHoro.varga[1, ketuDasa[itr]];

                // The start shown is clamped to dob for the birth period, while its end date stays
                // as computed.
                if (dashaStartDt < model.dob)
                {
                    row["StartDt"] = util.getDateString(model.dob, "D");
                    row["StDt"] = model.dob;
                }
                else
                {
                    row["StartDt"] = util.getDateString(dashaStartDt, "D");
                    row["StDt"] = dashaStartDt;
                }
                row["EndDt"] = util.getDateString(dashaEndDt, "D");
                row["EnDt"] = dashaEndDt;
                row["Dasha"] = grahaStr[ketuDasa[itr]];
                //Disha sandhi
                if (itr == 1 || itr == 10)
                {
                    // Sandhi texts are collected after table entries 1, 4 and 5 and their repeats
                    // 10, 13 and 14, using the row's end-date text; this happens before the time
                    // check below, so periods that ended in the past contribute too.
                    sandhi += getSandiName(1, row["EndDt"].ToString());
                }
                else if(itr == 4 || itr == 13)
                {
                    sandhi += getSandiName(2, row["EndDt"].ToString());
                }
                else if (itr == 5 || itr == 14)
                {
                    sandhi += getSandiName(3, row["EndDt"].ToString());
                }
                // Only periods ending after DateTime.Now become rows, so the same input yields
                // later rows as time passes, and dashaCount counts added rows only.
                if(dashaEndDt>DateTime.Now)
                {
                    dashaCount++;
                    dtDasa.Rows.Add(row);
                }
            }

            return dtDasa;
        }

        /// <summary>
        /// Formats the birth balance for HoroCommon.ConfigValue.langCode compared in lower case at
        /// call time. The Kannada and Malayalam texts put the years first and the graha last, the
        /// English text the graha first; any other code returns an empty string.
        /// </summary>
        private string getShishtaDasha(string graha, double vimdasvar, double vimdasting, double vimdasdin, double vimdasgati)
        {
            string shishtaDasha = string.Empty;

            if(HoroCommon.ConfigValue.langCode.ToLower()=="kan")
            shishtaDasha = "ಜನ್ಮಾದಿ " + vimdasvar + " ವರ್ಷ, " + vimdasting + " ತಿಂಗಳು, " + vimdasdin + " ದಿನ, " + vimdasgati + " ಘಟಿ ಯವರೇಗೆ ಜನ್ಮಶಿಷ್ಟ " + graha + " ದಶಾ.";
            else if(HoroCommon.ConfigValue.langCode.ToLower()=="eng")
            shishtaDasha = "Balance Dasha at the time of birth " + graha + " dasha " + vimdasvar + " years, " + vimdasting + "months, " + vimdasdin + " days, " + vimdasgati + " ghati.";
            else if (HoroCommon.ConfigValue.langCode.ToLower() == "mal")
            shishtaDasha = "ജനന മുതല്\u200D" + vimdasvar + "വര്\u200Dഷം, " + vimdasting + "മാസം, " + vimdasdin + "ദിവസം, " + vimdasgati + "നാഴിക വരേ ജന്മ ശിഷ്ട" + graha + "ദശാ.";


            return shishtaDasha;
        }

        /// <summary>
        /// Builds chart cell texts indexed by rashi from varga[1, graha] for grahas 1 to 11,
        /// appending each graha name and its varga[4, graha] value. Index 0 and rashis with no
        /// graha stay null, and every varga[1, graha] must lie between 0 and 12 to fit the 13-entry
        /// array.
        /// </summary>
        internal string[] getKundali(int[,] varga)
        {
            string[] kundali = new string[13];

            for (int grahaNo = 1; grahaNo <= 11; grahaNo++)
            {
                var rashi = varga[1, grahaNo];
                String grahaName = grahaList[grahaNo];

                // Concatenating onto a null entry starts from an empty string, so each entry
                // begins with a space. Example: grahas 1 and 3 both at rashi 5 give kundali[5] = "
                // n1 p1 n3 p3", names and varga[4] values in graha order.
                kundali[rashi] = kundali[varga[1, grahaNo]] + " " + grahaName + " " + varga[4, grahaNo];
            }

            return kundali;
        }

        /// <summary>
        /// Returns the end-date text, a space and the sandhi text for type 1, 2 or 3. langCode must
        /// equal "KAN", "ENG" or "MAL" exactly, case included; for any other value the chosen entry
        /// is null and only the date and a space come back.
        /// </summary>
        private string getSandiName(int type,string endDt)
        {
            string[] sandhiType = new string[4];

            if (HoroCommon.ConfigValue.langCode == "KAN")
            {
                sandhiType[1] = "ಕ್ಕೆ ಶುಕ್ರಾರ್ಕ  ದಶಾಸಂಧಿ ಕಾಲವಾಗಿರುತ್ತದೆ. ";
                sandhiType[2] = "ಕ್ಕೆ ಕುಜ-ರಾಹು ದಶಾಸಂಧಿ ಕಾಲವಾಗಿರುತ್ತದೆ. \n";
                sandhiType[3] = "ಕ್ಕೆ ರಾಹು - ಬೃಹಸ್ಪತಿ ದಶಾಸಂಧಿ ಕಾಲವಾಗಿರುತ್ತದೆ. \n";
            }
            else if (HoroCommon.ConfigValue.langCode == "ENG")
            {
                sandhiType[1] = "is the time of Shukra-Arka Sandhi.";
                sandhiType[2] = "is the time of Kuja-Rahu Sandhi.";
                sandhiType[3] = "is the time of Rahu-Bruhaspathi Sandhi.";
            }
            else if (HoroCommon.ConfigValue.langCode == "MAL")
            {
                sandhiType[1] = "ശുക്രാര്\u200Dക്ക സന്ധികാലമാണ്.";
                sandhiType[2] = "കുജരാഹു സന്ധികാലമാണ്. \n";
                sandhiType[3] = "രാഹുബൃഹസ്പതി സന്ധികാലമാണ്.\n";
            }

            return endDt+ " " + sandhiType[type];
        }

        /// <summary>
        /// Compares the female and male period rows carrying DashaID = primaryKey, marks every pair
        /// whose end dates lie within 180 days of each other, and sets dashaGrade from the marks. A
        /// marked pair gets Remarks "*", or "**" when the female end date is 20088 days or more
        /// after femaleDOB. No pairs give grade 1, only "**" pairs grade 2, several or failing
        /// pairs grade 3.
        /// </summary>
        internal string checkEkaKalaSandhi(DataTable fDataTable,DataTable mDataTable,String primaryKey,
            DateTime femaleDOB,int[,] femaleVarga,int[,] maleVarga, out int dashaGrade)
        {
            dashaGrade = 1;
            string dashaDosha = string.Empty;
            string dashaMsg= string.Empty;
            // Both tables are filtered by DashaID, so rows built by getDashaTable with other ids
            // are ignored.
            DataRow [] femaleRow= fDataTable.Select("DashaID = '"+ primaryKey +"'");
            DataRow[] maleRow = mDataTable.Select("DashaID = '" + primaryKey + "'");
            

            int dashaCount = 0;
            int dashaCount55 = 0;
            // This reset overrides the 1 set above; each branch below sets the final value, except
            // that the single-pair branch leaves 0 when it finds no row still marked "*".
            dashaGrade = 0;

            int lordGraha = 0;
            int graha;

            foreach (DataRow fDashaRow in femaleRow)
            {
                DateTime femaleDt =DateTime.Parse(fDashaRow["EnDt"].ToString());
                foreach (DataRow mDashaRow in maleRow)
                {
                    DateTime maleDt = DateTime.Parse(mDashaRow["EnDt"].ToString());

                    // ts.Days is the whole-day part, so the window accepts values from -179 to
                    // 179. Example: a female end 92 days before the male end gives -92 and forms a
                    // pair; a gap of 200 days does not.
                    TimeSpan ts = femaleDt.Subtract(maleDt);

                    if (ts.Days > -180 && ts.Days < 180)
                    {
                    TimeSpan ts55 = femaleDt.Subtract(femaleDOB);
                    // Every pair increments dashaCount first, and a pair past the threshold moves
                    // that count to dashaCount55, so each pair adds to exactly one of the two
                    // counters.
                    dashaCount++;

                      // The threshold uses the female end date and femaleDOB for both rows of the
                      // pair. Such pairs leave their text in dashaMsg, the others in dashaDosha.
                      if (ts55.TotalDays >= 20088)
                       {
                           mDashaRow["Remarks"] = "**";
                           fDashaRow["Remarks"] = "**";
                           dashaMsg = ht["EkaKalaDasha55"].ToString();

                           dashaCount55++;
                           dashaCount--;
                       }
                       else
                       {
                           mDashaRow["Remarks"] = "*";
                           fDashaRow["Remarks"] = "*";
                           dashaDosha = ht["EkaKalaDasha"].ToString();
                       }
                    // AcceptChanges sets RowState back to Unchanged after the Remarks edit; a row
                    // paired more than once keeps the Remarks from its last pair.
                    mDashaRow.AcceptChanges();
                    }
                }
                fDashaRow.AcceptChanges();
            }

            // No pair at all gives grade 1 with NoEkakala; dashaMsg is still empty here, so the
            // returned text ends with a newline.
            if (dashaCount == 0 && dashaCount55 == 0)
            {
                dashaDosha = ht["NoEkakala"].ToString();
                dashaGrade = 1;
                return dashaDosha + "\n" + dashaMsg;
            }
            else
            {
                if (dashaCount > 1)
                {
                    // Two or more "*" pairs give grade 3 and return only the "*" text.
                    dashaGrade = 3;
                    return dashaDosha;
                }
                else if (dashaCount >= 1 && dashaCount55 >= 1)
                {
                    // A mix of "*" and "**" pairs also gives grade 3 and returns both texts.
                    dashaGrade = 3;
                    return dashaDosha + "\n" + dashaMsg;
                }
                else if (dashaCount == 0 && dashaCount55 >= 1)
                {
                    // Only "**" pairs give grade 2 with the "**" text alone.
                    dashaGrade = 2;
                    return dashaMsg;
                }
                else if (dashaCount == 1)
                {
                    // Exactly one "*" pair, with no "**" pair since the mixed case returned above,
                    // is judged by the graha of each male row still marked "*" and then of each
                    // female row.
                    foreach (DataRow mDashaRow in maleRow)
                    {
                        graha = int.Parse(mDashaRow["Graha"].ToString());

                   if (mDashaRow["Remarks"].ToString() == "*")
                   {
                    // A marked period of graha 3, 6 or 8 gives grade 3 at once.
                    switch (graha)
                    {
                        case 3:
                        case 6:
                        case 8:
                                   dashaGrade = 3;
                                   return dashaDosha;
                    }
                    // Each other graha from 1 to 9 gets a lordGraha: 9 to 6, 1 to 2, 2 to 3, 5 to
                    // 7, 7 to 4 and 4 to 9. A graha outside these cases would keep the lordGraha
                    // from an earlier row, or 0.
                    switch (graha)
                    {
                        case 9:
                            lordGraha = 6;
                            break;
                        case 1:
                            lordGraha = 2;
                            break;
                        case 2:
                            lordGraha = 3;
                            break;
                        case 5:
                            lordGraha = 7;
                            break;
                        case 7:
                            lordGraha = 4;
                            break;
                        case 4:
                            lordGraha = 9;
                            break;
                    }

                    // These are differences of sign numbers from 1 to 12. ±5 and ±7 cover the
                    // 6th/8th and 5th/9th relationships, depending on direction. grahaFromLagna and lordFromLagna
                    // are taken from varga[1,10] and accept only 7 or -5.
                    int adhipatya1 = maleVarga[1, graha] - maleVarga[1, lordGraha];
                    int grahaFromLagna = maleVarga[1, graha] - maleVarga[1, 10];
                    int lordFromLagna = maleVarga[1, lordGraha] - maleVarga[1, 10];

                    // Example: graha at 2 and lordGraha at 9 give adhipatya1 = -7, so grade 3.
                    // Graha at 4, lordGraha at 6 and varga[1, 10] at 1 give -2, 3 and 5; none of
                    // these is accepted, so the row passes.
                    if (adhipatya1 == 7 || adhipatya1 == -7 || adhipatya1 == 5 || adhipatya1 == -5 || 
                           grahaFromLagna == 7 || grahaFromLagna == -5 || lordFromLagna == 7 || lordFromLagna == -5)
                    {
                         dashaGrade = 3;
                         return dashaDosha;
                    }
                    else
                    {
                        // Passing sets grade 4 but does not return; the loop continues and the
                        // female rows are still checked, where a failing row can still return
                        // grade 3.
                        dashaGrade = 4;
                    }

                }
            }
                    // The same test is repeated on the female rows, each of them looked at.
                    foreach (DataRow fDashaRow in femaleRow)
                    {
                        // The female check returns the "*" text joined with dashaMsg, which is
                        // empty in this branch, so the text ends with a newline.
                        graha = int.Parse(fDashaRow["Graha"].ToString());

                        if (fDashaRow["Remarks"].ToString() == "*")
                        {
                           switch (graha)
                           {
                            case 3:
                            case 6:
                            case 8:

                                        dashaGrade = 3;
                                        return dashaDosha + "\n" + dashaMsg;
                           }
                           switch (graha)
                           {
                            case 9:
                                        lordGraha = 6;
                                        break;
                            case 1:
                                        lordGraha = 2;
                                        break;
                            case 2:
                                        lordGraha = 3;
                                        break;
                            case 5:
                                        lordGraha = 7;
                                        break;
                            case 7:
                                        lordGraha = 4;
                                        break;
                            case 4:
                                        lordGraha = 9;
                                        break;
                           }
                           int adhipatya1 = femaleVarga[1, graha] - femaleVarga[1, lordGraha];
                           int grahaFromLagna = femaleVarga[1, graha] - femaleVarga[1, 10];
                           int lordFromLagna = femaleVarga[1, lordGraha] - femaleVarga[1, 10];

                           if (adhipatya1 == 7 || adhipatya1 == -7 || adhipatya1 == 5 || adhipatya1 == -5 ||
                                  grahaFromLagna == 7 || grahaFromLagna == -5 || lordFromLagna == 7 || lordFromLagna == -5)
                           {
                                dashaGrade = 3;
                                return dashaDosha + "\n" + dashaMsg;
                           }
                           else
                           {
                               dashaGrade = 4;
                           }

                        }
                    }
                    // Reached when no marked row failed; dashaGrade is then 4, or 0 if no row
                    // still carried "*".
                    return dashaDosha + "\n" + dashaMsg;


                }
            }
            return dashaDosha + "\n" + dashaMsg;
        }

        /// <summary>
        /// aya counts forward from the male nakNo to the female nakNo, vyaya the other way: each
        /// gap is wrapped into 1 to 27, times 5, remainder by 7, with 0 read as 7. Example: female
        /// 10 and male 3 give aya gap 8, 40 % 7 = 5, and vyaya gap 3 - 10 + 1 = -6 + 27 = 21, 105 %
        /// 7 = 0, so 7. Returns the Aya and Vyaya labels with both numbers.
        /// </summary>
        internal string getAyaVyaya(int fNakNo, int mNakNo)
        {
            string ayaVyaya = string.Empty;
            
            int ayaCnt = (fNakNo - mNakNo) + 1;
            if (ayaCnt <= 0) ayaCnt = ayaCnt + 27;

            ayaCnt = (ayaCnt * 5);
            ayaCnt = ayaCnt % 7;
            if (ayaCnt == 0) ayaCnt = 7;

            int vyayaCnt = (mNakNo - fNakNo) + 1;
            if (vyayaCnt <= 0) vyayaCnt = vyayaCnt + 27;

            vyayaCnt = vyayaCnt * 5;
            vyayaCnt = vyayaCnt % 7;
            if (vyayaCnt == 0) vyayaCnt = 7;
            ayaVyaya = ht["Aya"].ToString() + ayaCnt + "  |  " +ht["Vyaya"].ToString()
                + vyayaCnt;
            return ayaVyaya;
        }

        /// <summary>
        /// Grades how close the two TotalCount values are, as 1, 2 or 3, with wider bands when the
        /// female total exceeds 5.
        /// </summary>
        internal int getPapaSamyateGrade(Hashtable femaleGrade, Hashtable maleGrade)
        {
            int papaGrade = 0;

            int fCnt = int.Parse(femaleGrade["TotalCount"].ToString());
            int mCnt = int.Parse(maleGrade["TotalCount"].ToString());

            int pdiff = (mCnt - fCnt);
            // With fCnt up to 5, a difference of 0 or 1 either way gives 1, exactly 2 gives 2 and
            // more gives 3. Example: female 4 and male 6 give 2.
            if (fCnt <= 5)
            {
                if (pdiff < 2  && pdiff > -2)
                {
                    papaGrade = 1;
                }
                else if (pdiff < 3 && pdiff > -3)
                {
                    papaGrade = 2;
                }
                else
                {
                    papaGrade = 3;
                }
            }
            else
            {
                // Above 5 each band widens by one: up to 2 gives 1 and exactly 3 gives 2. Example:
                // female 6 and male 9 give 2; female 6 and male 10 give 3.
                if (pdiff < 3 && pdiff > -3)
                {
                    papaGrade = 1;
                }
                else if (pdiff < 4 && pdiff > -4)
                {
                    papaGrade = 2;
                }
                else
                {
                    papaGrade = 3;
                }
            }

            return papaGrade;
        }

        /// <summary>
        /// Grades the difference between the two 7th plus 8th counts and returns the matching 78
        /// text through prediction. papaSamyateGrade from getPapaSamyateGrade decides the
        /// borderline cases, so it must be computed first.
        /// </summary>
        internal int getSapthamaShtamaGrade(Hashtable femaleGrade, Hashtable maleGrade,int papaSamyateGrade,out string prediction)
        {
            prediction = string.Empty;
            int mCount = int.Parse(maleGrade["AshtamaCount"].ToString()) + int.Parse(maleGrade["SapthamaCount"].ToString());
            int fCount = int.Parse(femaleGrade["AshtamaCount"].ToString()) + int.Parse(femaleGrade["SapthamaCount"].ToString());

            int sapaGrade = 0;
            int diff = mCount - fCount;

            // Taken together the tests give grade 3 for a male-minus-female difference of 2 or
            // more, -3 or less, or exactly -2 when papaSamyateGrade is 2 or higher.
            if (diff >= 4 || diff <= -3 || diff > 1 || (diff < -1 && papaSamyateGrade >= 2))
            {
                sapaGrade = 3;

                // A zero count on one side picks a Zero text before the More texts; the counts
                // always differ in this branch, so one text is always chosen.
                if (mCount == 0)
                {
                    prediction = ht["78MaleZero"].ToString();
                }
                else if(fCount == 0)
                {
                    prediction = ht["78FemaleZero"].ToString();
                }
                else if (mCount > fCount)
                {
                    prediction = ht["78MaleMore"].ToString();
                    
                }
                else if (fCount > mCount)
                {
                     prediction = ht["78FemaleMore"].ToString();
                }

            }
            else if (((diff == 1 || diff == -1) && papaSamyateGrade == 2) || 
                (fCount == 0 && (mCount == 1 || mCount == 2) &&  papaSamyateGrade <=2))
            {
                // Grade 2 covers a difference of exactly 1 either way with papaSamyateGrade 2, or
                // a female count of 0 against a male count of 1 or 2 with papaSamyateGrade at most
                // 2. Example: male 3, female 2 and papaSamyateGrade 2 give 78MaleMoreGr2.
                sapaGrade = 2;


                if (mCount == 0)
                {
                    prediction = ht["78MaleZeroGr2"].ToString();
                }
                else if (fCount == 0)
                {
                    prediction = ht["78FemaleZeroGr2"].ToString();
                }
                else if (mCount > fCount)
                {
                    prediction = ht["78MaleMoreGr2"].ToString();
                }
                else if (fCount > mCount)
                {
                    prediction = ht["78FemaleMoreGr2"].ToString();
                }
            }
            else
            {
                // Everything else is grade 1, including equal counts, a difference of 1 with
                // papaSamyateGrade other than 2, and -2 with papaSamyateGrade below 2. Example:
                // male 3, female 2 and papaSamyateGrade 1 give 78MaleMoreGr1.
                sapaGrade = 1;

                if (mCount == 0 && fCount == 0)
                {
                    prediction = ht["78MFZero"].ToString();
                }
                else if (mCount > fCount)
                {
                    prediction = ht["78MaleMoreGr1"].ToString();
                }
                else if (fCount > mCount)
                {
                    prediction = ht["78FemaleMoreGr1"].ToString();
                }
                else
                {
                    prediction = ht["78MFEqual"].ToString();
                }
            }

            return sapaGrade;
        }

        /// <summary>
        /// Maps the four grades to finalGrade, a short compatibility label and a verdict text. Only
        /// one combination gives grade 1, seven give grade 2 and two give named grade 3 texts;
        /// every other combination, including any dashaGrade of 0 or 3, falls to Bad with grade 3.
        /// </summary>
        internal string getFinal(int kutaGrade, int papaSamyateGrade, int sapthamaAshtamaGrade,
            int dashaGrade,out int finalGrade,out string compatibility)
        {
            String finalPrediction = string.Empty;
            compatibility = string.Empty;
            finalGrade = 0;

            // All four grades at 1 is the only way to finalGrade 1.
            if (kutaGrade == 1 && papaSamyateGrade == 1 && dashaGrade == 1 && sapthamaAshtamaGrade == 1)
            {
                finalGrade = 1;
                compatibility = ht["GoodComp"].ToString();
                finalPrediction = ht["Good"].ToString();
            }
            else if (kutaGrade == 1 && papaSamyateGrade == 1 && dashaGrade == 1 && sapthamaAshtamaGrade == 2)
            {
                finalGrade = 2;
                compatibility = ht["MedComp"].ToString();
                finalPrediction = ht["SapDosha"].ToString();
            }
            else if (kutaGrade == 2 && papaSamyateGrade == 1 && dashaGrade == 1 && sapthamaAshtamaGrade == 1)
            {
                finalGrade = 2;
                compatibility = ht["MedComp"].ToString();
                finalPrediction = ht["DashaMedium"].ToString();
            }
            else if (kutaGrade == 1 && papaSamyateGrade == 2 && dashaGrade == 1 && sapthamaAshtamaGrade == 1)
            {
                finalGrade = 2;
                compatibility = ht["MedComp"].ToString();
                finalPrediction = ht["PapaMedium"].ToString();
            }
            else if (kutaGrade == 2 && papaSamyateGrade == 2 && dashaGrade == 1 && sapthamaAshtamaGrade == 1)
            {
                finalGrade = 2;
                compatibility = ht["MedComp"].ToString();
                finalPrediction = ht["Medium"].ToString();
            }
            else if (kutaGrade == 3 && papaSamyateGrade == 3 && dashaGrade == 1 && sapthamaAshtamaGrade == 2)
            {
               // The two named grade 3 branches both need dashaGrade 1 and sapthamaAshtamaGrade 2;
               // they differ only in papaSamyateGrade 3 or 2 and in the text.
               finalGrade = 3;
               compatibility = ht["LowComp"].ToString();
               finalPrediction = ht["DashaBad"].ToString();
            }
            else if (kutaGrade == 3 && papaSamyateGrade == 2 && dashaGrade == 1 && sapthamaAshtamaGrade == 2)
            {
                compatibility = ht["LowComp"].ToString();
                finalGrade = 3;
                finalPrediction = ht["Kuta3papa2Bad"].ToString();
            }
            else if(kutaGrade == 1 && papaSamyateGrade == 1 && dashaGrade == 2 && sapthamaAshtamaGrade == 1)
            {
                // dashaGrade 2, which means only "**" pairs, still reaches grade 2 when the other
                // grades are all 1 or the kuta and papa grades are both 2.
                compatibility = ht["MedComp"].ToString();
                finalGrade = 2;
                finalPrediction = ht["55SandhiGood"].ToString();
            }
            else if (kutaGrade == 2 && papaSamyateGrade == 2 && dashaGrade == 2 && sapthamaAshtamaGrade == 1)
            {
                compatibility = ht["MedComp"].ToString();
                finalGrade = 2;
                finalPrediction = ht["55SandhiMed"].ToString();
            }
            else if (kutaGrade == 1 && papaSamyateGrade == 1 && dashaGrade == 4 && sapthamaAshtamaGrade == 1)
            {
                // dashaGrade 4 appears only here, so a single passing "*" pair stays at grade 2
                // only when the other three grades are all 1.
                finalGrade = 2;
                compatibility = ht["MedComp"].ToString();
                finalPrediction = ht["SandhiNotBad"].ToString();
            }
            else
            {
                // The fallback also takes any grade value the branches above do not name.
                compatibility = ht["LowComp"].ToString();
                finalGrade = 3;
                finalPrediction = ht["Bad"].ToString();
            }
            return finalPrediction;
        }

        #endregion


    }
}
