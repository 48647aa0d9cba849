using System;
using System.Data;

namespace Phal
{
	internal class PhalCalc
	{
		internal GrahaCollections getGrahaCollection(double[] plnt, int[,] varga)
		{
			HoroScope.HoroUtil horoUtil = new HoroScope.HoroUtil();
			GrahaCollections grahaCollections = new GrahaCollections(plnt);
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
			// Grade checks run in source order, so a later matching range overwrites an earlier
			// one. Ranges are open, so an exact boundary longitude matches none of them. The
			// Parama checks use the truncated degree, so for example 10.0 up to just under 11.0
			// counts as ParamaUccha.
			if (plnt[1] > 0.0 && plnt[1] < 10.0)
			{
				ravi.Grade = GrahaCollections.EnumGrade.Uchcha;
			}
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
			// For index 7 the Neecha range is tested first and the Uchcha range second, the
			// reverse order of the others.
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
			// These flags must be set before the conjunction, aspect and neighbour passes below,
			// because those read isPapaGraha.
			ravi.isPapaGraha = true;
			// Forward arc from plnt[1] to plnt[2], kept in (0, 360]. Equal longitudes give 360,
			// which counts as within 60 of each other. Example: 350 and 20 give -330 + 360 = 30,
			// so Chandra is malefic.
			double num = plnt[2] - plnt[1];
			if (num <= 0.0)
			{
				num += 360.0;
			}
			if (num > 300.0 || num < 60.0)
			{
				chandra.isPapaGraha = true;
			}
			else
			{
				chandra.isPapaGraha = false;
			}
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
			ravi.Grahasex = GrahaCollections.EnumGrahaSex.Male;
			kuja.Grahasex = GrahaCollections.EnumGrahaSex.Male;
			guru.Grahasex = GrahaCollections.EnumGrahaSex.Male;
			budha.Grahasex = GrahaCollections.EnumGrahaSex.Napumsaka;
			shani.Grahasex = GrahaCollections.EnumGrahaSex.Napumsaka;
			chandra.Grahasex = GrahaCollections.EnumGrahaSex.Female;
			shukra.Grahasex = GrahaCollections.EnumGrahaSex.Female;
			// Each of the three degree-band loops covers indices 1..11. Index 10 has no case in
			// the switch, so it is never flagged.
			for (int j = 1; j <= 11; j++)
			{
				if ((plnt[j] > 11.11 && plnt[j] < 12.0) || (plnt[j] > 18.66 && plnt[j] < 19.55) || (plnt[j] > 33.33 && plnt[j] < 34.22) || (plnt[j] > 48.88 && plnt[j] < 49.77) || (plnt[j] > 56.44 && plnt[j] < 57.33) || (plnt[j] > 69.11 && plnt[j] < 70.0) || (plnt[j] > 86.66 && plnt[j] < 87.55) || (plnt[j] > 97.77 && plnt[j] < 98.66) || (plnt[j] > 113.77 && plnt[j] < 114.66) || (plnt[j] > 126.66 && plnt[j] < 127.55) || (plnt[j] > 137.77 && plnt[j] < 138.66) || (plnt[j] > 150.66 && plnt[j] < 151.55) || (plnt[j] > 164.88 && plnt[j] < 165.77) || (plnt[j] > 177.77 && plnt[j] < 178.66) || (plnt[j] > 189.77 && plnt[j] < 190.66) || (plnt[j] > 203.11 && plnt[j] < 204.0) || (plnt[j] > 215.55 && plnt[j] < 216.44) || (plnt[j] > 229.77 && plnt[j] < 230.66) || (plnt[j] > 244.44 && plnt[j] < 245.33) || (plnt[j] > 258.66 && plnt[j] < 259.55) || (plnt[j] > 271.11 && plnt[j] < 272.0) || (plnt[j] > 282.22 && plnt[j] < 283.11) || (plnt[j] > 295.55 && plnt[j] < 296.44) || (plnt[j] > 310.66 && plnt[j] < 311.55) || (plnt[j] > 323.55 && plnt[j] < 324.44) || (plnt[j] > 338.66 && plnt[j] < 339.55) || (plnt[j] > 353.33 && plnt[j] < 354.22))
				{
					switch (j)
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
						if (j == 11)
						{
							mandi.isVisha = true;
						}
						break;
					}
				}
			}
			for (int k = 1; k <= 11; k++)
			{
				if ((plnt[k] > 9.33 && plnt[k] < 10.22) || (plnt[k] > 24.0 && plnt[k] < 24.89) || (plnt[k] > 38.67 && plnt[k] < 39.56) || (plnt[k] > 51.56 && plnt[k] < 52.44) || (plnt[k] > 61.78 && plnt[k] < 62.67) || (plnt[k] > 74.44 && plnt[k] < 75.33) || (plnt[k] > 92.0 && plnt[k] < 92.89) || (plnt[k] > 103.11 && plnt[k] < 104.0) || (plnt[k] > 119.11 && plnt[k] < 120.0) || (plnt[k] > 132.0 && plnt[k] < 132.89) || (plnt[k] > 143.11 && plnt[k] < 144.0) || (plnt[k] > 156.0 && plnt[k] < 156.89) || (plnt[k] > 170.0 && plnt[k] < 170.89) || (plnt[k] > 183.11 && plnt[k] < 184.0) || (plnt[k] > 195.11 && plnt[k] < 196.0) || (plnt[k] > 208.44 && plnt[k] < 209.33) || (plnt[k] > 220.89 && plnt[k] < 221.78) || (plnt[k] > 235.11 && plnt[k] < 236.0) || (plnt[k] > 249.78 && plnt[k] < 250.67) || (plnt[k] > 264.0 && plnt[k] < 264.89) || (plnt[k] > 276.44 && plnt[k] < 277.33) || (plnt[k] > 287.56 && plnt[k] < 288.44) || (plnt[k] > 300.89 && plnt[k] < 301.78) || (plnt[k] > 316.0 && plnt[k] < 316.89) || (plnt[k] > 329.78 && plnt[k] < 330.67) || (plnt[k] > 344.0 && plnt[k] < 344.89) || (plnt[k] > 358.67 && plnt[k] < 359.56))
				{
					switch (k)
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
						if (k == 11)
						{
							mandi.isAmrutha = true;
						}
						break;
					}
				}
			}
			for (int l = 1; l <= 11; l++)
			{
				if ((plnt[l] > 1.67 && plnt[l] < 3.33) || (plnt[l] > 25.56 && plnt[l] < 26.67) || (plnt[l] > 31.33 && plnt[l] < 33.33) || (plnt[l] > 41.67 && plnt[l] < 43.33) || (plnt[l] > 65.56 && plnt[l] < 66.67) || (plnt[l] > 71.33 && plnt[l] < 73.33) || (plnt[l] > 81.67 && plnt[l] < 83.33) || (plnt[l] > 105.56 && plnt[l] < 106.67) || (plnt[l] > 111.33 && plnt[l] < 113.33) || (plnt[l] > 121.67 && plnt[l] < 123.33) || (plnt[l] > 145.56 && plnt[l] < 146.67) || (plnt[l] > 151.33 && plnt[l] < 153.33) || (plnt[l] > 161.67 && plnt[l] < 163.33) || (plnt[l] > 185.56 && plnt[l] < 186.67) || (plnt[l] > 191.33 && plnt[l] < 193.33) || (plnt[l] > 200.0 && plnt[l] < 201.78) || (plnt[l] > 224.89 && plnt[l] < 226.67) || (plnt[l] > 231.11 && plnt[l] < 232.89) || (plnt[l] > 240.0 && plnt[l] < 241.78) || (plnt[l] > 264.89 && plnt[l] < 266.67) || (plnt[l] > 271.11 && plnt[l] < 272.89) || (plnt[l] > 280.0 && plnt[l] < 281.78) || (plnt[l] > 304.89 && plnt[l] < 306.67) || (plnt[l] > 311.11 && plnt[l] < 312.89) || (plnt[l] > 320.0 && plnt[l] < 321.78) || (plnt[l] > 344.89 && plnt[l] < 346.67) || (plnt[l] > 351.11 && plnt[l] < 352.89))
				{
					switch (l)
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
						if (l == 11)
						{
							mandi.isUshnaShikha = true;
						}
						break;
					}
				}
			}
			for (int m = 1; m <= 10; m++)
			{
				string text = string.Empty;
				// Candidates run 9 down to 1, so the comma list comes out in descending order.
				// Index 10 is never listed as a partner.
				for (int n = 9; n >= 1; n--)
				{
					// A difference of -1, -4, -7, -10, 2, 5, 8 or 11 matches when the other
					// planet's sign is 2, 5, 8 or 11 places on, counted with the sign itself as 1.
					// Example: 3 and 4 give -1, the 2nd sign.
					if (m != n && (varga[1, m] - varga[1, n] == -1 || varga[1, m] - varga[1, n] == -4 || varga[1, m] - varga[1, n] == -7 || varga[1, m] - varga[1, n] == -10 || varga[1, m] - varga[1, n] == 2 || varga[1, m] - varga[1, n] == 5 || varga[1, m] - varga[1, n] == 8 || varga[1, m] - varga[1, n] == 11))
					{
						text = text + "," + n.ToString();
					}
				}
				if (text != string.Empty)
				{
					// Drops the leading comma. An empty result stays empty rather than becoming
					// null.
					text = text.Substring(1);
				}
				grahaCollections[m].panapara = text;
			}
			for (int num4 = 1; num4 <= 9; num4++)
			{
				// Vargottama means varga row 1 equals row 4 for the same index; this checks
				// indices 1..9 only.
				if (varga[1, num4] == varga[4, num4])
				{
					switch (num4)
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
						if (num4 == 9)
						{
							ketu.isVargottama = true;
						}
						break;
					}
				}
			}
			for (int num5 = 1; num5 <= 10; num5++)
			{
				string text2 = string.Empty;
				for (int num6 = 1; num6 <= 9; num6++)
				{
					// combinedGrahas lists the other indices 1..9 sharing the same row-1 sign, in
					// ascending order.
					if (num5 != num6 && varga[1, num5] == varga[1, num6])
					{
						text2 = text2 + "," + num6.ToString();
					}
				}
				if (text2 != string.Empty)
				{
					text2 = text2.Substring(1);
				}
				grahaCollections[num5].combinedGrahas = text2;
			}
			for (int num7 = 1; num7 <= 10; num7++)
			{
				// Indices 8 and 9 get no MadhyaYoga; rows for planets 10 and 11 are also skipped
				// as neighbours.
				if (num7 != 8 && num7 != 9)
				{
					DataView defaultView = grahaCollections.SortedPlanetTable.DefaultView;
					// The sorted table is read as three equal runs. The planet is looked up only
					// in the middle run, so that neighbours on both sides exist even across the
					// 12-to-1 sign wrap.
					int num8 = defaultView.Count / 3;
					int num9 = 0;
					for (int num10 = num8; num10 < num8 * 2; num10++)
					{
						if (defaultView[num10]["planet"].ToString() == num7.ToString())
						{
							// If the planet is not found in the middle run, num9 stays 0 and the
							// scan starts from the first row.
							num9 = num10;
							break;
						}
					}
					int num11 = int.Parse(defaultView[num9]["rasino"].ToString());
					int num12 = (num11 == 12) ? 1 : (num11 + 1);
					int num13 = (num11 == 1) ? 12 : (num11 - 1);
					int num14 = 0;
					int num15 = 0;
					// Walks forward for at most one run's length and stops at the first planet
					// that is not 10 or 11. It counts only if that planet is in the same sign or
					// the next one. A malefic gives 1, anything else gives 2, and planet 4 always
					// counts as 2 even when flagged malefic.
					for (int num16 = num9 + 1; num16 < num9 + num8; num16++)
					{
						int num17 = int.Parse(defaultView[num16]["rasino"].ToString());
						int num18 = int.Parse(defaultView[num16]["planet"].ToString());
						if (num18 != 10 && num18 != 11)
						{
							if (num17 != num11 && num17 != num12)
							{
								break;
							}
							if (grahaCollections[num18].isPapaGraha)
							{
								if (num18 == 4)
								{
									num14 = 2;
									break;
								}
								num14 = 1;
								break;
							}
							else
							{
								num14 = 2;
								break;
							}
						}
					}
					// Same scan backwards, using the previous sign. Results: 0 means no neighbour,
					// 1 malefic, 2 benefic.
					for (int num19 = num9 - 1; num19 >= 0; num19--)
					{
						int num20 = int.Parse(defaultView[num19]["rasino"].ToString());
						int num21 = int.Parse(defaultView[num19]["planet"].ToString());
						if (num21 != 10 && num21 != 11)
						{
							if (num20 != num11 && num20 != num13)
							{
								break;
							}
							if (grahaCollections[num21].isPapaGraha)
							{
								if (num21 == 4)
								{
									num15 = 2;
									break;
								}
								num15 = 1;
								break;
							}
							else
							{
								num15 = 2;
								break;
							}
						}
					}
					// MadhyaYoga is set only when both sides have a neighbour. Both 1 gives Papa,
					// both 2 gives Shubha, and a mix gives Mishra. If either side is 0, the field
					// keeps its default.
					if (num14 == 1 && num15 == 1)
					{
						grahaCollections[num7].MadhyaYoga = GrahaCollections.EnumMadhyaYoga.Papa;
					}
					if (num14 == 2 && num15 == 2)
					{
						grahaCollections[num7].MadhyaYoga = GrahaCollections.EnumMadhyaYoga.Shubha;
					}
					if (num14 != num15 && num14 != 0 && num15 != 0)
					{
						grahaCollections[num7].MadhyaYoga = GrahaCollections.EnumMadhyaYoga.Mishra;
					}
				}
			}
			for (int num22 = 1; num22 <= 10; num22++)
			{
				string text3 = string.Empty;
				for (int num23 = 10; num23 >= 1; num23--)
				{
					// Differences of 0, ±3, ±6, ±9 put the other planet in a kendra from this one,
					// including the same sign. Self is excluded, and index 10 can appear here.
					if (varga[1, num22] - varga[1, num23] == 3 || varga[1, num22] - varga[1, num23] == -3 || varga[1, num22] - varga[1, num23] == 6 || varga[1, num22] - varga[1, num23] == -6 || varga[1, num22] - varga[1, num23] == 9 || varga[1, num22] - varga[1, num23] == -9 || varga[1, num22] - varga[1, num23] == 0)
					{
						if (num22 != num23)
						{
							text3 = text3 + "," + num23.ToString();
						}
					}
				}
				if (text3 != string.Empty)
				{
					text3 = text3.Substring(1);
				}
				grahaCollections[num22].kendaraGraha = text3;
			}
			for (int num24 = 1; num24 <= 10; num24++)
			{
				string text4 = string.Empty;
				for (int num25 = 9; num25 >= 1; num25--)
				{
					// This is the mirror set of the panapara differences: 3rd, 6th, 9th or 12th
					// sign. Unlike panapara, self is not excluded, but a difference of 0 never
					// matches.
					if (varga[1, num24] - varga[1, num25] == 1 || varga[1, num24] - varga[1, num25] == 4 || varga[1, num24] - varga[1, num25] == 7 || varga[1, num24] - varga[1, num25] == 10 || varga[1, num24] - varga[1, num25] == -2 || varga[1, num24] - varga[1, num25] == -5 || varga[1, num24] - varga[1, num25] == -8 || varga[1, num24] - varga[1, num25] == -11)
					{
						text4 = text4 + "," + num25.ToString();
					}
				}
				if (text4 != string.Empty)
				{
					text4 = text4.Substring(1);
				}
				grahaCollections[num24].apoklimaGraha = text4;
			}
			for (int num26 = 1; num26 <= 10; num26++)
			{
				string text5 = string.Empty;
				// Indices 2 and 4 count as benefic aspectors only when not malefic. Index 5
				// aspects the 7th, 5th and 9th signs (±6, ±4, ±8), and index 6 aspects only the
				// 7th.
				if (!grahaCollections[2].isPapaGraha && (varga[1, num26] - varga[1, 2] == 6 || varga[1, num26] - varga[1, 2] == -6))
				{
					text5 += ",2";
				}
				if (!grahaCollections[4].isPapaGraha && (varga[1, num26] - varga[1, 4] == 6 || varga[1, num26] - varga[1, 4] == -6))
				{
					text5 += ",4";
				}
				if (varga[1, num26] - varga[1, 5] == 6 || varga[1, num26] - varga[1, 5] == -6 || varga[1, num26] - varga[1, 5] == 4 || varga[1, num26] - varga[1, 5] == -4 || varga[1, num26] - varga[1, 5] == 8 || varga[1, num26] - varga[1, 5] == -8)
				{
					text5 += ",5";
				}
				if (varga[1, num26] - varga[1, 6] == 6 || varga[1, num26] - varga[1, 6] == -6)
				{
					text5 += ",6";
				}
				if (text5 != string.Empty)
				{
					text5 = text5.Substring(1);
				}
				grahaCollections[num26].shubhaVision = text5;
			}
			for (int num27 = 1; num27 <= 10; num27++)
			{
				string text6 = string.Empty;
				if (varga[1, num27] - varga[1, 1] == 6 || varga[1, num27] - varga[1, 1] == -6)
				{
					text6 += ",1";
				}
				if (grahaCollections[2].isPapaGraha && (varga[1, num27] - varga[1, 2] == 6 || varga[1, num27] - varga[1, 2] == -6))
				{
					text6 += ",2";
				}
				// Index 3 aspects the 7th, 4th and 8th signs. 3 and -9 are the same offset, as are
				// 7 and -5.
				if (varga[1, num27] - varga[1, 3] == 6 || varga[1, num27] - varga[1, 3] == -6 || varga[1, num27] - varga[1, 3] == 3 || varga[1, num27] - varga[1, 3] == -9 || varga[1, num27] - varga[1, 3] == 7 || varga[1, num27] - varga[1, 3] == -5)
				{
					text6 += ",3";
				}
				if (grahaCollections[4].isPapaGraha && (varga[1, num27] - varga[1, 4] == 6 || varga[1, num27] - varga[1, 4] == -6))
				{
					text6 += ",4";
				}
				// Index 7 aspects the 7th, 3rd and 10th signs. 2 and -10 are one offset, as are 9
				// and -3.
				if (varga[1, num27] - varga[1, 7] == 6 || varga[1, num27] - varga[1, 7] == -6 || varga[1, num27] - varga[1, 7] == 2 || varga[1, num27] - varga[1, 7] == -10 || varga[1, num27] - varga[1, 7] == -3 || varga[1, num27] - varga[1, 7] == 9)
				{
					text6 += ",7";
				}
				// Shares a sign with index 9 but is recorded as "8".
				if (varga[1, num27] == varga[1, 9])
				{
					text6 += ",8";
				}
				if (text6 != string.Empty)
				{
					text6 = text6.Substring(1);
				}
				grahaCollections[num27].papaVision = text6;
			}
			for (int num28 = 1; num28 <= 10; num28++)
			{
				int num29 = 0;
				int num30 = 0;
				// Varga rows 1..7 are each classified malefic or benefic. Rows 5 and 7 use their
				// own sign sets, and the rest treat signs 1, 5, 8, 10 and 11 as malefic. The two
				// counts always sum to 7.
				for (int num31 = 1; num31 <= 7; num31++)
				{
					if (num31 == 5)
					{
						if (varga[num31, num28] != 3 && varga[num31, num28] != 4 && varga[num31, num28] != 5)
						{
							num30++;
						}
						else
						{
							num29++;
						}
					}
					else if (num31 == 7)
					{
						if (varga[num31, num28] != 2 && varga[num31, num28] != 3)
						{
							num30++;
						}
						else
						{
							num29++;
						}
					}
					else if (varga[num31, num28] == 1 || varga[num31, num28] == 8 || varga[num31, num28] == 5 || varga[num31, num28] == 10 || varga[num31, num28] == 11)
					{
						num30++;
					}
					else
					{
						num29++;
					}
				}
				grahaCollections[num28].shubhaVarga = num29;
				grahaCollections[num28].papaVarga = num30;
			}
			for (int num32 = 1; num32 <= 10; num32++)
			{
				string text7 = string.Empty;
				for (int num33 = 9; num33 >= 1; num33--)
				{
					if ((varga[1, num32] - varga[1, num33] == 4 || varga[1, num32] - varga[1, num33] == -4 || varga[1, num32] - varga[1, num33] == 8 || varga[1, num32] - varga[1, num33] == -8) && num32 != num33)
					{
						text7 = text7 + "," + num33.ToString();
					}
				}
				if (text7 != string.Empty)
				{
					text7 = text7.Substring(1);
				}
				grahaCollections[num32].trikonaGraha = text7;
			}
			for (int num34 = 1; num34 <= 10; num34++)
			{
				// The own index never appears in its own combinedGrahas, so this reset to None
				// runs every time. The later branches then override it.
				if (!PhalUtil.searchInString(grahaCollections[num34].combinedGrahas, num34.ToString()))
				{
					grahaCollections[num34].Yuthi = GrahaCollections.EnumYuthi.None;
				}
				string combinedGrahas = grahaCollections[num34].combinedGrahas;
				char[] separator = new char[1]
				{
					','
				};
				string[] array2 = combinedGrahas.Split(separator);
				int num35 = 0;
				int num36 = 0;
				// Splitting an empty string yields one empty element, which int.Parse would
				// reject, so the empty case is skipped.
				if (!(grahaCollections[num34].combinedGrahas == string.Empty))
				{
					for (int num37 = 0; num37 < array2.Length; num37++)
					{
						int num38 = int.Parse(array2[num37]);
						if (grahaCollections[num38].isPapaGraha)
						{
							num36++;
						}
						else
						{
							num35++;
						}
					}
					if (num36 == 0 && num35 > 0)
					{
						grahaCollections[num34].Yuthi = GrahaCollections.EnumYuthi.Shubha;
					}
					if (num36 > 0 && num35 == 0)
					{
						grahaCollections[num34].Yuthi = GrahaCollections.EnumYuthi.Papa;
					}
					if (num36 > 0 && num35 > 0)
					{
						grahaCollections[num34].Yuthi = GrahaCollections.EnumYuthi.Mishra;
					}
				}
			}
			for (int num39 = 1; num39 <= 10; num39++)
			{
				// The drekkana ranges are checked in order, and later ones overwrite earlier ones.
				// 130–140 matches Ayudha and then Pashu, and ends as Pashu. Longitudes in no
				// range, and exact boundaries, keep the default.
				if ((plnt[num39] > 0.0 && plnt[num39] < 10.0) || (plnt[num39] > 20.0 && plnt[num39] < 30.0) || (plnt[num39] > 80.0 && plnt[num39] < 90.0) || (plnt[num39] > 130.0 && plnt[num39] < 150.0) || (plnt[num39] > 170.0 && plnt[num39] < 180.0) || (plnt[num39] > 240.0 && plnt[num39] < 250.0) || (plnt[num39] > 260.0 && plnt[num39] < 270.0))
				{
					grahaCollections[num39].EnumDrekana = GrahaCollections.EnumDrekana.Ayudha;
				}
				if ((plnt[num39] > 100.0 && plnt[num39] < 120.0) || (plnt[num39] > 210.0 && plnt[num39] < 230.0) || (plnt[num39] > 350.0 && plnt[num39] < 360.0))
				{
					grahaCollections[num39].EnumDrekana = GrahaCollections.EnumDrekana.Sarpa;
				}
				if ((plnt[num39] > 10.0 && plnt[num39] < 20.0) || (plnt[num39] > 40.0 && plnt[num39] < 60.0) || (plnt[num39] > 90.0 && plnt[num39] < 100.0) || (plnt[num39] > 130.0 && plnt[num39] < 140.0) || (plnt[num39] > 230.0 && plnt[num39] < 240.0) || (plnt[num39] > 250.0 && plnt[num39] < 260.0))
				{
					grahaCollections[num39].EnumDrekana = GrahaCollections.EnumDrekana.Pashu;
				}
				if ((plnt[num39] > 120.0 && plnt[num39] < 130.0) || (plnt[num39] > 190.0 && plnt[num39] < 200.0) || (plnt[num39] > 300.0 && plnt[num39] < 310.0))
				{
					grahaCollections[num39].EnumDrekana = GrahaCollections.EnumDrekana.Pakshi;
				}
				if (plnt[num39] > 70.0 && plnt[num39] < 80.0)
				{
					grahaCollections[num39].EnumDrekana = GrahaCollections.EnumDrekana.AyudhaPakshi;
				}
			}
			// Runs for indices 1..9 only, unlike the neighbouring loops that go to 10.
			for (int num40 = 1; num40 < 10; num40++)
			{
				// Shashtyamsha index is 1..60: each 30-degree sign splits into sixty half-degree
				// parts. Example: longitude 47.3 gives 17.3 / 0.5 = 34.6, truncated to 34, plus 1
				// = 35.
				int num41 = (int)(plnt[num40] % 30.0 / 0.5) + 1;
				// Even signs (Vrishabha, Kataka, ...) count the parts in reverse, so they have the
				// mirrored list; odd signs take the else branch.
				if (((int)(plnt[num40] / 30.0) + 1) % 2 == 0)
				{
					switch (num41)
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
						grahaCollections[num40].EnumShashtyamsha = GrahaCollections.EnumShashtyamsha.Khroora;
						// The continue skips the Soumya assignment below, so Khroora stays. Any
						// index not listed in either switch falls through to Soumya.
						continue;
					}
				}
				else
				{
					switch (num41)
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
						grahaCollections[num40].EnumShashtyamsha = GrahaCollections.EnumShashtyamsha.Khroora;
						continue;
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
				grahaCollections[num40].EnumShashtyamsha = GrahaCollections.EnumShashtyamsha.Soumya;
			}
			return grahaCollections;
		}
	}
}
