/*
 * Computes a rashmi sputa value and a rashmi bala value for the seven planets Ravi through Shani,
 * and returns them as one-row tables in a new DataSet. For each planet, the sputa value starts
 * from plnt[n] minus a fixed per-planet constant, which is then folded, scaled, and adjusted by
 * varga[6, n], that planet's Vakra flag and moudya[n]. Each sputa value is formatted by
 * rashmiSputaCorrectin into a hyphen-joined string. Each bala value comes from the Cheshta and
 * Ucha rows of the input shad bala DataSet, and the bala values are summed into TotalBala as the
 * planets are handled in order.
 */
using System;
using System.Linq;
using System.Data;

namespace ShadBalas
{
    /// <summary>
    /// Holds no state; each call builds and returns a fresh DataSet.
    /// </summary>
    class RashmiGanitha
    {
        /// <summary>
        /// Planets use indexes 1 to 7 of plnt, moudya and the second dimension of varga, in the
        /// order Ravi, Chandra, Kuja, Budha, Guru, Shukra, Shani. The input needs a ShadBala table
        /// with one column per planet and at least one CheshtaBala row and one UchaBala row. Only
        /// the first match of each is read, so an empty match throws.
        /// </summary>
        internal DataSet getRashmiSputa(double[] plnt, int[,] varga, int[] moudya, DataSet shadBala, bool isKujaVakra, bool isBudhaVakra,
            bool isGuruVakra, bool isShukraVakra, bool isShaniVakra)
        {
            DataRow[] rowsChesta = shadBala.Tables["ShadBala"].Select("Bala='CheshtaBala'");
            DataRow[] rowsUcha = shadBala.Tables["ShadBala"].Select("SubBala='UchaBala'");

            // Both output tables share the same first twelve columns. RashmiBala adds TotalBala,
            // whose default of 0 lets the running sum start on the new row.
            DataSet dsShadBala = new DataSet();
            DataTable dtShadBala = dsShadBala.Tables.Add("ShadBala");
            dtShadBala.Columns.Add("Bala", typeof(string));
            dtShadBala.Columns.Add("SubBala", typeof(string));
            dtShadBala.Columns.Add("Planet", typeof(string));
            dtShadBala.Columns.Add("YBala", typeof(int));
            dtShadBala.Columns.Add("Total", typeof(string));

            dtShadBala.Columns.Add("Ravi", typeof(string));
            dtShadBala.Columns.Add("Chandra", typeof(string));
            dtShadBala.Columns.Add("Kuja", typeof(string));
            dtShadBala.Columns.Add("Budha", typeof(string));
            dtShadBala.Columns.Add("Guru", typeof(string));
            dtShadBala.Columns.Add("Shukra", typeof(string));
            dtShadBala.Columns.Add("Shani", typeof(string));


            DataTable dtRash = dsShadBala.Tables.Add("RashmiBala");
            dtRash.Columns.Add("Bala", typeof(string));
            dtRash.Columns.Add("SubBala", typeof(string));
            dtRash.Columns.Add("Planet", typeof(string));
            dtRash.Columns.Add("YBala", typeof(int));
            dtRash.Columns.Add("Total", typeof(string));
            dtRash.Columns.Add("Ravi", typeof(string));
            dtRash.Columns.Add("Chandra", typeof(string));
            dtRash.Columns.Add("Kuja", typeof(string));
            dtRash.Columns.Add("Budha", typeof(string));
            dtRash.Columns.Add("Guru", typeof(string));
            dtRash.Columns.Add("Shukra", typeof(string));
            dtRash.Columns.Add("Shani", typeof(string));
            dtRash.Columns.Add("TotalBala", typeof(double));
            dtRash.Columns["TotalBala"].DefaultValue = 0;


            // Rows are created detached and filled planet by planet; they join their tables only
            // at the end.
            DataRow drSh = dsShadBala.Tables["ShadBala"].NewRow();
            drSh["Bala"] = "RashmiSputa";
            drSh["SubBala"] = "RashmiSputa";
            drSh["Total"] = "RashmiSputa";

           
            DataRow drRa = dsShadBala.Tables["RashmiBala"].NewRow();
            drRa["Bala"] = "RashmiBala";

            drRa["SubBala"] = "RashmiBala";
            drRa["Total"] = "RashmiBala";


            // val holds the sputa being built for the current planet, crVa the extra amount added
            // on top of it for Kuja through Shani, and total the current planet's rashmi bala.
            double val, crVa;
            double total = 0;

            //Surya

            val = plnt[1] - 190; //Raviratna
            // A distance below -180 wraps by adding 360, and any other negative distance, -180
            // too, becomes its absolute value. Positive distances are left as they are.
            if (val < -180)
                val = val + 360;
            else if (val < 0 && val >= -180)
                val = Math.Abs(val);

            // Scales the folded distance so that 180 maps to 10 for Ravi; for example plnt[1] =
            // 100 gives -90, then 90, then 5.0.
            val = val * 10 / 180;

            // varga[6, 1] picks the factor: 1 triples, 4, 5, 8, 9 and 12 double, 2, 7, 10 and 11
            // take off a sixteenth, and any other value leaves val unchanged; so 5.0 becomes 15.0
            // for 1, or 4.6875 for 2.
            if (varga[6, 1] == 1)
                val = val * 3;
            else if ((varga[6, 1] == 4 || varga[6, 1] == 5 || varga[6, 1] == 8 || varga[6, 1] == 9 || varga[6, 1] == 12))
                val = val * 2;
            else if ((varga[6, 1] == 2 || varga[6, 1] == 7 || varga[6, 1] == 10 || varga[6, 1] == 11))
                val = val - val / 16;


            drSh["Ravi"] = rashmiSputaCorrectin(val);
            // Rashmi bala is the Cheshta and Ucha values added, divided by 20, plus 1, rounded to
            // two places; for example 30 and 40 give 70 / 20 + 1 = 4.5. Both are parsed from their
            // text with double.Parse, so they must be numeric in the current culture.
            total = Math.Round((double.Parse(rowsChesta[0]["Ravi"].ToString()) + double.Parse(rowsUcha[0]["Ravi"].ToString())) / 20 + 1, 2);
            drRa["Ravi"] = total;
            // TotalBala is read back as text and parsed before adding, so it accumulates across
            // the seven planets in order.
            drRa["TotalBala"] = double.Parse(drRa["TotalBala"].ToString()) + total;

            //Chandra 
            val = plnt[2] - 213; //chandratna
            if (val < -180)
                val = val + 360;
            else if (val < 0 && val >= -180)
                val = Math.Abs(val);

            // Chandra uses Ravi's fold but a scale of 9 per 180 and its own varga[6, 2] table,
            // where 2 triples.
            val = val * 9 / 180;

            if (varga[6, 2] == 2)
                val = val * 3;
            else if ((varga[6, 2] == 3 || varga[6, 2] == 4 || varga[6, 2] == 5 || varga[6, 2] == 6))
                val = val * 2;
            else if (varga[6, 2] == 8)
                val = val - val / 16;

            drSh["Chandra"] = rashmiSputaCorrectin(val);

            total = Math.Round((double.Parse(rowsChesta[0]["Chandra"].ToString()) + double.Parse(rowsUcha[0]["Chandra"].ToString())) / 20 + 1, 2);
            drRa["Chandra"] = total;
            drRa["TotalBala"] = double.Parse(drRa["TotalBala"].ToString()) + total;

            //Kuja
            if (moudya[3] != 1)
            {
                // A moudya entry of 1 skips this calculation and records zero, shown as
                // "00-00-00-00".
                val = plnt[3] - 118;// kujaratna
                crVa = 0;

                // Kuja folds differently: a distance above 180 becomes 360 minus it, so 192
                // becomes 168, while negatives down to -180 turn positive.
                if (val > 180)
                    val = 360 - val;
                else if (val < 0 && val >= -180)
                    val = Math.Abs(val);

                val = val * 5 / 180;


                // From Kuja on, the adjustment goes into crVa and is added to val afterwards. A
                // crVa of twice val triples the result, crVa equal to val doubles it, and crVa
                // stays 0 otherwise.
                if (isKujaVakra || varga[6, 3] == 10)
                    crVa = val * 2;
                else if ((varga[6, 3] == 1 || varga[6, 3] == 4 || varga[6, 3] == 5 || varga[6, 3] == 8 || varga[6, 3] == 9 || varga[6, 3] == 12))
                    crVa = val;

                // This runs after the choice above rather than instead of it. So varga 4, which is
                // in both sets, gives crVa = val - val/16, while 3 or 6 alone give -val/16. With
                // val = 4, varga 3 and no Vakra, the result is 4 - 0.25 = 3.75.
                if ((varga[6, 3] == 3 || varga[6, 3] == 4 || varga[6, 3] == 6))
                    crVa = crVa - val / 16;

                val = val + crVa;
                drSh["Kuja"] = rashmiSputaCorrectin(val);
            }
            else
            {
                val = 0;
                drSh["Kuja"] = rashmiSputaCorrectin(val);
            }

            total = Math.Round((double.Parse(rowsChesta[0]["Kuja"].ToString()) + double.Parse(rowsUcha[0]["Kuja"].ToString())) / 20 + 1, 2);
            drRa["Kuja"] = total;
            drRa["TotalBala"] = double.Parse(drRa["TotalBala"].ToString()) + total;

            //Budha
            if (moudya[4] != 1)
            {

                // Budha folds like Ravi and scales by 5. Vakra or varga 6 triples it, and 4 or 12
                // take a sixteenth off crVa, as for Kuja.
                val = plnt[4] - 345;  //Budharatna
                crVa = 0;
                if (val < -180)
                    val = val + 360;
                else if (val < 0 && val >= -180)
                    val = Math.Abs(val);

                val = val * 5 / 180;

                if (isBudhaVakra || varga[6, 4] == 6)
                    crVa = val * 2;
                else if ((varga[6, 4] == 2 || varga[6, 4] == 3 || varga[6, 4] == 5 || varga[6, 4] == 7))
                    crVa = val;

                if ((varga[6, 4] == 4 || varga[6, 4] == 12))
                    crVa = crVa - val / 16;

                val = val + crVa;
                drSh["Budha"] = rashmiSputaCorrectin(val);
            }
            else
            {
                val = 0;
                drSh["Budha"] = rashmiSputaCorrectin(val);
            }
            total = Math.Round((double.Parse(rowsChesta[0]["Budha"].ToString()) + double.Parse(rowsUcha[0]["Budha"].ToString())) / 20 + 1, 2);
            drRa["Budha"] = total;
            drRa["TotalBala"] = double.Parse(drRa["TotalBala"].ToString()) + total;

            //Guru
            if (moudya[5] != 1)
            {

                val = plnt[5] - 275;  //guruiratna
                if (val < -180)
                    val = val + 360;
                else if (val < 0 && val >= -180)
                    val = Math.Abs(val);

                // Guru scales by 7 per 180 and drops to zero when moudya[5] is 1, as Kuja and
                // Budha do.
                val = val * 7 / 180;

                crVa = 0;

                if (isGuruVakra || varga[6, 5] == 4)
                    crVa = val * 2;
                else if ((varga[6, 5] == 1 || varga[6, 5] == 5 || varga[6, 5] == 8 || varga[6, 5] == 9 || varga[6, 5] == 12))
                    crVa = val;

                // This set shares no value with the two above, so without Vakra it yields 15/16 of
                // val; with Vakra it yields val * 3 - val/16.
                if ((varga[6, 5] == 2 || varga[6, 5] == 3 || varga[6, 5] == 6 || varga[6, 5] == 7 || varga[6, 5] == 10))
                    crVa = crVa - val / 16;

                val = val + crVa;
                drSh["Guru"] = rashmiSputaCorrectin(val);
            }
            else
            {
                val = 0;
                drSh["Guru"] = rashmiSputaCorrectin(val);
            }
            total = Math.Round((double.Parse(rowsChesta[0]["Guru"].ToString()) + double.Parse(rowsUcha[0]["Guru"].ToString())) / 20 + 1, 2);
            drRa["Guru"] = total;
            drRa["TotalBala"] = double.Parse(drRa["TotalBala"].ToString()) + total;
            //shukra
            val = plnt[6] - 177;  // shukraratna
            // Shukra folds like Kuja and scales by 8 per 180.
            if (val > 180)
                val = 360 - val;
            else if (val < 0 && val >= -180)
                val = Math.Abs(val);

            val = val * 8 / 180;
            crVa = 0;

            if (isShukraVakra || varga[6, 6] == 12)
                crVa = val * 2;
            else if ((varga[6, 6] == 3 || varga[6, 6] == 10 || varga[6, 6] == 11 || varga[6, 6] == 2 || varga[6, 6] == 7))
                crVa = val;

            if ((varga[6, 6] == 6 || varga[6, 6] == 4 || varga[6, 6] == 5))
                crVa = crVa - val / 16;

            // Shukra and Shani are not zeroed on moudya 1; instead, after the varga steps, half of
            // val comes off crVa. For example, val = 4 with no other change ends at 4 - 2 = 2.
            if (moudya[6] == 1)
                crVa = crVa - val / 2;

            val = val + crVa;
            drSh["Shukra"] = rashmiSputaCorrectin(val);
            total = Math.Round((double.Parse(rowsChesta[0]["Shukra"].ToString()) + double.Parse(rowsUcha[0]["Shukra"].ToString())) / 20 + 1, 2);
            drRa["Shukra"] = total;
            drRa["TotalBala"] = double.Parse(drRa["TotalBala"].ToString()) + total;
            //Shani
            val = plnt[7] - 20;  //Shaniratna
            // Shani folds like Kuja with constant 20 and scale 5; Vakra or varga 7 triples it.
            if (val > 180)
                val = 360 - val;
            else if (val < 0 && val >= -180)
                val = Math.Abs(val);

            val = val * 5 / 180;

            crVa = 0;
            if (isShaniVakra || varga[6, 7] == 7)
                crVa = val * 2;
            else if ((varga[6, 7] == 2 || varga[6, 7] == 3 || varga[6, 7] == 6 || varga[6, 7] == 10 || varga[6, 7] == 11))
                crVa = val;

            if ((varga[6, 7] == 1 || varga[6, 7] == 4 || varga[6, 7] == 5 || varga[6, 7] == 8))
                crVa = crVa - val / 16;

            if (moudya[7] == 1)
                crVa = crVa - val / 2;

            val = val + crVa;
            drSh["Shani"] = rashmiSputaCorrectin(val);
            total = Math.Round((double.Parse(rowsChesta[0]["Shani"].ToString()) + double.Parse(rowsUcha[0]["Shani"].ToString())) / 20 + 1, 2);
            drRa["Shani"] = total;
            drRa["TotalBala"] = double.Parse(drRa["TotalBala"].ToString()) + total;


            // Add Row data to the datatable.

            dsShadBala.Tables["ShadBala"].Rows.Add(drSh);
            // Each row is added only after all its planet columns are set, so each table ends with
            // exactly one row.
            dsShadBala.Tables["RashmiBala"].Rows.Add(drRa);

            // The input shadBala is only read; all results live in this new DataSet.
            return dsShadBala;
        }

