/*
 * Computes twelve bhava strength figures as tables in one new DataSet. getBhavaBala runs fixed
 * steps: an adhipathi value from the ShadBala grand total row, drushti values from the angle
 * between each bhava midpoint and each graha, dig bala from each midpoint's sign and degree, then
 * a per-bhava sum and a combined PrintBala table. Each step adds a named table to the shared
 * DataSet. The last two steps read earlier tables by name and row position, so they must run after
 * them, and repeating a step on one DataSet throws on the duplicate table name.
 */
#region Using Directives


using System;
using System.Data;
using HoroScope.DAL;
using HoroScope;
using Phal.Model;


#endregion

namespace Phal
{
	internal class BhavaBala
	{
		/// <summary>
		/// The step methods fill the DataSet passed in and return it, so their return values are
		/// ignored. grahaCollections must already hold an entry at the Chandra index, which
		/// getDrushtiBala reads.
		/// </summary>
		internal DataSet getBhavaBala
		(DataSet shadBalaDS, GrahaCollections grahaCollections, double[] bhavaMadhya, double[] plnt)
		{
			DataSet bhavaBalaDS = new DataSet();

			getBhavadhipathiBala(bhavaBalaDS, shadBalaDS, bhavaMadhya);
			getDrushtiBala(bhavaBalaDS, bhavaMadhya, plnt, grahaCollections);
			getBhavaDigbala(bhavaBalaDS, bhavaMadhya);
			getTotalBhavaBala(bhavaBalaDS);
			setBalasForPrint(bhavaBalaDS);
			return bhavaBalaDS;
		}

		/// <summary>
		/// Reads rows 0 to 11 of four earlier tables by position, so each must have at least twelve
		/// rows in bhava order.
		/// </summary>
		private void setBalasForPrint(DataSet bhavaBalaDS)
		{
			DataTable table = bhavaBalaDS.Tables.Add("PrintBala");

			table.Columns.Add("Bhava", typeof(int));
			table.Columns.Add("Adhipathi", typeof(string));
			table.Columns.Add("Value", typeof(double));
			table.Columns.Add("DrushtiTotal", typeof(double));
			table.Columns.Add("DigBala", typeof(double));
			table.Columns.Add("TotalBhavaBala", typeof(double));

			for(int i = 0; i < 12; i++)
			{
				DataRow row = bhavaBalaDS.Tables["PrintBala"].NewRow();
				row["Bhava"] = i + 1;
				row["Adhipathi"] = bhavaBalaDS.Tables["BhavadhipathiBala"].Rows[i]["Adhipathi"].ToString();
				row["Value"] = bhavaBalaDS.Tables["BhavadhipathiBala"].Rows[i]["Value"].ToString();
				row["DrushtiTotal"] = bhavaBalaDS.Tables["DrushtiBala"].Rows[i]["Total"];
				row["DigBala"] = bhavaBalaDS.Tables["BhavaDigBala"].Rows[i]["DigBala"];
				row["TotalBhavaBala"] = bhavaBalaDS.Tables["TotalBhavaBala"].Rows[i]["TotalBala"];
				bhavaBalaDS.Tables["PrintBala"].Rows.Add(row);
			}			
		}

