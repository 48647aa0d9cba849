/*
 * Finds which grahas fall in moudya periods covering a birth date and renders their names as text.
 * getMoudya returns ten flags, set to 1 for each matched Gr index; getMoudyaString turns those
 * flags into a name list.
 */
using Phal;
using HoroScope.DAL;
using HoroCommon;

using System.Data;
using System;

namespace Phal
{
	internal class Moudya
	{
		internal int[] getMoudya(DateTime dob)
		{
			int[] moudyaArray = new int[10];
			DataSet moudDS = DALHelper.LoadSysXMLFromResource("MoudyaAll");
			string birthDate;

			// Zero-padded year-month-day text compares in date order as strings, which the MSt and
			// MEd range filter relies on.
			birthDate = dob.Year + "-" + dob.Month.ToString().PadLeft(2, '0') + "-" + dob.Day.ToString().PadLeft(2, '0');
			DataTable moud = moudDS.Tables[0];
			DataRow[] mdRows = moud.Select(
				"MSt <= '" + birthDate + "' and " + 
				"MEd >= '" + birthDate + "'");
			foreach(DataRow row in mdRows)
			{
				// A Gr outside 0 to 9 throws.
				int gr = int.Parse(row["Gr"].ToString());
				moudyaArray[gr] = 1;
			}
			return moudyaArray;
		}

		internal string getMoudyaString(int[] moudyaArray)
		{
			PanchangaDB panchanga = new PanchangaDB();
			string moudyaString = string.Empty;

			string[] grahaNameList = panchanga.grahaNameList();
			for(int j = 0; j < moudyaArray.Length; j++)
			{
				if(moudyaArray[j] == 1)
					moudyaString += grahaNameList[j] + " ";
			}
			if(!String.IsNullOrEmpty(moudyaString))
			{
				switch(ConfigValue.langCode)
				{
					case "KAN": moudyaString += "."; break;
					case "ENG": moudyaString = moudyaString +""; break;
				}
			}
			return moudyaString;
		}
	}
}
