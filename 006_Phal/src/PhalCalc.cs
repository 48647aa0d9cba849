/*
 * Derives per-planet astrological attributes for one chart from two inputs: plnt, longitudes in
 * degrees read at indexes 1 to 11, and varga, sign numbers indexed as [division row, planet].
 * getGrahaCollection builds twelve Graha objects and adds them so that collection position n
 * matches plnt index n, with position 0 never filled in. It then fills their fields in fixed
 * passes: dignity from longitude ranges, then benefic or malefic nature, then relations between
 * planets read mostly from varga row 1. The malefic flags must be settled first, because the
 * MadhyaYoga scan over SortedPlanetTable, the aspect lists and the Yuthi count all read
 * isPapaGraha back through the collection.
 */
using System;
using System.Data;

namespace Phal
{
	/// <summary>
	/// Has no fields, so one instance can serve any number of charts.
	/// </summary>
	internal class PhalCalc
	{
		/// <summary>
		/// plnt needs at least 12 entries and varga at least 8 rows by 11 columns, since indexes up
		/// to 11 and rows up to 7 are read. Every range test uses strict bounds, so a longitude
		/// exactly on a boundary, such as 140.0, matches neither neighbouring range. A new
		/// collection is built on each call.
		/// </summary>
		internal GrahaCollections getGrahaCollection(double[] plnt, int[,] varga)
		{
			// The collection also gets the longitudes, and the MadhyaYoga pass later reads its
			// SortedPlanetTable.
			GrahaCollections grahaCollections = new GrahaCollections(plnt);
			// Placeholder for position 0, so that Ravi lands at position 1 and matches plnt[1].
			GrahaCollections.Graha graha = new GrahaCollections.Graha();
			GrahaCollections.Graha ravi = new GrahaCollections.Graha();
			GrahaCollections.Graha chandra = new GrahaCollections.Graha();
			GrahaCollections.Graha kuja = new GrahaCollections.Graha();
			GrahaCollections.Graha budha = new GrahaCollections.Graha();
			GrahaCollections.Graha guru = new GrahaCollections.Graha();
			GrahaCollections.Graha shukra = new GrahaCollections.Graha();
			GrahaCollections.Graha shani = new GrahaCollections.Graha();
			GrahaCollections.Graha rahu = new GrahaCollections.Graha();
			GrahaCollections.Graha ketu = new GrahaCollections.Graha();
			GrahaCollections.Graha lagna = new GrahaCollections.Graha();
			GrahaCollections.Graha mandi = new GrahaCollections.Graha();
			// The loops below reach these same objects through grahaCollections[n], so this Add
			// order must stay as it is.
			grahaCollections.Add(graha);
			grahaCollections.Add(ravi);
			grahaCollections.Add(chandra);
			grahaCollections.Add(kuja);
			grahaCollections.Add(budha);
			grahaCollections.Add(guru);
			grahaCollections.Add(shukra);
			grahaCollections.Add(shani);
			grahaCollections.Add(rahu);
			grahaCollections.Add(ketu);
			grahaCollections.Add(lagna);
			grahaCollections.Add(mandi);
			// Own-sign test on open longitude ranges; a value outside the range leaves the flag at
			// its default.
			if (plnt[1] > 140.0 && plnt[1] < 150.0)
			{
				ravi.isSwaKshetra = true;
			}
			if (plnt[2] > 90.0 && plnt[2] < 120.0)
			{
				chandra.isSwaKshetra = true;
			}
			if ((plnt[3] > 12.0 && plnt[3] < 30.0) || (plnt[3] > 210.0 && plnt[3] < 240.0))
			{
				kuja.isSwaKshetra = true;
			}
			// Planets with two own signs have two ranges joined by or.
			if ((plnt[4] > 60.0 && plnt[4] < 90.0) || (plnt[4] > 170.0 && plnt[4] < 180.0))
			{
				budha.isSwaKshetra = true;
			}
			if ((plnt[5] > 250.0 && plnt[5] < 270.0) || (plnt[5] > 330.0 && plnt[5] < 360.0))
			{
				guru.isSwaKshetra = true;
			}
			if ((plnt[6] > 30.0 && plnt[6] < 60.0) || (plnt[6] > 195.0 && plnt[6] < 210.0))
			{
				shukra.isSwaKshetra = true;
			}
			if ((plnt[7] > 270.0 && plnt[7] < 300.0) || (plnt[7] > 320.0 && plnt[7] < 330.0))
			{
				shani.isSwaKshetra = true;
			}
			// Grade checks run in order, and a later match overwrites an earlier one. A longitude
			// outside every range keeps the default grade.
			if (plnt[1] > 0.0 && plnt[1] < 10.0)
			{
				ravi.Grade = GrahaCollections.EnumGrade.Uchcha;
			}
			// The (int) cast makes this test cover a whole degree: 10.0 up to but not including
			// 11.0 gives ParamaUccha, while 9.5 stays Uchcha.
			if ((int)plnt[1] == 10)
			{
				ravi.Grade = GrahaCollections.EnumGrade.ParamaUccha;
			}
			if (plnt[1] > 180.0 && plnt[1] < 190.0)
			{
				ravi.Grade = GrahaCollections.EnumGrade.Neecha;
			}
			if ((int)plnt[1] == 190)
			{
				ravi.Grade = GrahaCollections.EnumGrade.ParamaNeecha;
			}
			if (plnt[2] > 30.0 && plnt[2] < 33.0)
			{
				chandra.Grade = GrahaCollections.EnumGrade.Uchcha;
			}
			if ((int)plnt[2] == 33)
			{
				chandra.Grade = GrahaCollections.EnumGrade.ParamaUccha;
			}
			if (plnt[2] > 210.0 && plnt[2] < 213.0)
			{
				chandra.Grade = GrahaCollections.EnumGrade.Neecha;
			}
			if ((int)plnt[2] == 213)
			{
				chandra.Grade = GrahaCollections.EnumGrade.ParamaNeecha;
			}
			if (plnt[3] > 270.0 && plnt[3] < 298.0)
			{
				kuja.Grade = GrahaCollections.EnumGrade.Uchcha;
			}
			if ((int)plnt[3] == 298)
			{
				kuja.Grade = GrahaCollections.EnumGrade.ParamaUccha;
			}
			if (plnt[3] > 90.0 && plnt[3] < 118.0)
			{
				kuja.Grade = GrahaCollections.EnumGrade.Neecha;
			}
			if ((int)plnt[3] == 118)
			{
				kuja.Grade = GrahaCollections.EnumGrade.ParamaNeecha;
			}
			if (plnt[4] > 150.0 && plnt[4] < 165.0)
			{
				budha.Grade = GrahaCollections.EnumGrade.Uchcha;
			}
			if ((int)plnt[4] == 165)
			{
				budha.Grade = GrahaCollections.EnumGrade.ParamaUccha;
			}
			if (plnt[4] > 330.0 && plnt[4] < 345.0)
			{
				budha.Grade = GrahaCollections.EnumGrade.Neecha;
			}
			if ((int)plnt[4] == 345)
			{
				budha.Grade = GrahaCollections.EnumGrade.ParamaNeecha;
			}
			if (plnt[5] > 90.0 && plnt[5] < 95.0)
			{
				guru.Grade = GrahaCollections.EnumGrade.Uchcha;
			}
			if ((int)plnt[5] == 95)
			{
				guru.Grade = GrahaCollections.EnumGrade.ParamaUccha;
			}
			if (plnt[5] > 270.0 && plnt[5] < 275.0)
			{
				guru.Grade = GrahaCollections.EnumGrade.Neecha;
			}
			if ((int)plnt[5] == 275)
			{
				guru.Grade = GrahaCollections.EnumGrade.ParamaNeecha;
			}
			if (plnt[6] > 330.0 && plnt[6] < 357.0)
			{
				shukra.Grade = GrahaCollections.EnumGrade.Uchcha;
			}
			if ((int)plnt[6] == 357)
			{
				shukra.Grade = GrahaCollections.EnumGrade.ParamaUccha;
			}
			if (plnt[6] > 150.0 && plnt[6] < 177.0)
			{
				shukra.Grade = GrahaCollections.EnumGrade.Neecha;
			}
			if ((int)plnt[6] == 177)
			{
				shukra.Grade = GrahaCollections.EnumGrade.ParamaNeecha;
			}
			// For Shani the debilitation ranges come first, but its ranges don't overlap, so the
			// order doesn't change the result.
			if (plnt[7] > 0.0 && plnt[7] < 20.0)
			{
				shani.Grade = GrahaCollections.EnumGrade.Neecha;
			}
			if ((int)plnt[7] == 20)
			{
				shani.Grade = GrahaCollections.EnumGrade.ParamaNeecha;
			}
			if (plnt[7] > 180.0 && plnt[7] < 200.0)
			{
				shani.Grade = GrahaCollections.EnumGrade.Uchcha;
			}
			if ((int)plnt[7] == 200)
			{
				shani.Grade = GrahaCollections.EnumGrade.ParamaUccha;
			}
			// None of these ranges overlaps the own-sign range of the same planet, so at most one
			// of isMoolaTrikona and isSwaKshetra is set for each planet.
			if (plnt[1] > 120.0 && plnt[1] < 140.0)
			{
				ravi.isMoolaTrikona = true;
			}
			if (plnt[2] > 33.0 && plnt[2] < 60.0)
			{
				chandra.isMoolaTrikona = true;
			}
			if (plnt[3] > 0.0 && plnt[3] < 12.0)
			{
				kuja.isMoolaTrikona = true;
			}
			if (plnt[4] > 165.0 && plnt[4] < 170.0)
			{
				budha.isMoolaTrikona = true;
			}
			if (plnt[5] > 240.0 && plnt[5] < 250.0)
			{
				guru.isMoolaTrikona = true;
			}
			if (plnt[6] > 180.0 && plnt[6] < 195.0)
			{
				shukra.isMoolaTrikona = true;
			}
			if (plnt[7] > 300.0 && plnt[7] < 320.0)
			{
				shani.isMoolaTrikona = true;
			}
			// Fixed malefic flags; only Chandra and Budha depend on the chart.
			ravi.isPapaGraha = true;
			// Forward arc from plnt[1] to plnt[2], kept in (0, 360]. Equal longitudes give 360,
			// which counts as within 60 of each other. Example: 350 and 20 give -330 + 360 = 30,
			// so Chandra is malefic.
			double chandraFromRavi = plnt[2] - plnt[1];
			if (chandraFromRavi <= 0.0)
			{
				chandraFromRavi += 360.0;
			}
			// An arc of exactly 60 or 300, or anything between them, leaves Chandra benefic.
			if (chandraFromRavi > 300.0 || chandraFromRavi < 60.0)
			{
				chandra.isPapaGraha = true;
			}
			else
			{
				chandra.isPapaGraha = false;
			}
			// Lagna is never given a value here; the passes that read isPapaGraha never look it
			// up.
			kuja.isPapaGraha = true;
			guru.isPapaGraha = false;
			shukra.isPapaGraha = false;
			shani.isPapaGraha = true;
			rahu.isPapaGraha = true;
			ketu.isPapaGraha = true;
			mandi.isPapaGraha = true;
			budha.isPapaGraha = false;
			// Budha turns malefic when its sign in varga row 1 matches that of index 1, 3, 7, 8
			// or 9. This must run after the fixed false above it.
			if (varga[1, 4] == varga[1, 1] || varga[1, 4] == varga[1, 3] || varga[1, 4] == varga[1, 7] || varga[1, 4] == varga[1, 8] || varga[1, 4] == varga[1, 9])
			{
				budha.isPapaGraha = true;
			}
			// Rahu, Ketu, Lagna and Mandi get no sex and keep the default.
			ravi.Grahasex = GrahaCollections.EnumGrahaSex.Male;
			kuja.Grahasex = GrahaCollections.EnumGrahaSex.Male;
			guru.Grahasex = GrahaCollections.EnumGrahaSex.Male;
			budha.Grahasex = GrahaCollections.EnumGrahaSex.Napumsaka;
			shani.Grahasex = GrahaCollections.EnumGrahaSex.Napumsaka;
			chandra.Grahasex = GrahaCollections.EnumGrahaSex.Female;
			shukra.Grahasex = GrahaCollections.EnumGrahaSex.Female;
			// Each band is a little under 0.9 degree wide, for example 11.11 to 12.0. Index 10 can
			// pass the test, but the switch has no case for it, so Lagna never gets the flag. The
			// two loops after this one share that behaviour.
			for (int grahaNo = 1; grahaNo <= 11; grahaNo++)
			{
				if ((plnt[grahaNo] > 11.11 && plnt[grahaNo] < 12.0) || (plnt[grahaNo] > 18.66 && plnt[grahaNo] < 19.55) || (plnt[grahaNo] > 33.33 && plnt[grahaNo] < 34.22) || (plnt[grahaNo] > 48.88 && plnt[grahaNo] < 49.77) || (plnt[grahaNo] > 56.44 && plnt[grahaNo] < 57.33) || (plnt[grahaNo] > 69.11 && plnt[grahaNo] < 70.0) || (plnt[grahaNo] > 86.66 && plnt[grahaNo] < 87.55) || (plnt[grahaNo] > 97.77 && plnt[grahaNo] < 98.66) || (plnt[grahaNo] > 113.77 && plnt[grahaNo] < 114.66) || (plnt[grahaNo] > 126.66 && plnt[grahaNo] < 127.55) || (plnt[grahaNo] > 137.77 && plnt[grahaNo] < 138.66) || (plnt[grahaNo] > 150.66 && plnt[grahaNo] < 151.55) || (plnt[grahaNo] > 164.88 && plnt[grahaNo] < 165.77) || (plnt[grahaNo] > 177.77 && plnt[grahaNo] < 178.66) || (plnt[grahaNo] > 189.77 && plnt[grahaNo] < 190.66) || (plnt[grahaNo] > 203.11 && plnt[grahaNo] < 204.0) || (plnt[grahaNo] > 215.55 && plnt[grahaNo] < 216.44) || (plnt[grahaNo] > 229.77 && plnt[grahaNo] < 230.66) || (plnt[grahaNo] > 244.44 && plnt[grahaNo] < 245.33) || (plnt[grahaNo] > 258.66 && plnt[grahaNo] < 259.55) || (plnt[grahaNo] > 271.11 && plnt[grahaNo] < 272.0) || (plnt[grahaNo] > 282.22 && plnt[grahaNo] < 283.11) || (plnt[grahaNo] > 295.55 && plnt[grahaNo] < 296.44) || (plnt[grahaNo] > 310.66 && plnt[grahaNo] < 311.55) || (plnt[grahaNo] > 323.55 && plnt[grahaNo] < 324.44) || (plnt[grahaNo] > 338.66 && plnt[grahaNo] < 339.55) || (plnt[grahaNo] > 353.33 && plnt[grahaNo] < 354.22))
				{
					switch (grahaNo)
					{
					case 1:
						ravi.isVisha = true;
						break;
					case 2:
						chandra.isVisha = true;
						break;
					case 3:
						kuja.isVisha = true;
						break;
					case 4:
						budha.isVisha = true;
						break;
					case 5:
						guru.isVisha = true;
						break;
					case 6:
						shukra.isVisha = true;
						break;
					case 7:
						shani.isVisha = true;
						break;
					case 8:
						rahu.isVisha = true;
						break;
					case 9:
						ketu.isVisha = true;
						break;
					default:
						if (grahaNo == 11)
						{
							mandi.isVisha = true;
						}
						break;
					}
				}
			}
			// Same structure as the Visha pass, with its own table of bands.
			for (int grahaNo = 1; grahaNo <= 11; grahaNo++)
			{
				if ((plnt[grahaNo] > 9.33 && plnt[grahaNo] < 10.22) || (plnt[grahaNo] > 24.0 && plnt[grahaNo] < 24.89) || (plnt[grahaNo] > 38.67 && plnt[grahaNo] < 39.56) || (plnt[grahaNo] > 51.56 && plnt[grahaNo] < 52.44) || (plnt[grahaNo] > 61.78 && plnt[grahaNo] < 62.67) || (plnt[grahaNo] > 74.44 && plnt[grahaNo] < 75.33) || (plnt[grahaNo] > 92.0 && plnt[grahaNo] < 92.89) || (plnt[grahaNo] > 103.11 && plnt[grahaNo] < 104.0) || (plnt[grahaNo] > 119.11 && plnt[grahaNo] < 120.0) || (plnt[grahaNo] > 132.0 && plnt[grahaNo] < 132.89) || (plnt[grahaNo] > 143.11 && plnt[grahaNo] < 144.0) || (plnt[grahaNo] > 156.0 && plnt[grahaNo] < 156.89) || (plnt[grahaNo] > 170.0 && plnt[grahaNo] < 170.89) || (plnt[grahaNo] > 183.11 && plnt[grahaNo] < 184.0) || (plnt[grahaNo] > 195.11 && plnt[grahaNo] < 196.0) || (plnt[grahaNo] > 208.44 && plnt[grahaNo] < 209.33) || (plnt[grahaNo] > 220.89 && plnt[grahaNo] < 221.78) || (plnt[grahaNo] > 235.11 && plnt[grahaNo] < 236.0) || (plnt[grahaNo] > 249.78 && plnt[grahaNo] < 250.67) || (plnt[grahaNo] > 264.0 && plnt[grahaNo] < 264.89) || (plnt[grahaNo] > 276.44 && plnt[grahaNo] < 277.33) || (plnt[grahaNo] > 287.56 && plnt[grahaNo] < 288.44) || (plnt[grahaNo] > 300.89 && plnt[grahaNo] < 301.78) || (plnt[grahaNo] > 316.0 && plnt[grahaNo] < 316.89) || (plnt[grahaNo] > 329.78 && plnt[grahaNo] < 330.67) || (plnt[grahaNo] > 344.0 && plnt[grahaNo] < 344.89) || (plnt[grahaNo] > 358.67 && plnt[grahaNo] < 359.56))
				{
					switch (grahaNo)
					{
					case 1:
						ravi.isAmrutha = true;
						break;
					case 2:
						chandra.isAmrutha = true;
						break;
					case 3:
						kuja.isAmrutha = true;
						break;
					case 4:
						budha.isAmrutha = true;
						break;
					case 5:
						guru.isAmrutha = true;
						break;
					case 6:
						shukra.isAmrutha = true;
						break;
					case 7:
						shani.isAmrutha = true;
						break;
					case 8:
						rahu.isAmrutha = true;
						break;
					case 9:
						ketu.isAmrutha = true;
						break;
					default:
						if (grahaNo == 11)
						{
							mandi.isAmrutha = true;
						}
						break;
					}
				}
			}
			// Same structure again; these bands vary in width from about 1.1 to 2 degrees.
			for (int grahaNo = 1; grahaNo <= 11; grahaNo++)
			{
				if ((plnt[grahaNo] > 1.67 && plnt[grahaNo] < 3.33) || (plnt[grahaNo] > 25.56 && plnt[grahaNo] < 26.67) || (plnt[grahaNo] > 31.33 && plnt[grahaNo] < 33.33) || (plnt[grahaNo] > 41.67 && plnt[grahaNo] < 43.33) || (plnt[grahaNo] > 65.56 && plnt[grahaNo] < 66.67) || (plnt[grahaNo] > 71.33 && plnt[grahaNo] < 73.33) || (plnt[grahaNo] > 81.67 && plnt[grahaNo] < 83.33) || (plnt[grahaNo] > 105.56 && plnt[grahaNo] < 106.67) || (plnt[grahaNo] > 111.33 && plnt[grahaNo] < 113.33) || (plnt[grahaNo] > 121.67 && plnt[grahaNo] < 123.33) || (plnt[grahaNo] > 145.56 && plnt[grahaNo] < 146.67) || (plnt[grahaNo] > 151.33 && plnt[grahaNo] < 153.33) || (plnt[grahaNo] > 161.67 && plnt[grahaNo] < 163.33) || (plnt[grahaNo] > 185.56 && plnt[grahaNo] < 186.67) || (plnt[grahaNo] > 191.33 && plnt[grahaNo] < 193.33) || (plnt[grahaNo] > 200.0 && plnt[grahaNo] < 201.78) || (plnt[grahaNo] > 224.89 && plnt[grahaNo] < 226.67) || (plnt[grahaNo] > 231.11 && plnt[grahaNo] < 232.89) || (plnt[grahaNo] > 240.0 && plnt[grahaNo] < 241.78) || (plnt[grahaNo] > 264.89 && plnt[grahaNo] < 266.67) || (plnt[grahaNo] > 271.11 && plnt[grahaNo] < 272.89) || (plnt[grahaNo] > 280.0 && plnt[grahaNo] < 281.78) || (plnt[grahaNo] > 304.89 && plnt[grahaNo] < 306.67) || (plnt[grahaNo] > 311.11 && plnt[grahaNo] < 312.89) || (plnt[grahaNo] > 320.0 && plnt[grahaNo] < 321.78) || (plnt[grahaNo] > 344.89 && plnt[grahaNo] < 346.67) || (plnt[grahaNo] > 351.11 && plnt[grahaNo] < 352.89))
				{
					switch (grahaNo)
					{
					case 1:
						ravi.isUshnaShikha = true;
						break;
					case 2:
						chandra.isUshnaShikha = true;
						break;
					case 3:
						kuja.isUshnaShikha = true;
						break;
					case 4:
						budha.isUshnaShikha = true;
						break;
					case 5:
						guru.isUshnaShikha = true;
						break;
					case 6:
						shukra.isUshnaShikha = true;
						break;
					case 7:
						shani.isUshnaShikha = true;
						break;
					case 8:
						rahu.isUshnaShikha = true;
						break;
					case 9:
						ketu.isUshnaShikha = true;
						break;
					default:
						if (grahaNo == 11)
						{
							mandi.isUshnaShikha = true;
						}
						break;
					}
				}
			}
			// For planets 1 to 10, collects the planets 1 to 9 whose row-1 sign is the 2nd, 5th,
			// 8th or 11th counted from this planet. The inner loop runs downward, so the list
			// reads in descending order, such as "7,3".
			for (int grahaNo = 1; grahaNo <= 10; grahaNo++)
			{
				string panaparaList = string.Empty;
				for (int otherGrahaNo = 9; otherGrahaNo >= 1; otherGrahaNo--)
				{
					// Each relative position appears as a pair of differences to cover the 12-sign
					// wrap. Example: this planet in sign 11 and another in sign 3 gives 8, and
					// sign 3 is the 5th from sign 11.
					if (grahaNo != otherGrahaNo && (varga[1, grahaNo] - varga[1, otherGrahaNo] == -1 || varga[1, grahaNo] - varga[1, otherGrahaNo] == -4 || varga[1, grahaNo] - varga[1, otherGrahaNo] == -7 || varga[1, grahaNo] - varga[1, otherGrahaNo] == -10 || varga[1, grahaNo] - varga[1, otherGrahaNo] == 2 || varga[1, grahaNo] - varga[1, otherGrahaNo] == 5 || varga[1, grahaNo] - varga[1, otherGrahaNo] == 8 || varga[1, grahaNo] - varga[1, otherGrahaNo] == 11))
					{
						panaparaList = panaparaList + "," + otherGrahaNo.ToString();
					}
				}
				// Drops the leading comma left by the "," + number pattern; every list builder
				// below does the same.
				if (panaparaList != string.Empty)
				{
					panaparaList = panaparaList.Substring(1);
				}
				grahaCollections[grahaNo].panapara = panaparaList;
			}
			// A planet whose sign in varga row 4 equals its row-1 sign is marked; Lagna and Mandi
			// are not tested.
			for (int grahaNo = 1; grahaNo <= 9; grahaNo++)
			{
				if (varga[1, grahaNo] == varga[4, grahaNo])
				{
					switch (grahaNo)
					{
					case 1:
						ravi.isVargottama = true;
						break;
					case 2:
						chandra.isVargottama = true;
						break;
					case 3:
						kuja.isVargottama = true;
						break;
					case 4:
						budha.isVargottama = true;
						break;
					case 5:
						guru.isVargottama = true;
						break;
					case 6:
						shukra.isVargottama = true;
						break;
					case 7:
						shani.isVargottama = true;
						break;
					case 8:
						rahu.isVargottama = true;
						break;
					default:
						if (grahaNo == 9)
						{
							ketu.isVargottama = true;
						}
						break;
					}
				}
			}
			// Same-sign companions from planets 1 to 9, in ascending order, with the planet itself
			// left out. Lagna gets a list of its own but never appears in one.
			for (int grahaNo = 1; grahaNo <= 10; grahaNo++)
			{
				string combinedList = string.Empty;
				for (int otherGrahaNo = 1; otherGrahaNo <= 9; otherGrahaNo++)
				{
					if (grahaNo != otherGrahaNo && varga[1, grahaNo] == varga[1, otherGrahaNo])
					{
						combinedList = combinedList + "," + otherGrahaNo.ToString();
					}
				}
				if (combinedList != string.Empty)
				{
					combinedList = combinedList.Substring(1);
				}
				grahaCollections[grahaNo].combinedGrahas = combinedList;
			}
			// Rahu and Ketu are skipped, so they keep their default MadhyaYoga.
			for (int grahaNo = 1; grahaNo <= 10; grahaNo++)
			{
				if (grahaNo != 8 && grahaNo != 9)
				{
					DataView defaultView = grahaCollections.SortedPlanetTable.DefaultView;
					// The view is handled as three runs of equal length, and the planet's own row
					// is looked for only in the middle run. From there, a forward scan of fewer
					// than runLength rows stays inside the view.
					int runLength = defaultView.Count / 3;
					int grahaRow = 0;
					for (int row = runLength; row < runLength * 2; row++)
					{
						if (defaultView[row]["planet"].ToString() == grahaNo.ToString())
						{
							// If the planet is not found in the middle run, grahaRow stays 0 and the
							// scan starts from the first row.
							grahaRow = row;
							break;
						}
					}
					// The neighbouring signs wrap, so sign 12 has 1 as its next sign and sign 1
					// has 12 as its previous sign.
					int rasi = int.Parse(defaultView[grahaRow]["rasino"].ToString());
					int nextRasi = (rasi == 12) ? 1 : (rasi + 1);
					int previousRasi = (rasi == 1) ? 12 : (rasi - 1);
					// Neighbour codes: 0 means none found within reach, 1 malefic, 2 benefic.
					int forwardNeighbour = 0;
					int backwardNeighbour = 0;
					// Walks forward to the first row that is not Lagna or Mandi, and only that row
					// decides. If its sign is neither the same as this planet's nor the next one,
					// this side stays 0.
					for (int row = grahaRow + 1; row < grahaRow + runLength; row++)
					{
						int rowRasi = int.Parse(defaultView[row]["rasino"].ToString());
						int rowGraha = int.Parse(defaultView[row]["planet"].ToString());
						if (rowGraha != 10 && rowGraha != 11)
						{
							if (rowRasi != rasi && rowRasi != nextRasi)
							{
								break;
							}
							if (grahaCollections[rowGraha].isPapaGraha)
							{
								// Budha gives 2 here even when isPapaGraha is true.
								if (rowGraha == 4)
								{
									forwardNeighbour = 2;
									break;
								}
								forwardNeighbour = 1;
								break;
							}
							else
							{
								forwardNeighbour = 2;
								break;
							}
						}
					}
					// Mirror of the forward scan, going back as far as row 0 and accepting the
					// same sign or the previous one.
					for (int row = grahaRow - 1; row >= 0; row--)
					{
						int rowRasi = int.Parse(defaultView[row]["rasino"].ToString());
						int rowGraha = int.Parse(defaultView[row]["planet"].ToString());
						if (rowGraha != 10 && rowGraha != 11)
						{
							if (rowRasi != rasi && rowRasi != previousRasi)
							{
								break;
							}
							if (grahaCollections[rowGraha].isPapaGraha)
							{
								if (rowGraha == 4)
								{
									backwardNeighbour = 2;
									break;
								}
								backwardNeighbour = 1;
								break;
							}
							else
							{
								backwardNeighbour = 2;
								break;
							}
						}
					}
					// Both sides need a neighbour; if either is 0, MadhyaYoga is left unchanged.
					// Example: malefic before and benefic after gives 1 and 2, so Mishra.
					if (forwardNeighbour == 1 && backwardNeighbour == 1)
					{
						grahaCollections[grahaNo].MadhyaYoga = GrahaCollections.EnumMadhyaYoga.Papa;
					}
					if (forwardNeighbour == 2 && backwardNeighbour == 2)
					{
						grahaCollections[grahaNo].MadhyaYoga = GrahaCollections.EnumMadhyaYoga.Shubha;
					}
					if (forwardNeighbour != backwardNeighbour && forwardNeighbour != 0 && backwardNeighbour != 0)
					{
						grahaCollections[grahaNo].MadhyaYoga = GrahaCollections.EnumMadhyaYoga.Mishra;
					}
				}
			}
			// Differences of 0, ±3, ±6 and ±9 select companions in the same sign and in the 4th,
			// 7th and 10th signs. Unlike the other relation lists, this one also scans index 10,
			// so Lagna can appear in it.
			for (int grahaNo = 1; grahaNo <= 10; grahaNo++)
			{
				string kendraList = string.Empty;
				for (int otherGrahaNo = 10; otherGrahaNo >= 1; otherGrahaNo--)
				{
					if (varga[1, grahaNo] - varga[1, otherGrahaNo] == 3 || varga[1, grahaNo] - varga[1, otherGrahaNo] == -3 || varga[1, grahaNo] - varga[1, otherGrahaNo] == 6 || varga[1, grahaNo] - varga[1, otherGrahaNo] == -6 || varga[1, grahaNo] - varga[1, otherGrahaNo] == 9 || varga[1, grahaNo] - varga[1, otherGrahaNo] == -9 || varga[1, grahaNo] - varga[1, otherGrahaNo] == 0)
					{
						if (grahaNo != otherGrahaNo)
						{
							kendraList = kendraList + "," + otherGrahaNo.ToString();
						}
					}
				}
				if (kendraList != string.Empty)
				{
					kendraList = kendraList.Substring(1);
				}
				grahaCollections[grahaNo].kendaraGraha = kendraList;
			}
			// These differences select the 3rd, 6th, 9th and 12th signs from the planet. Example:
			// with the planet in sign 2, another in sign 1 gives 1, which is the 12th. A
			// difference of 0 is not listed, so no self check is needed.
			for (int grahaNo = 1; grahaNo <= 10; grahaNo++)
			{
				string apoklimaList = string.Empty;
				for (int otherGrahaNo = 9; otherGrahaNo >= 1; otherGrahaNo--)
				{
					if (varga[1, grahaNo] - varga[1, otherGrahaNo] == 1 || varga[1, grahaNo] - varga[1, otherGrahaNo] == 4 || varga[1, grahaNo] - varga[1, otherGrahaNo] == 7 || varga[1, grahaNo] - varga[1, otherGrahaNo] == 10 || varga[1, grahaNo] - varga[1, otherGrahaNo] == -2 || varga[1, grahaNo] - varga[1, otherGrahaNo] == -5 || varga[1, grahaNo] - varga[1, otherGrahaNo] == -8 || varga[1, grahaNo] - varga[1, otherGrahaNo] == -11)
					{
						apoklimaList = apoklimaList + "," + otherGrahaNo.ToString();
					}
				}
				if (apoklimaList != string.Empty)
				{
					apoklimaList = apoklimaList.Substring(1);
				}
				grahaCollections[grahaNo].apoklimaGraha = apoklimaList;
			}
			// Records the benefics that aspect this planet's sign. Chandra and Budha count only
			// when they are not malefic, and only by the 7th-sign aspect (±6). Guru also aspects
			// from the 5th and 9th (±4, ±8), and Shukra by ±6 alone.
			for (int grahaNo = 1; grahaNo <= 10; grahaNo++)
			{
				string shubhaVisionList = string.Empty;
				if (!grahaCollections[2].isPapaGraha && (varga[1, grahaNo] - varga[1, 2] == 6 || varga[1, grahaNo] - varga[1, 2] == -6))
				{
					shubhaVisionList += ",2";
				}
				if (!grahaCollections[4].isPapaGraha && (varga[1, grahaNo] - varga[1, 4] == 6 || varga[1, grahaNo] - varga[1, 4] == -6))
				{
					shubhaVisionList += ",4";
				}
				if (varga[1, grahaNo] - varga[1, 5] == 6 || varga[1, grahaNo] - varga[1, 5] == -6 || varga[1, grahaNo] - varga[1, 5] == 4 || varga[1, grahaNo] - varga[1, 5] == -4 || varga[1, grahaNo] - varga[1, 5] == 8 || varga[1, grahaNo] - varga[1, 5] == -8)
				{
					shubhaVisionList += ",5";
				}
				if (varga[1, grahaNo] - varga[1, 6] == 6 || varga[1, grahaNo] - varga[1, 6] == -6)
				{
					shubhaVisionList += ",6";
				}
				if (shubhaVisionList != string.Empty)
				{
					shubhaVisionList = shubhaVisionList.Substring(1);
				}
				grahaCollections[grahaNo].shubhaVision = shubhaVisionList;
			}
			// Records the malefic aspects: Ravi by the 7th sign, Chandra and Budha by the 7th when
			// malefic, Kuja by the 4th, 7th and 8th, and Shani by the 3rd, 7th and 10th. Each of
			// these is written as a pair of differences because of the wrap. Example: Kuja in sign
			// 10 and this planet in sign 1 gives -9, which is the 4th sign from Kuja.
			for (int grahaNo = 1; grahaNo <= 10; grahaNo++)
			{
				string papaVisionList = string.Empty;
				if (varga[1, grahaNo] - varga[1, 1] == 6 || varga[1, grahaNo] - varga[1, 1] == -6)
				{
					papaVisionList += ",1";
				}
				if (grahaCollections[2].isPapaGraha && (varga[1, grahaNo] - varga[1, 2] == 6 || varga[1, grahaNo] - varga[1, 2] == -6))
				{
					papaVisionList += ",2";
				}
				if (varga[1, grahaNo] - varga[1, 3] == 6 || varga[1, grahaNo] - varga[1, 3] == -6 || varga[1, grahaNo] - varga[1, 3] == 3 || varga[1, grahaNo] - varga[1, 3] == -9 || varga[1, grahaNo] - varga[1, 3] == 7 || varga[1, grahaNo] - varga[1, 3] == -5)
				{
					papaVisionList += ",3";
				}
				if (grahaCollections[4].isPapaGraha && (varga[1, grahaNo] - varga[1, 4] == 6 || varga[1, grahaNo] - varga[1, 4] == -6))
				{
					papaVisionList += ",4";
				}
				if (varga[1, grahaNo] - varga[1, 7] == 6 || varga[1, grahaNo] - varga[1, 7] == -6 || varga[1, grahaNo] - varga[1, 7] == 2 || varga[1, grahaNo] - varga[1, 7] == -10 || varga[1, grahaNo] - varga[1, 7] == -3 || varga[1, grahaNo] - varga[1, 7] == 9)
				{
					papaVisionList += ",7";
				}
				if (varga[1, grahaNo] == varga[1, 9])
				{
					papaVisionList += ",8";
				}
				if (papaVisionList != string.Empty)
				{
					papaVisionList = papaVisionList.Substring(1);
				}
				grahaCollections[grahaNo].papaVision = papaVisionList;
			}
			// Tallies varga rows 1 to 7 for each planet, so shubhaVarga plus papaVarga is always
			// 7. Rows 5 and 7 have their own benefic sign sets, and the other rows treat signs 1,
			// 5, 8, 10 and 11 as malefic. Example: signs 1 to 7 in rows 1 to 7 give papa for row 1
			// and row 7 and shubha for the rest, so the result is 5 and 2.
			for (int grahaNo = 1; grahaNo <= 10; grahaNo++)
			{
				int shubhaCount = 0;
				int papaCount = 0;
				for (int vargaNo = 1; vargaNo <= 7; vargaNo++)
				{
					if (vargaNo == 5)
					{
						if (varga[vargaNo, grahaNo] != 3 && varga[vargaNo, grahaNo] != 4 && varga[vargaNo, grahaNo] != 5)
						{
							papaCount++;
						}
						else
						{
							shubhaCount++;
						}
					}
					else if (vargaNo == 7)
					{
						if (varga[vargaNo, grahaNo] != 2 && varga[vargaNo, grahaNo] != 3)
						{
							papaCount++;
						}
						else
						{
							shubhaCount++;
						}
					}
					else if (varga[vargaNo, grahaNo] == 1 || varga[vargaNo, grahaNo] == 8 || varga[vargaNo, grahaNo] == 5 || varga[vargaNo, grahaNo] == 10 || varga[vargaNo, grahaNo] == 11)
					{
						papaCount++;
					}
					else
					{
						shubhaCount++;
					}
				}
				grahaCollections[grahaNo].shubhaVarga = shubhaCount;
				grahaCollections[grahaNo].papaVarga = papaCount;
			}
			// Planets in the 5th or 9th sign from this one (differences ±4 and ±8), listed in
			// descending order.
			for (int grahaNo = 1; grahaNo <= 10; grahaNo++)
			{
				string trikonaList = string.Empty;
				for (int otherGrahaNo = 9; otherGrahaNo >= 1; otherGrahaNo--)
				{
					if ((varga[1, grahaNo] - varga[1, otherGrahaNo] == 4 || varga[1, grahaNo] - varga[1, otherGrahaNo] == -4 || varga[1, grahaNo] - varga[1, otherGrahaNo] == 8 || varga[1, grahaNo] - varga[1, otherGrahaNo] == -8) && grahaNo != otherGrahaNo)
					{
						trikonaList = trikonaList + "," + otherGrahaNo.ToString();
					}
				}
				if (trikonaList != string.Empty)
				{
					trikonaList = trikonaList.Substring(1);
				}
				grahaCollections[grahaNo].trikonaGraha = trikonaList;
			}
			for (int grahaNo = 1; grahaNo <= 10; grahaNo++)
			{
				// Yuthi is set to None when PhalUtil.searchInString does not find the planet's own
				// number in its combined list.
				if (!PhalUtil.searchInString(grahaCollections[grahaNo].combinedGrahas, grahaNo.ToString()))
				{
					grahaCollections[grahaNo].Yuthi = GrahaCollections.EnumYuthi.None;
				}
				string[] combinedGrahaNos = grahaCollections[grahaNo].combinedGrahas.Split(',');
				int shubhaCount = 0;
				int papaCount = 0;
				// Guard needed because Split on an empty string yields one empty entry, which
				// int.Parse would reject with a FormatException.
				if (grahaCollections[grahaNo].combinedGrahas != string.Empty)
				{
					for (int i = 0; i < combinedGrahaNos.Length; i++)
					{
						int combinedGrahaNo = int.Parse(combinedGrahaNos[i]);
						if (grahaCollections[combinedGrahaNo].isPapaGraha)
						{
							papaCount++;
						}
						else
						{
							shubhaCount++;
						}
					}
					// All benefic companions give Shubha, all malefic give Papa, and a mix gives
					// Mishra, each judged by the isPapaGraha flags set earlier.
					if (papaCount == 0 && shubhaCount > 0)
					{
						grahaCollections[grahaNo].Yuthi = GrahaCollections.EnumYuthi.Shubha;
					}
					if (papaCount > 0 && shubhaCount == 0)
					{
						grahaCollections[grahaNo].Yuthi = GrahaCollections.EnumYuthi.Papa;
					}
					if (papaCount > 0 && shubhaCount > 0)
					{
						grahaCollections[grahaNo].Yuthi = GrahaCollections.EnumYuthi.Mishra;
					}
				}
			}
			// Assignments run in order, so where ranges overlap the later one wins: 135 fits both
			// Ayudha (130 to 150) and Pashu (130 to 140) and ends as Pashu. A longitude in no
			// range, such as 65, keeps the default.
			for (int grahaNo = 1; grahaNo <= 10; grahaNo++)
			{
				if ((plnt[grahaNo] > 0.0 && plnt[grahaNo] < 10.0) || (plnt[grahaNo] > 20.0 && plnt[grahaNo] < 30.0) || (plnt[grahaNo] > 80.0 && plnt[grahaNo] < 90.0) || (plnt[grahaNo] > 130.0 && plnt[grahaNo] < 150.0) || (plnt[grahaNo] > 170.0 && plnt[grahaNo] < 180.0) || (plnt[grahaNo] > 240.0 && plnt[grahaNo] < 250.0) || (plnt[grahaNo] > 260.0 && plnt[grahaNo] < 270.0))
				{
					grahaCollections[grahaNo].EnumDrekana = GrahaCollections.EnumDrekana.Ayudha;
				}
				if ((plnt[grahaNo] > 100.0 && plnt[grahaNo] < 120.0) || (plnt[grahaNo] > 210.0 && plnt[grahaNo] < 230.0) || (plnt[grahaNo] > 350.0 && plnt[grahaNo] < 360.0))
				{
					grahaCollections[grahaNo].EnumDrekana = GrahaCollections.EnumDrekana.Sarpa;
				}
				if ((plnt[grahaNo] > 10.0 && plnt[grahaNo] < 20.0) || (plnt[grahaNo] > 40.0 && plnt[grahaNo] < 60.0) || (plnt[grahaNo] > 90.0 && plnt[grahaNo] < 100.0) || (plnt[grahaNo] > 130.0 && plnt[grahaNo] < 140.0) || (plnt[grahaNo] > 230.0 && plnt[grahaNo] < 240.0) || (plnt[grahaNo] > 250.0 && plnt[grahaNo] < 260.0))
				{
					grahaCollections[grahaNo].EnumDrekana = GrahaCollections.EnumDrekana.Pashu;
				}
				if ((plnt[grahaNo] > 120.0 && plnt[grahaNo] < 130.0) || (plnt[grahaNo] > 190.0 && plnt[grahaNo] < 200.0) || (plnt[grahaNo] > 300.0 && plnt[grahaNo] < 310.0))
				{
					grahaCollections[grahaNo].EnumDrekana = GrahaCollections.EnumDrekana.Pakshi;
				}
				if (plnt[grahaNo] > 70.0 && plnt[grahaNo] < 80.0)
				{
					grahaCollections[grahaNo].EnumDrekana = GrahaCollections.EnumDrekana.AyudhaPakshi;
				}
			}
			// Runs for planets 1 to 9 and splits each sign into 60 half-degree parts numbered 1 to
			// 60. Example: 47.3 is 17.3 into its sign, which is 34.6 half-degrees, so part 35. Its
			// sign number (int)(47.3 / 30) + 1 = 2 is even, and 35 is not in the even list, so the
			// planet ends as Soumya.
			for (int grahaNo = 1; grahaNo < 10; grahaNo++)
			{
				int shashtyamsha = (int)(plnt[grahaNo] % 30.0 / 0.5) + 1;
				// Even signs (Vrishabha, Kataka, ...) count the parts in reverse, so they have the
				// mirrored list; odd signs take the else branch.
				if (((int)(plnt[grahaNo] / 30.0) + 1) % 2 == 0)
				{
					switch (shashtyamsha)
					{
					case 2:
					case 4:
					case 5:
					case 8:
					case 9:
					case 12:
					case 16:
					case 17:
					case 18:
					case 20:
					case 21:
					case 25:
					case 26:
					case 27:
					case 28:
					case 29:
					case 30:
					case 31:
					case 45:
					case 49:
					case 50:
					case 51:
					case 52:
					case 53:
					case 54:
					case 59:
					case 60:
						grahaCollections[grahaNo].EnumShashtyamsha = GrahaCollections.EnumShashtyamsha.Khroora;
						// continue skips the Soumya assignment at the end of the loop body;
						// without it every planet would end as Soumya.
						continue;
					}
				}
				else
				{
					switch (shashtyamsha)
					{
					case 1:
					case 2:
					case 7:
					case 8:
					case 9:
					case 10:
					case 11:
					case 12:
					case 16:
					case 30:
					case 31:
					case 32:
					case 33:
					case 34:
					case 35:
					case 36:
					case 40:
					case 41:
					case 43:
					case 44:
					case 45:
					case 49:
					case 52:
					case 53:
					case 56:
					case 57:
					case 59:
						grahaCollections[grahaNo].EnumShashtyamsha = GrahaCollections.EnumShashtyamsha.Khroora;
						continue;
					// These listed parts, and any part named in neither group, fall through to the
					// Soumya assignment below.
					case 3:
					case 4:
					case 5:
					case 6:
					case 13:
					case 14:
					case 15:
					case 37:
					case 38:
					case 39:
					case 42:
					case 46:
					case 47:
					case 48:
					case 50:
					case 51:
					case 54:
					case 55:
					case 58:
						break;
					}
				}
				grahaCollections[grahaNo].EnumShashtyamsha = GrahaCollections.EnumShashtyamsha.Soumya;
			}
			return grahaCollections;
		}
	}
}