		private DataSet getBhavadhipathiBala(DataSet bhavaBalaDS, DataSet shadBalaDS, double[] bhavaMadhya)
		{
			PanchangaDB panchangaDB = new PanchangaDB();
			string[] grahaNameList = panchangaDB.grahaNameList();
			// Indexed by the sign number 1 to 12 computed below; each entry is a graha index into
			// both grahaNameList and shadBala.
			int[] rasiAdhipa = {0, 3, 6, 4, 2, 1, 4, 6, 3, 5, 7, 7, 5};
			double[] shadBala = new double[8];

			DataTable table = bhavaBalaDS.Tables.Add("BhavadhipathiBala");
			table.Columns.Add("Bhava", typeof(int));
			table.Columns.Add("Adhipathi", typeof(string));
			table.Columns.Add("Value", typeof(double));

			// Uses the first row whose Total is GrandTotal; with no such row, rows[0] throws.
			DataRow [] rows = shadBalaDS.Tables["ShadBala"].Select("Total='GrandTotal'");
			shadBala[Graha.RAVI] = Double.Parse(rows[0]["Ravi"].ToString());
			shadBala[Graha.CHANDRA] = Double.Parse(rows[0]["Chandra"].ToString());
			shadBala[Graha.KUJA] = Double.Parse(rows[0]["Kuja"].ToString());
			shadBala[Graha.BUDHA] = Double.Parse(rows[0]["Budha"].ToString());
			shadBala[Graha.GURU] = Double.Parse(rows[0]["Guru"].ToString());
			shadBala[Graha.SHUKRA] = Double.Parse(rows[0]["Shukra"].ToString());
			shadBala[Graha.SHANI] = Double.Parse(rows[0]["Shani"].ToString());

			for(int i = 0; i <= Bhava.DWADHASHA; i++)
			{
				DataRow row = bhavaBalaDS.Tables["BhavadhipathiBala"].NewRow();

				// Sign number from the midpoint: 75.5 / 30 = 2.52, truncated to 2, plus 1 gives
				// sign 3, whose entry is 4.
				int adhipathi = rasiAdhipa[ (int)(bhavaMadhya[i] / 30) + 1];
				row["Bhava"] = i + 1;
				row["Adhipathi"] = grahaNameList[adhipathi];
				row["Value"] = shadBala[adhipathi];
				bhavaBalaDS.Tables["BhavadhipathiBala"].Rows.Add(row);
			}
			return bhavaBalaDS;
		}

