/*
 * Checks and writes a licence kept as an XML DataSet whose four fields are encrypted strings.
 * getLicenceState requires three sibling files beside the licence file. It decrypts the licence's
 * first row with Prediction.getPlanetSama and hands the values to isValid. isValid rebuilds the
 * expected key from the device ID through getRequestCode, getPlanetCode and Service1.GetData. A
 * match turns the product code's bits into tags appended to ConfigValue.products, and createLIC
 * writes the encrypted row to the licence path and to the three sibling names getLicenceState
 * looks for.
 */
using System;
using HoroCommon;
using System.Data;

namespace DroidBL
{
    class LicenceCheck
    {

        /// <summary>
        /// name stays empty if a file check fails, and it holds the decrypted name once the licence
        /// is read, even when the key then does not match.
        /// </summary>
        internal bool getLicenceState(string devID, string path,out string name)
        {
            name = string.Empty;
            // The licence path is expected to end in graha1_1_8.dll; removing that name leaves the
            // folder for the sibling checks, and only the siblings' existence is tested, not their
            // contents.
            string path2 = path.Replace("graha1_1_8.dll", "");
            if ((!System.IO.File.Exists(path2 + "//graha1_1_7.dll")) || (!System.IO.File.Exists(path2 + "//graha1_2_7.dll"))
                || (!System.IO.File.Exists(path2 + "//graha2_1_3.dll")))
            {
                return false;
            }
            if (System.IO.File.Exists(path))
            {
                Prediction pre = new Prediction();
                DataSet licnceDS = new DataSet();
                licnceDS.ReadXml(path, System.Data.XmlReadMode.ReadSchema);
                // An empty first table makes Rows[0] throw IndexOutOfRangeException.
                DataRow dr = licnceDS.Tables[0].Rows[0];
                // Each field must be decrypted with the same string createLIC encrypted it with;
                // GrahaCode shares the GrahaID string on both sides, so changing one side alone
                // breaks reading.
                name = pre.getPlanetSama(dr["GrahaName"].ToString(), "NAME_SECRET_PLACEHOLDER");
                string custID = pre.getPlanetSama(dr["GrahaID"].ToString(), "ID_SECRET_PLACEHOLDER");
                string key = pre.getPlanetSama(dr["GrahaPos"].ToString(), "KEY_SECRET_PLACEHOLDER");
                string proCode = pre.getPlanetSama(dr["GrahaCode"].ToString(), "ID_SECRET_PLACEHOLDER");
                if (this.isValid(devID, key, name, custID, proCode))
                {
                    // Example: proCode "5" becomes "0101"; index 3 adds HO- and index 1 adds MM-,
                    // so products gains "HO-MM-". Each successful call appends again.
                    string proCodeStatus = this.getProCodeToBinary(proCode, 4);
                    if (proCodeStatus.Substring(3, 1) == "1")
                        ConfigValue.products += "HO-";
                    if (proCodeStatus.Substring(2, 1) == "1")
                        ConfigValue.products += "AM-";
                    if (proCodeStatus.Substring(1, 1) == "1")
                        ConfigValue.products += "MM-";
                    if (proCodeStatus.Substring(0, 1) == "1")
                        ConfigValue.products += "NP-";
                    return true;
                }

            }
            else
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Maps each character of devID through a fixed sixteen-entry table keyed by uppercase hex
        /// digits, so the result is as long as devID. Any other character, such as a lowercase
        /// letter or a dash, finds no entry, and the null lookup throws NullReferenceException.
        /// </summary>
        internal string getRequestCode(string devID)
        {
            string result = string.Empty;
            System.Collections.Hashtable decoder = new System.Collections.Hashtable();
            decoder.Add("0", "L");
            decoder.Add("1", "J");
            decoder.Add("2", "A");
            decoder.Add("3", "V");
            decoder.Add("4", "I");
            decoder.Add("5", "X");
            decoder.Add("6", "C");
            decoder.Add("7", "Z");
            decoder.Add("8", "N");
            decoder.Add("9", "W");
            decoder.Add("A", "P");
            decoder.Add("B", "M");
            decoder.Add("C", "D");
            decoder.Add("D", "O");
            decoder.Add("E", "H");
            decoder.Add("F", "S");

            foreach (char s in devID)
            {
                result += decoder[s.ToString()].ToString();
            }
            return result;
        }

        private string getProCodeToBinary(string value, int length)
        {
            // Non-hex input throws FormatException. Values above 15 give more than length digits
            // and are not padded, so the caller's four checks read the four highest bits; "1F"
            // gives "11111".
            string strBinary = Convert.ToString(Convert.ToInt32(value, 16), 2);
            string strLength = string.Empty;
            int i = length - strBinary.Length;
            for (int j = 0; j < i; j++)
            {
                strLength += "0";
            }
            return strLength + strBinary;
        }

        /// <summary>
        /// The request code becomes the generator's Reference, which throws unless it is 6 to 20
        /// characters long, so devId must be that long too. The regenerated and stored keys are
        /// compared case-sensitively.
        /// </summary>
        internal bool isValid(string devId, string key, string name, string custID, string proCode)
        {
            string refNumber = getRequestCode(devId);
            Service1 se = new Service1();
            name = this.getPlanetCode(name);
            string generatedKey = se.GetData(name, refNumber, custID, proCode);
            if (generatedKey == key)
                return true;
            return false;


        }

        /// <summary>
        /// The table covers only uppercase A to Z, space, period and comma; any other character in
        /// plName, lowercase letters included, throws NullReferenceException.
        /// </summary>
        private string getPlanetCode(string plName)
        {
            string result = string.Empty;
            System.Collections.Hashtable decoder = new System.Collections.Hashtable();
            decoder.Add("A", "2");
            decoder.Add("B", "M");
            decoder.Add("C", "K");
            decoder.Add("D", "7");
            decoder.Add("E", "G");
            decoder.Add("F", "A");
            decoder.Add("G", "F");
            decoder.Add("H", "5");
            decoder.Add("I", "E");
            decoder.Add("J", "J");
            decoder.Add("K", "9");
            decoder.Add("L", "L");
            decoder.Add("M", "4");
            decoder.Add("N", "1");
            decoder.Add("O", "D");
            decoder.Add("P", "I");
            decoder.Add("Q", "N");
            decoder.Add("R", "P");
            decoder.Add("S", "C");
            decoder.Add("T", "6");
            decoder.Add("U", "B");
            decoder.Add("V", "Q");
            decoder.Add("W", "O");
            decoder.Add("X", "H");
            decoder.Add("Y", "8");
            decoder.Add("Z", "3");
            decoder.Add(" ", "-");
            decoder.Add(".", "+");
            decoder.Add(",", "/");
            foreach (char s in plName)
            {
                result += decoder[s.ToString()].ToString();
            }
            return result;
        }

        /// <summary>
        /// Writes the licence to grahaPath and to three siblings in the folder left after removing
        /// fileName from it; any exception returns false, possibly after some of the files were
        /// already written.
        /// </summary>
        internal bool createLIC(string name, string custID, string key
            , string proCode, string grahaPath,string fileName)
        {
            string saltValue = "NAME_SECRET_PLACEHOLDER";
            string saltValueID = "ID_SECRET_PLACEHOLDER";
            string saltValueSm = "KEY_SECRET_PLACEHOLDER";
            try
            {
                Prediction pre = new Prediction();
                //Create A new DataSet
                DataSet licDS = new DataSet();
                //Create A DataTable in the DataSet
                DataTable liceDT = licDS.Tables.Add("Graha");
                //Add columns to the DataTable
                liceDT.Columns.Add("GrahaName", typeof(System.String));
                liceDT.Columns.Add("GrahaID", typeof(System.String));
                liceDT.Columns.Add("GrahaPos", typeof(System.String));
                liceDT.Columns.Add("GrahaCode", typeof(System.String));
                //Declare A DataRow
                DataRow dr;
                //Create A new Row and assign it to dr
                dr = licDS.Tables["Graha"].NewRow();
                dr["GrahaName"] = pre.getPlanetVakra(name, saltValue);
                dr["GrahaID"] = pre.getPlanetVakra(custID, saltValueID);
                dr["GrahaPos"] = pre.getPlanetVakra(key, saltValueSm);
                dr["GrahaCode"] = pre.getPlanetVakra(proCode, saltValueID);
                //Add the Row to the DataTable contained in the DataSet
                licDS.Tables[0].Rows.Add(dr);
                licDS.WriteXml(grahaPath, System.Data.XmlWriteMode.WriteSchema);
                string grahaPath1=grahaPath.Replace(fileName, "") ;
                licDS.WriteXml(grahaPath1 + "//graha1_1_7.dll", System.Data.XmlWriteMode.WriteSchema);
                licDS.WriteXml(grahaPath1 + "//graha1_2_7.dll", System.Data.XmlWriteMode.WriteSchema);
                licDS.WriteXml(grahaPath1 + "//graha2_1_3.dll", System.Data.XmlWriteMode.WriteSchema);
                return true;
            }
            catch (Exception)
            {

                return false;
            }

        }

    }
}
