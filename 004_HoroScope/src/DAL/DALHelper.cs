/*
 * Loads one of a fixed set of embedded XML resources into a new DataSet. The name selects a member
 * of XMLFiles by exact, case-sensitive match, its bytes are wrapped in a MemoryStream, and ReadXml
 * builds the tables from the schema carried inside the XML.
 */
using System;
using System.Data;
using System.IO;

namespace HoroScope.DAL
{
    internal class DALHelper
    {
        internal static DataSet LoadSysXMLFromResource(String fileName)
        {
            object obj = new object();

            if (fileName == "KOLLAM")
            {
                obj = XMLFiles.KOLLAM;

            }
            else if (fileName == "samvat")
            {
                obj = XMLFiles.samvat;
            }
            else if (fileName == "Ruthu")
            {
                obj = XMLFiles.Ruthu;
            }
            else if (fileName == "saumasa")
            {
                obj = XMLFiles.saumasa;
            }
            else if (fileName == "chanMasa")
            {
                obj = XMLFiles.chanMasa;
            }
            else if (fileName == "ChandraKriya")
            {
                obj = XMLFiles.ChandraKriya;
            }
            else if (fileName == "Chandravastha")
            {
                obj = XMLFiles.Chandravastha;
            }
            else if (fileName == "ChandraVela")
            {
                obj = XMLFiles.ChandraVela;
            }
            else if (fileName == "Sanghatane")
            {
                obj = XMLFiles.Sanghatane;
            }
            else if (fileName == "MoudyaAll")
            {
                obj = XMLFiles.MoudyaAll;
            }

            // A name matching no branch leaves obj as a plain object, so this cast throws
            // InvalidCastException; each listed resource must be a byte array.
            byte[] byteArray = (byte[])obj;


            MemoryStream sampleStr = new System.IO.MemoryStream(byteArray);

            DataSet xmlDataSet = new DataSet();
            // ReadSchema applies the inline schema, so columns get their declared types.
            xmlDataSet.ReadXml(sampleStr, XmlReadMode.ReadSchema);

            sampleStr.Dispose();

            return xmlDataSet;
        }

    }
}
