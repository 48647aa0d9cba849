/*
 * Moves place records between DataRows of a places table and the shared DroidModel.placeFields,
 * and adds or removes favourite places in a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using HoroScope.Model;

namespace DroidBL
{
    class PlaceHelper
    {
        /// <summary>
        /// Overwrites the previously held place. Double.Parse uses the current culture and throws
        /// on empty or non-numeric cells.
        /// </summary>
        internal void getPlaceMastByID(string placeID, DataRow dr)
        {
            DroidBL.Model.DroidModel.placeFields.placeCode = dr["placecode"].ToString();
            DroidBL.Model.DroidModel.placeFields.placeName = dr["place"].ToString();
            DroidBL.Model.DroidModel.placeFields.latDegree = Double.Parse(dr["lat1"].ToString());
            DroidBL.Model.DroidModel.placeFields.latMinute = Double.Parse(dr["lat2"].ToString());
            DroidBL.Model.DroidModel.placeFields.longDegree = Double.Parse(dr["long1"].ToString());
            DroidBL.Model.DroidModel.placeFields.longMinute = Double.Parse(dr["long2"].ToString());
            DroidBL.Model.DroidModel.placeFields.northSouth = dr["latns"].ToString();
            DroidBL.Model.DroidModel.placeFields.eastWest = dr["longew"].ToString();
            DroidBL.Model.DroidModel.placeFields.posNeg = dr["p_m"].ToString();
            DroidBL.Model.DroidModel.placeFields.zoneHour = Double.Parse(dr["zoont"].ToString());
            DroidBL.Model.DroidModel.placeFields.zoneMinte = Double.Parse(dr["zoonmt"].ToString());
        }

        /// <summary>
        /// Adds the row only to the in-memory DataSet and saves nothing, so the caller must write
        /// ds to keep it. placeName fills both placecode and place.
        /// </summary>
        internal bool addPlaceToFav(string placeName, int latDeg, int latMt, string ns, int longDeg, int longMt
              , string ew, int zt, int zMin, string pn, DataSet ds)
        {
            try
            {
                DataRow dr = ds.Tables[0].NewRow();
                dr["placecode"] = placeName;
                dr["place"] = placeName;
                dr["lat1"] = latDeg;
                dr["lat2"] = latMt;
                dr["long1"] = longDeg;
                dr["long2"] = longMt;
                dr["latns"] = ns;
                dr["longew"] = ew;
                dr["p_m"] = pn; ;
                dr["zoont"] = zt;
                dr["zoonmt"] = zMin;

                ds.Tables[0].Rows.Add(dr);
                return true;
            }
            catch (Exception ec)
            {

                // Rethrows as a plain Exception carrying only the message, so callers see neither
                // the original exception type nor its stack trace.
                throw new Exception(ec.Message);
            }
        }

        /// <summary>
        /// Loads the places XML, removes the row whose primary key equals value and rewrites the
        /// file; returns false without writing when no row matches. Rows.Find needs a primary key
        /// in the loaded schema.
        /// </summary>
        internal bool deleteFavPlace(string value, string xmlPath)
        {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(xmlPath, System.Data.XmlReadMode.ReadSchema);
                DataRow dr = ds.Tables[0].Rows.Find(value);
                if (dr != null)
                {
                    ds.Tables[0].Rows.Remove(dr);
                    ds.AcceptChanges();
                    ds.WriteXml(xmlPath, System.Data.XmlWriteMode.WriteSchema);
                    return true;
                }
            
            }
            catch (Exception)
            {

                throw;
            }
            return false;
        }
    }
}
