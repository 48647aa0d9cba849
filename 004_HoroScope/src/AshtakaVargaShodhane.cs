/*
 * Applies two reduction passes to 8×13 score tables whose row 0 and column 0 are unused, so rows
 * 1–7 and columns 1–12 hold the data. getTrikonaShodhane splits each row's twelve columns into the
 * groups {1,5,9}, {2,6,10}, {3,7,11} and {4,8,12} and subtracts each group's minimum from its
 * members. ekadhipathyaShodhane reduces the column pairs (1,8), (2,7), (3,6), (12,9) and (11,10)
 * of its input against each other, with exceptions taken from the values in row 1 of varga.
 * Neither method writes to its input arrays; each returns a new table.
 */
using System;
using System.Data;
using System.Collections;

namespace HoroScope
{

    internal class AshtakaVargaShodhane
    {

        /// <summary>
        /// This method computes Trikna Shodhane.
        /// </summary>
        /// <param name="ashtakaVarga">The value of the Ashtaka Varga</param>
        /// <param name="varga">The value of the Vargas with Swastika, Gomuthra, Balas and avasthas</param>        
        /// <returns>Trikonoa Shodhane</returns>

        internal int[,] getTrikonaShodhane(int[,] ashtakaVarga, int[,] varga)
        {
            // Sized 8×13 so indices 1–7 and 1–12 are used directly; row 0 and column 0 stay 0.
            // ashtakaVarga must be at least this size or the reads below throw
            // IndexOutOfRangeException.
            int[,] trikonaShodhaneAns = new int[8, 13];

            DataSet ds = new DataSet();

            DataTable dt = new DataTable();
            // The table added to ds replaces the one just created; ds.Tables[0] below is this same
            // table.
            dt = ds.Tables.Add("Trikona");
            dt.Columns.Add("Dime", typeof(Int32));
            dt.Columns.Add("OrgPos", typeof(Int32));
            dt.Columns.Add("Value", typeof(Int32));
            dt.Columns.Add("Ans", typeof(Int32));
            // Ascending sort on Value means that after each filter below, view index 0 holds the
            // smallest value of the group, which gives the minimum without a separate loop.
            dt.DefaultView.Sort = "Value";
            int row = 0;

            // Loads all 84 cells (7 rows × 12 columns) as rows tagged with their row (Dime) and
            // column (OrgPos), so each group can be picked by filter.
            for (int i = 1; i <= 7; i++)
            {
                for (int j = 1; j <= 12; j++)
                {
                    DataRow dr = ds.Tables[0].NewRow();
                    dr["Dime"] = i;
                    dr["OrgPos"] = j;
                    dr["Value"] = ashtakaVarga[i, j];
                    ds.Tables[0].Rows.Add(dr);
                }
            }

            for (int i = 1; i <= 7; i++)
            {
                // j, k and l start at 0, 4 and 8 and are incremented before use, so pass n selects
                // columns n+1, n+5 and n+9.
                int j = 0;
                int k = 4;
                int l = 8;
                int minval = 0;
                for (int n = 0; n <= 3; n++)
                {
                    j++;
                    k++;
                    l++;
                    // Setting RowFilter narrows the sorted view to exactly the three cells of this
                    // group in row i.
                    ds.Tables[0].DefaultView.RowFilter = "(OrgPos = " + j + " or OrgPos = " + k + " or OrgPos = " + l + ") and Dime=" + i;

                    minval = Int32.Parse(ds.Tables[0].DefaultView[0].Row["Value"].ToString());

                    foreach (DataRowView drv in ds.Tables[0].DefaultView)
                    {
                        row = Int32.Parse(drv.Row["OrgPos"].ToString());
                        // Each of the three cells becomes its value minus the group minimum, so at
                        // least one cell per group ends at 0. Example: values 4, 2, 6 in columns
                        // 1, 5, 9 become 2, 0, 4.
                        trikonaShodhaneAns[i, row] = Int32.Parse(drv.Row["Value"].ToString()) - minval;
                    }
                }
            }

            return trikonaShodhaneAns;
        }


        /// <summary>
        /// This method computes Ekadhipathya Shodhane.
        /// </summary>
        /// <param name="trikonaShodha">The value of the Trikona Shodhane</param>
        /// <param name="varga">The value of the Vargas with Swastika, Gomuthra, Balas and avasthas</param>        
        /// <returns>Ekadhipathya Shodhane</returns>

        internal int[,] ekadhipathyaShodhane(int[,] trikonaShodha, int[,] varga)
        {
            // Same 8×13 layout as the input; row 0 and column 0 stay 0.
            int[,] ekadhipathyaShodhaneAns = new int[8, 13];
            ArrayList svamiRasiList = new ArrayList();
            // Collects varga[1, 1] through varga[1, 11]; the checks below ask whether a column
            // number appears among these values, not what is stored at that column.
            for (int j = 1; j < 12; j++)
            {
                svamiRasiList.Add(varga[1, j]);
            }

            // Every pair follows one rule: the smaller member becomes 0 and the larger is reduced
            // by the smaller, except that a column whose number is in svamiRasiList keeps its
            // input value. Example: t[i,1] = 3 and t[i,8] = 5 with neither number listed give 0
            // and 2; with 8 listed they give 0 and 5.
            for (int i = 1; i <= 7; i++)
            {
                // On a tie this branch runs, and both columns end at 0 unless the list keeps one;
                // the other branch would give the same results.
                if (trikonaShodha[i, 1] <= trikonaShodha[i, 8])
                {
                    // ArrayList.Contains compares boxed ints by value, so a match needs a varga
                    // value equal to the column number.
                    if (!svamiRasiList.Contains(1))
                    {
                        ekadhipathyaShodhaneAns[i, 1] = 0;
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 1] = trikonaShodha[i, 1];
                    }

                    if (!svamiRasiList.Contains(8))
                    {
                        ekadhipathyaShodhaneAns[i, 8] = trikonaShodha[i, 8] - trikonaShodha[i, 1];
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 8] = (trikonaShodha[i, 8]);
                    }
                }
                else
                {
                    if (!svamiRasiList.Contains(1))
                    {
                        ekadhipathyaShodhaneAns[i, 1] = trikonaShodha[i, 1] - trikonaShodha[i, 8];
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 1] = (trikonaShodha[i, 1]);
                    }