		private DataSet getDrushtiBala(DataSet bhavaBalaDS, double[] bhavaMadhya, double[] plnt, GrahaCollections grahaCollections)
		{
			DataTable table = bhavaBalaDS.Tables.Add("DrushtiBala");

			table.Columns.Add("Bhava", typeof(int));
			table.Columns.Add("Ravi", typeof(double));
			table.Columns.Add("Chandra", typeof(double));
			table.Columns.Add("Kuja", typeof(double));
			table.Columns.Add("Budha", typeof(double));
			table.Columns.Add("Guru", typeof(double));
			table.Columns.Add("Shukra", typeof(double));
			table.Columns.Add("Shani", typeof(double));
			table.Columns.Add("STotal", typeof(double));
			table.Columns.Add("PTotal", typeof(double));
			table.Columns.Add("Total", typeof(double));
			// Zero defaults let the first accumulation parse STotal and PTotal; an unset cell
			// holds DBNull, whose empty text would make double.Parse throw.
			bhavaBalaDS.Tables["DrushtiBala"].Columns["STotal"].DefaultValue = 0;
			bhavaBalaDS.Tables["DrushtiBala"].Columns["PTotal"].DefaultValue = 0;
			
			for(int i = 0; i <= Bhava.DWADHASHA; i++)
			{
				DataRow row = bhavaBalaDS.Tables["DrushtiBala"].NewRow();
				row["Bhava"] = i + 1;
				for(int graha = Graha.RAVI; graha <= Graha.SHANI; graha++)
				{
					double bhavaPlanetDistance = bhavaMadhya[i] - plnt[graha];
					if(bhavaPlanetDistance < 0)
						bhavaPlanetDistance += 360;

					// The Shani, Guru and Kuja extras below lie inside ranges of the general
					// scale, so the final else never resets them to zero.
					double draktaValue = 0;
					//Specific dishtis for Parinata
					if(((bhavaPlanetDistance > 60.0) && 
						(bhavaPlanetDistance < 90.0) && (graha == Graha.SHANI)) ||
						((bhavaPlanetDistance > 270.0) && (bhavaPlanetDistance < 300.0) 
						&& (graha == Graha.SHANI)))
						draktaValue += 45;

					if(((bhavaPlanetDistance > 120.0) && 
						(bhavaPlanetDistance < 150.0)  && (graha == Graha.GURU)) ||
						((bhavaPlanetDistance > 240.0) && 
						(bhavaPlanetDistance < 270.0)  && (graha == Graha.GURU)))
						draktaValue += 30;

					if(((bhavaPlanetDistance > 90.0) && 
						(bhavaPlanetDistance < 120.0)  && (graha == Graha.KUJA)) ||
						((bhavaPlanetDistance > 210.0) && 
						(bhavaPlanetDistance < 240.0) && (graha == Graha.KUJA)))
						draktaValue += 15;

					// General scale: 30 to 60 degrees rises 0 to 15, 60 to 90 rises 15 to 45, 90
					// to 120 falls to 30, 120 to 150 falls to 0, 150 to 180 rises to 60, and 180
					// to 300 falls to 0. Exact boundaries like 90 give 0. Kuja at 100 gets 40 plus
					// 15 = 55.
					if((bhavaPlanetDistance > 180.0) && (bhavaPlanetDistance < 300.0))
						draktaValue += ((300 - bhavaPlanetDistance) / 2);
					else if((bhavaPlanetDistance > 150.0) && (bhavaPlanetDistance < 180.0))
						draktaValue += ((bhavaPlanetDistance - 150) * 2);
					else if((bhavaPlanetDistance > 120.0) && (bhavaPlanetDistance < 150.0))
						draktaValue += (150 - bhavaPlanetDistance);
					else if((bhavaPlanetDistance > 90.0) && (bhavaPlanetDistance < 120.0))
						draktaValue += (((120 - bhavaPlanetDistance) / 2) + 30);
					else if((bhavaPlanetDistance > 60.0) && (bhavaPlanetDistance < 90.0))
						draktaValue += ((bhavaPlanetDistance - 60) + 15);
					else if((bhavaPlanetDistance > 30.0) && (bhavaPlanetDistance < 60.0))
						draktaValue += ((bhavaPlanetDistance - 30) / 2);
					else
						draktaValue = 0.0;

					// Ravi, Shani, Kuja, and Chandra when isPapaGraha, are quartered and negated
					// into PTotal, so the Kuja example gives -13.75. The rest add to STotal; in
					// the default branch only Shukra is quartered, so Budha and Guru add their
					// full value.
					switch(graha)
					{
						case Graha.RAVI:  
						case Graha.SHANI: 
						case Graha.KUJA: draktaValue = draktaValue / 4.0 * -1.0; 
							row["PTotal"] = double.Parse(row["PTotal"].ToString()) + draktaValue; 
							break;
						case Graha.CHANDRA:
							if(grahaCollections[graha].isPapaGraha)
							{
								draktaValue = draktaValue / 4.0 * -1.0; 
								row["PTotal"] = double.Parse(row["PTotal"].ToString()) + draktaValue; 
							}
							else
							{
								draktaValue /= 4.0; 
								row["STotal"] = double.Parse(row["STotal"].ToString()) + draktaValue; 
							}
							break;
						default: if(graha == Graha.CHANDRA || graha == Graha.SHUKRA)
									 draktaValue /= 4.0; 
								row["STotal"] = double.Parse(row["STotal"].ToString()) + draktaValue; 
							break;
					}

					// The *_STR names must match the columns added above for these stores to
					// succeed.
					switch (graha)
					{
						case Graha.RAVI:   row[Graha.RAVI_STR] = draktaValue; break;
						case Graha.CHANDRA:row[Graha.CHANDRA_STR] = draktaValue; break;
						case Graha.KUJA:   row[Graha.KUJA_STR] = draktaValue; break;
						case Graha.BUDHA:  row[Graha.BUDHA_STR] = draktaValue; break;
						case Graha.GURU:   row[Graha.GURU_STR] = draktaValue; break;
						case Graha.SHUKRA: row[Graha.SHUKRA_STR] = draktaValue; break;
						case Graha.SHANI:  row[Graha.SHANI_STR] = draktaValue; break;
					}
				}
				row["Total"] = double.Parse(row["STotal"].ToString()) + double.Parse(row["PTotal"].ToString());
				bhavaBalaDS.Tables["DrushtiBala"].Rows.Add(row);
			}
			return bhavaBalaDS;
		}