        /// <summary>
        /// Splits a number into whole units and three further base-60 parts, each truncated rather
        /// than rounded, and joins them with hyphens. Parts below 10 get a leading zero; larger
        /// ones keep all their digits, so 123 stays 123.
        /// </summary>
        private string rashmiSputaCorrectin(double degree)
        {
            string deg, min, sec, secPra;

            // The int cast drops the fraction toward zero. For example, 3.75 gives 3, a remainder
            // of 0.75 * 60 = 45 minutes, then 0 and 0, returning "03-45-00-00".
            int degNum = (int)degree;
            double mintRem = (degree - degNum) * 60;
            int mintNum = (int)(mintRem);
            double secRem = (mintRem - mintNum) * 60;
            int secNum = (int)(secRem);
            int secPraNum = (int)((secRem - secNum) * 60);

            if (degNum < 10)
                deg = "0" + degNum.ToString();
            else
                deg = degNum.ToString();

            if (mintNum < 10)
                min = "0" + mintNum.ToString();
            else
                min = mintNum.ToString();

            if (secNum < 10)
                sec = "0" + secNum.ToString();
            else
                sec = secNum.ToString();

            if (secPraNum < 10)
                secPra = "0" + secPraNum.ToString();
            else
                secPra = secPraNum.ToString();

            return deg + "-" + min + "-" + sec + "-" + secPra;
        }

    }
}
