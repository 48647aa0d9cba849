/*
 * Builds a one-table report of per-graha flags for graha indices 1 to 10, with every cell shown as
 * a label in the configured language. getTechReport gets the graha names, gets the label set from
 * getHTable, then adds one string row per index, turning each flag or Drekana value into its label
 * by key.
 */
using System.Data;
using System.Collections;
using Phal;
using HoroScope.DAL;
using HoroCommon;
namespace PrashnaMarga
{
    class KrooraDrekana
    {
        /// <summary>
        /// Returns a DataSet whose only table holds one row per graha, with columns Graha, US,
        /// Drekana, Visha and Amritha, all stored as strings.
        /// </summary>
        internal DataSet getTechReport(GrahaCollections grahaCollections)
        {
            PanchangaDB grahaDaoPublic = new PanchangaDB();
            string[] grahaNameList = grahaDaoPublic.grahaNameList();
            Hashtable hashTable = getHTable();
            DataSet krooraDS = new DataSet();
            DataTable dataTable = krooraDS.Tables.Add("Test");
            dataTable.Columns.Add("Graha", typeof(string));
            dataTable.Columns.Add("US", typeof(string));
            dataTable.Columns.Add("Drekana", typeof(string));
            dataTable.Columns.Add("Visha", typeof(string));
            dataTable.Columns.Add("Amritha", typeof(string));
            // Indices run 1 to 10 inclusive, so both grahaNameList and grahaCollections must have
            // entries up to index 10; index 0 is never read.
            for (int i = 1; i <= 10; i++)
            {
                DataRow row = krooraDS.Tables[0].NewRow();
                row["Graha"] = grahaNameList[i].ToString();
                // Each true or false flag becomes the "True" or "False" label, so a false value
                // shows as "-" in all three languages.
                if (grahaCollections[i].isUshnaShikha)
                {
                    row["US"] = hashTable["True"].ToString();
                }
                else
                {
                    row["US"] = hashTable["False"].ToString();
                }
                // Five Drekana values are mapped; any other value leaves the Drekana cell unset,
                // so it stays DBNull in the row.
                if (grahaCollections[i].EnumDrekana == GrahaCollections.EnumDrekana.Ayudha)
                {
                    row["Drekana"] = hashTable["Ayudha"].ToString();
                }
                else if (grahaCollections[i].EnumDrekana == GrahaCollections.EnumDrekana.AyudhaPakshi)
                {
                    row["Drekana"] = hashTable["AyudhaPakshi"].ToString();
                }
                else if (grahaCollections[i].EnumDrekana == GrahaCollections.EnumDrekana.None)
                {
                    row["Drekana"] = hashTable["No"].ToString();
                }
                else if (grahaCollections[i].EnumDrekana == GrahaCollections.EnumDrekana.Pakshi)
                {
                    row["Drekana"] = hashTable["Pakshi"].ToString();
                }
                else if (grahaCollections[i].EnumDrekana == GrahaCollections.EnumDrekana.Pashu)
                {
                    row["Drekana"] = hashTable["Pashu"].ToString();
                }
                else if (grahaCollections[i].EnumDrekana == GrahaCollections.EnumDrekana.Sarpa)
                {
                    row["Drekana"] = hashTable["Sarpa"].ToString();
                }
                if (grahaCollections[i].isVisha)
                {
                    row["Visha"] = hashTable["True"].ToString();
                }
                else
                {
                    row["Visha"] = hashTable["False"].ToString();
                }
                if (grahaCollections[i].isAmrutha)
                {
                    row["Amritha"] = hashTable["True"].ToString();
                }
                else
                {
                    row["Amritha"] = hashTable["False"].ToString();
                }
                // Rows go to Tables[0], the same table as dataTable, so row order follows the
                // graha index.
                krooraDS.Tables[0].Rows.Add(row);
            }
            return krooraDS; 
        }

        /// <summary>
        /// Picks one label set by ConfigValue.langCode: "KAN" or "MAL" each get their own labels,
        /// and any other code gets English. Every branch adds the same eight keys once each, so the
        /// lookups in getTechReport find every key, and Add never meets a duplicate key.
        /// </summary>
        private Hashtable getHTable()
        {
            Hashtable ht = new Hashtable();
            switch (ConfigValue.langCode)
            {
                case "KAN":
                    ht.Add("True", "ಇದೆ");
                    ht.Add("False", "-");
                    ht.Add("Ayudha", "ಆಯುಧ");
                    ht.Add("AyudhaPakshi", "ಆಯುಧಪಕ್ಷಿ");
                    // "No" is the label for EnumDrekana.None; here it matches the "False" label,
                    // while the English branch uses "NoDrekana" instead.
                    ht.Add("No", "-");
                    ht.Add("Pakshi", "ಪಕ್ಷಿ");
                    ht.Add("Pashu", "ಪಶು");
                    ht.Add("Sarpa", "ಸರ್ಪ");
                    break;
                case "MAL":
                    ht.Add("True", "ഉണ്ഡ്");
                    ht.Add("False", "-");
                    ht.Add("Ayudha", "ആയുധ");
                    ht.Add("AyudhaPakshi", "ആയുധ പക്ഷി");
                    ht.Add("No", "-");
                    ht.Add("Pakshi", "പക്ഷി");
                    ht.Add("Pashu", "പശു");
                    ht.Add("Sarpa", "സര്\u200Dപ");
                    break;
                default:
                    ht.Add("True", "Yes");
                    ht.Add("False", "-");
                    ht.Add("Ayudha", "Ayudha");
                    ht.Add("AyudhaPakshi", "AyudhaPakshi");
                    ht.Add("No", "NoDrekana");
                    ht.Add("Pakshi", "Pakshi");
                    ht.Add("Pashu", "Pashu");
                    ht.Add("Sarpa", "Sarpa");
                    break;
            }
            return ht;
        }
    }
}