		/// <summary>
		/// Picks a base by sign group, splitting signs 9 and 10 by degree, subtracts the bhava
		/// number and folds the result to 0 to 6 rupas. Bhava 1 at midpoint 100 is sign 4: 10 - 1 =
		/// 9, folded to 3 rupas, stored as 30. A midpoint in no group, such as exactly 255, keeps
		/// 0.
		/// </summary>
		private DataSet getBhavaDigbala(DataSet bhavaBalaDS, double[] bhavaMadhya)
		{
			DataTable table = bhavaBalaDS.Tables.Add("BhavaDigBala");
			table.Columns.Add("Bhava", typeof(int));
			table.Columns.Add("DigBala", typeof(double));

			for(int i = 0; i <= Bhava.DWADHASHA; i++)
			{
				DataRow row = bhavaBalaDS.Tables["BhavaDigBala"].NewRow();
				double digbala_in_rupas = 0.0;
				double digbalavalue = 0.0;
				double rasiNumber =(int)(bhavaMadhya[i] / 30) + 1;
				if((rasiNumber == 3) ||(rasiNumber == 6) ||(rasiNumber == 7) 
					||(rasiNumber == 11) || ((bhavaMadhya[i] > 240) &&(bhavaMadhya[i] < 255)))
				{
					digbala_in_rupas = (7 - (i+1));
				}
				else if((rasiNumber == 4) ||(rasiNumber == 12) || ((bhavaMadhya[i] > 285) && (bhavaMadhya[i] < 300)))
				{
					digbala_in_rupas = (10 - (i+1));
				}
				else if((rasiNumber == 1) ||(rasiNumber == 2) || (rasiNumber == 5) || ((bhavaMadhya[i] > 255)&&(bhavaMadhya[i] < 285)))
				{
					digbala_in_rupas = (4 - (i+1));
				}
				else if(rasiNumber == 8)
				{
					digbala_in_rupas = (1 - (i+1));
				}

				// Raw values span -11 to 9; adding 12 to negatives, then reflecting values above 6
				// about 12, leaves 0 to 6.
				if(digbala_in_rupas < 0)
					digbala_in_rupas +=12;
				if(digbala_in_rupas > 6)
					digbala_in_rupas = 12 - (digbala_in_rupas);
			

				digbalavalue = digbala_in_rupas * 10; //digbala  value = rupas * 10.

				row["Bhava"] = i + 1;
				row["DigBala"] = digbalavalue;
				bhavaBalaDS.Tables["BhavaDigBala"].Rows.Add(row);
			}
			return bhavaBalaDS;
		}

		/// <summary>
		/// Sums the three components per bhava, matching rows by position.
		/// </summary>
		private DataSet getTotalBhavaBala(DataSet bhavaBalaDS)
		{
			DataTable table = bhavaBalaDS.Tables.Add("TotalBhavaBala");
			table.Columns.Add("Bhava", typeof(int));
			table.Columns.Add("TotalBala", typeof(double));

			double adhipathiValue, drushtiValue, digBalaValue;
			for(int i = 0; i < 12; i++)
			{
				adhipathiValue = double.Parse(bhavaBalaDS.Tables["BhavadhipathiBala"].Rows[i]["Value"].ToString());
				drushtiValue = double.Parse(bhavaBalaDS.Tables["DrushtiBala"].Rows[i]["Total"].ToString());
				digBalaValue = double.Parse(bhavaBalaDS.Tables["BhavaDigBala"].Rows[i]["DigBala"].ToString());

				DataRow row = bhavaBalaDS.Tables["TotalBhavaBala"].NewRow();
				row["Bhava"] = i + 1;
				row["TotalBala"] = adhipathiValue + drushtiValue + digBalaValue;
				bhavaBalaDS.Tables["TotalBhavaBala"].Rows.Add(row);
			}
			return bhavaBalaDS;
		}
	}
}
