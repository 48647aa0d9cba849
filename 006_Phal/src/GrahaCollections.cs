/*
 * Holds per-graha attribute records in an index-addressed list and, on construction, derives a
 * table from the middle third of a sorted planet table. The constructor fills only the tables. The
 * list starts empty and receives records through Add, and the indexer casts back to Graha, so a
 * slot must be added before it is read.
 */
using System;
using System.Collections;
using System.Data;
using HoroScope;

namespace Phal
{
	//--------- GrahaCollections Class

		//This is a collection of each graha's
		//(which will have ravi, chandra, kuja, budha, guru, shukra, shani) values.
		//Use index numbers to access each graha.
		internal class GrahaCollections : CollectionBase
		{
			/// <summary>
			/// Plain record of flags, grades and text values for one graha; nothing here sets its
			/// fields.
			/// </summary>
			internal class Graha
			{
				internal EnumGrade Grade;
				internal EnumGrahaSex Grahasex;
				internal EnumMadhyaYoga MadhyaYoga;
				internal EnumYuthi Yuthi;
				internal EnumDrekana EnumDrekana;
				internal EnumShashtyamsha EnumShashtyamsha;
				internal bool isSwaKshetra;
				internal bool isMoolaTrikona;
				internal bool isVargottama;
				internal bool isUshnaShikha;
				internal bool isVisha;
				internal bool isAmrutha;
				internal string shubhaVision;
				internal string papaVision;
				internal bool isPapaGraha;
				internal string kendaraGraha, apoklimaGraha, trikonaGraha;
				internal string combinedGrahas;
				internal string panapara;
				internal int shubhaVarga;
				internal int papaVarga;
			};
			internal enum EnumGrade
			{
				Uchcha = 1,
				ParamaUccha = 2,
				Neecha = -1,
				ParamaNeecha =-2
			}

			internal enum EnumGrahaSex
			{
				Male = 1,
				Female = 2,
				Napumsaka = -1
			}

			internal enum EnumMadhyaYoga
			{
				None = 0,
				Shubha = 1,
				Papa = 2,
				Mishra = 3
			}

			internal enum EnumYuthi
			{
				None = 0,
				Shubha = 1,
				Papa = 2,
				Mishra = 3
			}

			internal enum EnumDrekana
			{
				None = 0,
				Ayudha = 1,
				Sarpa = 2,
				Pashu = 3,
				Pakshi = 4,
				AyudhaPakshi = 5
			}

			internal enum EnumShashtyamsha
			{
				Soumya = 1,
				Khroora = 2,
			}

			private DataTable sortedPlanetTable;
			private DataTable uthiTable;

			internal DataTable SortedPlanetTable
			{
				get{return sortedPlanetTable;}
			}

			internal GrahaCollections(double[] plnt)
			{
				sortedPlanetTable = HoroUtil.getSortedPlanetTable(plnt);
				//fill uthi table.
				uthiTable = new DataTable();
				uthiTable.Columns.Add("Planet", typeof(int));
				uthiTable.Columns.Add("rasino", typeof(int));
				uthiTable.Columns.Add("Direction", typeof(string));
				uthiTable.Columns.Add("uthiValue", typeof(double));
				uthiTable.Columns.Add("Degree", typeof(double));

				uthiTable.DefaultView.Sort = "uthiValue";
				// Only rows from apSize up to 2 * apSize are copied: with nine sorted rows, apSize
				// is 3 and rows 3, 4 and 5 are taken; fewer than three rows copy none.
				int apSize = sortedPlanetTable.DefaultView.Count / 3;
				//Take the planets in the middle third.
				for(int i = apSize; i < (apSize * 2); i++)
				{
					DataRow row = uthiTable.NewRow();
					DataRowView rowView = sortedPlanetTable.DefaultView[i];
					// Lowercase names such as planet and degree still resolve, since DataTable
					// column lookup falls back to a case-insensitive match.
					row["planet"] = rowView["planet"];
					row["rasino"] = rowView["rasino"];
					row["degree"] = rowView["value"];
					int rasiIndex = int.Parse(rowView["rasino"].ToString());
					// Signs cycle through E, S, W, N every four signs; a rasino outside 1 to 12
					// leaves direction unset.
					switch(rasiIndex)
					{
						case 1:
						case 5:
						case 9: row["direction"] = "E"; break;
						case 2:
						case 6:
						case 10: row["direction"] = "S"; break;
						case 3:
						case 7:
						case 11: row["direction"] = "W"; break;
						case 4:
						case 8:
						case 12: row["direction"] = "N"; break;
					}
					double plDegree = double.Parse(rowView["value"].ToString());
					// Degree within the sign: 75.5 gives 15.5; the view sorts rows by this value.
					row["uthivalue"] = plDegree % 30;
					uthiTable.Rows.Add(row);
				}
			}

			internal virtual void Add(Graha graha)
			{
				List.Add(graha);
			}
			internal virtual Graha this[int Index]
			{
				get{ return (Graha)List[Index];}
			}
		}
	
}