                    if (!svamiRasiList.Contains(8))
                    {
                        ekadhipathyaShodhaneAns[i, 8] = 0;
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 8] = (trikonaShodha[i, 8]);
                    }
                }

                if (trikonaShodha[i, 2] <= trikonaShodha[i, 7])
                {
                    if (!svamiRasiList.Contains(2))
                    {
                        ekadhipathyaShodhaneAns[i, 2] = 0;
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 2] = (trikonaShodha[i, 2]);
                    }

                    if (!svamiRasiList.Contains(7))
                    {
                        ekadhipathyaShodhaneAns[i, 7] = trikonaShodha[i, 7] - trikonaShodha[i, 2];
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 7] = (trikonaShodha[i, 7]);
                    }
                }
                else
                {
                    if (!svamiRasiList.Contains(2))
                    {
                        ekadhipathyaShodhaneAns[i, 2] = trikonaShodha[i, 2] - trikonaShodha[i, 7];
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 2] = (trikonaShodha[i, 2]);
                    }

                    if (!svamiRasiList.Contains(7))
                    {
                        ekadhipathyaShodhaneAns[i, 7] = 0;
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 7] = (trikonaShodha[i, 7]);
                    }
                }

                if (trikonaShodha[i, 3] <= trikonaShodha[i, 6])
                {
                    if (!svamiRasiList.Contains(3))
                    {
                        ekadhipathyaShodhaneAns[i, 3] = 0;
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 3] = (trikonaShodha[i, 3]);
                    }

                    if (!svamiRasiList.Contains(6))
                    {
                        ekadhipathyaShodhaneAns[i, 6] = trikonaShodha[i, 6] - trikonaShodha[i, 3];
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 6] = (trikonaShodha[i, 6]);
                    }
                }
                else
                {
                    if (!svamiRasiList.Contains(3))
                    {
                        ekadhipathyaShodhaneAns[i, 3] = trikonaShodha[i, 3] - trikonaShodha[i, 6];
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 3] = (trikonaShodha[i, 3]);
                    }

                    if (!svamiRasiList.Contains(6))
                    {
                        ekadhipathyaShodhaneAns[i, 6] = 0;
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 6] = (trikonaShodha[i, 6]);
                    }
                }

                // This pair and the next are tested with the higher column first; the rule is
                // symmetric, so the outcome is the same as for the pairs above.
                if (trikonaShodha[i, 12] <= trikonaShodha[i, 9])
                {
                    if (!svamiRasiList.Contains(12))
                    {
                        ekadhipathyaShodhaneAns[i, 12] = 0;
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 12] = (trikonaShodha[i, 12]);
                    }

                    if (!svamiRasiList.Contains(9))
                    {
                        ekadhipathyaShodhaneAns[i, 9] = trikonaShodha[i, 9] - trikonaShodha[i, 12];
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 9] = (trikonaShodha[i, 9]);
                    }
                }
                else
                {
                    if (!svamiRasiList.Contains(12))
                    {
                        ekadhipathyaShodhaneAns[i, 12] = trikonaShodha[i, 12] - trikonaShodha[i, 9];
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 12] = (trikonaShodha[i, 12]);
                    }

                    if (!svamiRasiList.Contains(9))
                    {
                        ekadhipathyaShodhaneAns[i, 9] = 0;
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 9] = (trikonaShodha[i, 9]);
                    }
                }

                if (trikonaShodha[i, 11] <= trikonaShodha[i, 10])
                {
                    if (!svamiRasiList.Contains(11))
                    {
                        ekadhipathyaShodhaneAns[i, 11] = 0;
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 11] = (trikonaShodha[i, 11]);
                    }

                    if (!svamiRasiList.Contains(10))
                    {
                        ekadhipathyaShodhaneAns[i, 10] = trikonaShodha[i, 10] - trikonaShodha[i, 11];
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 10] = (trikonaShodha[i, 10]);
                    }
                }
                else
                {
                    if (!svamiRasiList.Contains(11))
                    {
                        ekadhipathyaShodhaneAns[i, 11] = trikonaShodha[i, 11] - trikonaShodha[i, 10];
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 11] = (trikonaShodha[i, 11]);
                    }

                    if (!svamiRasiList.Contains(10))
                    {
                        ekadhipathyaShodhaneAns[i, 10] = 0;
                    }
                    else
                    {
                        ekadhipathyaShodhaneAns[i, 10] = (trikonaShodha[i, 10]);
                    }
                }

                // Columns 4 and 5 belong to no pair and pass through unchanged.
                ekadhipathyaShodhaneAns[i, 5] = trikonaShodha[i, 5];
                ekadhipathyaShodhaneAns[i, 4] = trikonaShodha[i, 4];
            }
            return ekadhipathyaShodhaneAns;
        }


    }
}
