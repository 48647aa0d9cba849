/*
 * Keeps user settings in an XML DataSet file with one table, Sett, keyed by its Name column and
 * holding two rows: Lang for the language and DefaLoc for the default place code. getDefaultLang
 * creates the file with default values when it is missing, while the update methods return false
 * on a missing file and getDefaultLocationName lets the read fail. updateFavourateLoc also adds
 * the current DroidModel.placeFields to the places file when the chosen code is not yet listed,
 * and getDefaultLocationName resolves the stored code against that places file.
 */
using System;
using System.IO;
using HoroScope.Model;
using System.Data;

namespace DroidBL
{
    class UserSetting
    {

        /// <summary>
        /// Returns the Lang value uppercased; if the file exists but has no Lang row, Find returns
        /// null and the indexing throws NullReferenceException.
        /// </summary>
        internal string getDefaultLang(string filePath)
        {
            string strlang=string.Empty;
            DataSet ds = new DataSet();
            if (!File.Exists(filePath))
            {
                createSettingFile(filePath);
            }
            ds.ReadXml(filePath, System.Data.XmlReadMode.ReadSchema);
            DataRow dr = ds.Tables["Sett"].Rows.Find("Lang");
            strlang = dr["Value"].ToString().ToUpper();
            return strlang.ToUpper();
        }

        private void createSettingFile(string filePath)
        {
            //Create A new DataSet
            DataSet settingDS = new DataSet();
            //Create A DataTable in the DataSet
            DataTable settDT = settingDS.Tables.Add("Sett");
            //Add columns to the DataTable
            settDT.Columns.Add("Name", typeof(System.String));
            settDT.Columns.Add("Value", typeof(System.String));
            // The primary key on Name is what lets Rows.Find("Lang") and Rows.Find("DefaLoc") work
            // after the file is read back with ReadSchema.
            settDT.PrimaryKey = new DataColumn[] { settDT.Columns["Name"] };

            //Declare A DataRow
            DataRow dr;
            //Create A new Row and assign it to dr
            dr = settDT.NewRow();
            dr["Name"] ="Lang";
            dr["Value"] = "KANNADA";
            //Add the Row to the DataTable contained in the DataSet
            settDT.Rows.Add(dr);
            //Create A new Row and assign it to dr
            dr = settDT.NewRow();
            dr["Name"] = "DefaLoc";
            dr["Value"] = "KUMBLE";
            //Add the Row to the DataTable contained in the DataSet
            settDT.Rows.Add(dr);

            settingDS.WriteXml(filePath, System.Data.XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Stores value exactly as given; case is normalised only when getDefaultLang reads it
        /// back.
        /// </summary>
        internal bool updateLangSetting(string value, string filePath)
        {
            DataSet settingDS = new DataSet();

            if (File.Exists(filePath))
            {

                
                settingDS.ReadXml(filePath, System.Data.XmlReadMode.ReadSchema);
                DataRow dr = settingDS.Tables["Sett"].Rows.Find("Lang");
                dr["Value"] = value;
                settingDS.AcceptChanges();
                settingDS.WriteXml(filePath, System.Data.XmlWriteMode.WriteSchema);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Saves placeCode as DefaLoc before touching the places file, so if the places file then
        /// fails to read, the setting has already changed. A missing places row is filled from
        /// DroidModel.placeFields, not from placeCode, so getPlaceMastByID must have loaded the
        /// matching place first or the added row describes a different place.
        /// </summary>
        internal bool updateFavourateLoc(string placeCode,string path,string placeFilePath)
        {
            try
            {
                DataSet settingDS = new DataSet();

                if (File.Exists(path))
                {


                    settingDS.ReadXml(path, System.Data.XmlReadMode.ReadSchema);
                    DataRow dr = settingDS.Tables["Sett"].Rows.Find("DefaLoc");
                    dr["Value"] = placeCode;
                    settingDS.AcceptChanges();
                    settingDS.WriteXml(path, System.Data.XmlWriteMode.WriteSchema);

                    DataSet ds = new DataSet();
                    ds.ReadXml(placeFilePath, System.Data.XmlReadMode.ReadSchema);
                    DataRow drPlace = ds.Tables[0].Rows.Find(placeCode);
                    if (drPlace==null)
                    {
                        DataRow drNewPlace = ds.Tables[0].NewRow();
                        drNewPlace["placecode"] = Model.DroidModel.placeFields.placeCode;
                        drNewPlace["place"]= Model.DroidModel.placeFields.placeName;
                        drNewPlace["lat1"]= Model.DroidModel.placeFields.latDegree;
                        drNewPlace["lat2"]= Model.DroidModel.placeFields.latMinute;
                        drNewPlace["long1"]= Model.DroidModel.placeFields.longDegree;
                        drNewPlace["long2"]= Model.DroidModel.placeFields.longMinute;
                        drNewPlace["latns"]= Model.DroidModel.placeFields.northSouth;
                        drNewPlace["longew"]= Model.DroidModel.placeFields.eastWest;
                        drNewPlace["p_m"]= Model.DroidModel.placeFields.posNeg;
                        drNewPlace["zoont"]= Model.DroidModel.placeFields.zoneHour;
                        drNewPlace["zoonmt"]= Model.DroidModel.placeFields.zoneMinte;
                        ds.Tables[0].Rows.Add(drNewPlace);
                        ds.WriteXml(placeFilePath, System.Data.XmlWriteMode.WriteSchema);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception)
            {

                throw;
            }
        }

        internal string getDefaultLocationName(string settFilePath, string latLonFilePath)
        {

            DataSet desettingDS = new DataSet();
            
            desettingDS.ReadXml(settFilePath, System.Data.XmlReadMode.ReadSchema);
            DataRow deDR = desettingDS.Tables["Sett"].Rows.Find("DefaLoc");
            // The stored code is uppercased before lookup, so place codes in the places file must
            // be uppercase to be found; a miss makes Find return null and the indexing throw
            // NullReferenceException.
            string placeID = deDR["Value"].ToString().ToUpper();
            DataSet deLLDS = new DataSet();

            deLLDS.ReadXml(latLonFilePath, System.Data.XmlReadMode.ReadSchema);
            string placeName=deLLDS.Tables[0].Rows.Find(placeID)["place"].ToString();

            return placeName;
        }
    }
}
