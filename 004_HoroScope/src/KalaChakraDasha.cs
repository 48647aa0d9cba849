/*
 * Builds a Kalachakra dasha table from a birth date and plnt[2]. The parity of the 40-unit block
 * that holds plnt[2] picks a pada-years table and a group of fixed lord sequences. The position
 * inside a 3.333 span gives the balance of the first period. Nine dated rows go into a "Kala"
 * table, and a jump between non-adjacent lords marks a row with "***" and records its end date. A
 * verse for the chosen sequence, plus a remedy text when any jump occurred, goes into a "Shloka"
 * table. All text follows langCode in the shared configuration.
 */
using System;
using System.Data;
namespace HoroScope
{
	internal class KalaChakraDasha
	{
		/// <summary>
		/// Days per year, used to turn dasha years into days; read from configuration in the
		/// constructor.
		/// </summary>
		private double sauraValue;
		/// <summary>
		/// Days per month for the balance months: 30, or 30.4375 (365.25 / 12) when the configured
		/// year is 365.25 days.
		/// </summary>
		private double monthValue = 30.0;
		private int kCDashaNath;
		private DateTime dashaDate;
		private DateTime initdashaDate;
		private DateTime stDate;
		private string dasaVakya;
		private string remarks = string.Empty;
		/// <summary>
		/// Lives on the instance, so each call adds its tables to the same DataSet; DataSet rejects
		/// a second table named "Kala", so call kalaChakraDasha once per instance.
		/// </summary>
		private DataSet kalaChakraDS = new DataSet();
		/// <summary>
		/// Thirteen unset entries until getDashaVakya replaces them for a known language code.
		/// </summary>
		private string[] dashaVakya = new string[13];
		internal KalaChakraDasha()
		{
			this.sauraValue = HoroCommon.ConfigValue.yearValue;
			if (this.sauraValue == 365.25)
			{
				this.monthValue = 30.4375;
			}
		}
		/// <summary>
		/// padaNo must be 1 to 4, because index 0 of the year tables is 0 and index 0 of the
		/// sequence grid holds no string. plnt needs at least three entries. nakNo only matters
		/// when it is one of the numbers listed in the switches below.
		/// </summary>
		internal DataSet kalaChakraDasha(double[] plnt, DateTime dob, int nakNo, int padaNo)
		{
			HoroUtil horoUtil = new HoroUtil();
			double padaFraction = 0.0;
			double elapsedYears = 0.0;
			double balanceYears = 0.0;
			double balanceWholeYears = 0.0;
			double balanceDays = 0.0;
			double balanceMonths = 0.0;
			// Indexed by padaNo; entry 0 is unused.
			double[] evenPadaYears = new double[] {
				0.0,
				7.0,
				4.0,
				16.0,
				21.0
			};
			double[] oddPadaYears = new double[] {
				0.0,
				10.0,
				9.0,
				9.0,
				10.0
			};
			// Row is the taraType (1 and 2 for even blocks, 3 and 4 for odd ones), column the
			// pada; each entry is nine "lord-years" pairs, lord 1 to 12 indexing dashaVakya.
			string[,] dashaSequences = new string[5, 5];
			int nextDashaNath = 0;
			string sandhiDates = string.Empty;
			int sandhiCount = 0;
			this.getDashaVakya();
			DataTable kalaTable = this.kalaChakraDS.Tables.Add("Kala");
			kalaTable.Columns.Add("DashaName", typeof(string));
			kalaTable.Columns.Add("StDate", typeof(string));
			kalaTable.Columns.Add("EnDate", typeof(string));
			kalaTable.Columns.Add("Remarks", typeof(string));
			DataTable shlokaTable = this.kalaChakraDS.Tables.Add("Shloka");
			shlokaTable.Columns.Add("ShlokaStr", typeof(string));
			shlokaTable.Columns.Add("Remedy", typeof(string));
			dashaSequences[1, 1] = "1-7,2-16,3-9,4-21,5-5,6-9,7-16,8-7,9-10";
			dashaSequences[1, 2] = "10-4,11-4,12-10,8-7,7-16,6-9,4-21,5-5,3-9";
			dashaSequences[1, 3] = "2-16,1-7,12-10,11-4,10-4,9-10,1-7,2-16,3-9";
			dashaSequences[1, 4] = "4-21,5-5,6-9,7-16,8-7,9-10,10-4,11-4,12-10";
			dashaSequences[2, 1] = "8-7,7-16,6-9,4-21,5-5,3-9,2-16,1-7,12-10";
			dashaSequences[2, 2] = "11-4,10-4,9-10,1-7,2-16,3-9,4-21,5-5,6-9";
			dashaSequences[2, 3] = "7-16,8-7,9-10,10-4,11-4,12-10,8-7,7-16,6-9";
			dashaSequences[2, 4] = "4-21,5-5,3-9,2-16,1-7,12-10,11-4,10-4,9-10";
			dashaSequences[3, 1] = "9-10,10-4,11-4,12-10,1-7,2-16,3-9,5-5,4-21";
			dashaSequences[3, 2] = "6-9,7-16,8-7,12-10,11-4,10-4,9-10,8-7,7-16";
			dashaSequences[3, 3] = "6-9,5-5,4-21,3-9,2-16,1-7,9-10,10-4,11-4";
			dashaSequences[3, 4] = "12-10,1-7,2-16,3-9,5-5,4-21,6-9,7-16,8-7";
			dashaSequences[4, 1] = "12-10,11-4,10-4,9-10,8-7,7-16,6-9,5-5,4-21";
			dashaSequences[4, 2] = "3-9,2-16,1-7,9-10,10-4,11-4,12-10,1-7,2-16";
			dashaSequences[4, 3] = "3-9,5-5,4-21,6-9,7-16,8-7,12-10,11-4,10-4";
			dashaSequences[4, 4] = "9-10,8-7,7-16,6-9,5-5,4-21,3-9,2-16,1-7";
			int taraType = 0;
			bool isFirst = true;
			// The parity of the whole 40-unit block picks the table. Example: plnt[2] = 45 gives
			// (int)(45 / 40) = 1, which is odd, so the odd table applies; plnt[2] = 85 gives 2,
			// which is even.
			if ((int)(plnt[2] / 40.0) % 2 == 1)
			{
				// Position inside the current 3.333 span, scaled to 0..1. Example: 45 % 3.3333 =
				// 1.6667, giving a fraction of 0.5. With padaNo 2 the odd year is 9, so elapsed is
				// 4.5 and the balance is 4.5.
				padaFraction = plnt[2] % 3.3333333333333335 / 3.3333333333333335;
				elapsedYears = padaFraction * oddPadaYears[padaNo];
				balanceYears = oddPadaYears[padaNo] - elapsedYears;
				balanceWholeYears = (int)balanceYears;
				// Splits the balance into whole years and whole months. A balance of 4.5 gives 4
				// years and (int)(0.5 × 12) = 6 months; 2.3 gives 2 years and (int)3.6 = 3 months.
				balanceMonths = (int)((balanceYears - balanceWholeYears) * 12.0);
				balanceDays = (int)(HoroUtil.fract((balanceYears - balanceWholeYears) * 12.0) * 30.0);
				taraType = 3;
				// In an odd block, nakNo 5, 11, 17 or 23 selects row 4 of the sequences; every
				// other value keeps row 3.
				switch (nakNo)
				{
				case 5:
				case 11:
				case 17:
				case 23:
					taraType = 4;
					break;
				}
			}
			else
			{
				padaFraction = plnt[2] % 3.3333333333333335 / 3.3333333333333335;
				elapsedYears = padaFraction * evenPadaYears[padaNo];
				balanceYears = evenPadaYears[padaNo] - elapsedYears;
				balanceWholeYears = (int)balanceYears;
				balanceMonths = (int)((balanceYears - balanceWholeYears) * 12.0);
				balanceDays = (int)(HoroUtil.fract((balanceYears - balanceWholeYears) * 12.0) * 30.0);
				taraType = 1;
				// In an even block, nakNo 2, 8, 14, 20 or 26 selects row 2; every other value
				// keeps row 1.
				switch (nakNo)
				{
				case 2:
				case 8:
				case 14:
				case 20:
				case 26:
					taraType = 2;
					break;
				}
			}
			// End of the first period. Example: 4 years, 6 months and 0 days with a 365.25-day
			// year gives 4 × 365.25 + 6 × 30.4375 = 1643.625 days after dob.
			this.initdashaDate = dob.AddDays(balanceWholeYears * this.sauraValue + balanceMonths * this.monthValue + balanceDays);
			string[] sequence = dashaSequences[taraType, padaNo].Split(new char[] {
				','
			});
			// Created now but added after the loop, so Remedy can be filled once all jumps are
			// counted.
			DataRow shlokaRow = this.kalaChakraDS.Tables["Shloka"].NewRow();
			shlokaRow["ShlokaStr"] = this.getShloka(taraType, padaNo);
			this.dashaDate = this.initdashaDate;
			for (int i = 0; i <= 8; i++)
			{
				// Each entry reads "lord-years"; for example "12-10" gives lord 12 and 10 years.
				int dashaYears = int.Parse(sequence[i].Split(new char[] {
					'-'
				})[1]);
				this.kCDashaNath = int.Parse(sequence[i].Split(new char[] {
					'-'
				})[0]);
				// The ninth entry has no successor, so it is never checked.
				if (i != 8)
				{
					nextDashaNath = int.Parse(sequence[i + 1].Split(new char[] {
						'-'
					})[0]);
					// Lords 12 and 1 count as adjacent across the wrap.
					if (nextDashaNath == 12 && this.kCDashaNath == 1 || nextDashaNath == 1 && this.kCDashaNath == 12)
					{
						this.remarks = string.Empty;
					}
					else if (this.kCDashaNath + 1 == nextDashaNath || this.kCDashaNath - 1 == nextDashaNath)
					{
						this.remarks = string.Empty;
					}
					else
					{
						// A jump between non-adjacent lords. In sequence [1, 2], 12 followed by 8
						// marks the row for lord 12.
						this.remarks = "***";
						sandhiCount++;
					}
				}
				// The first row runs from dob to initdashaDate. The balance replaces that row's
				// own year count, which goes unused here.
				if (isFirst)
				{
					isFirst = false;
					this.stDate = dob;
				}
				else
				{
					this.stDate = this.dashaDate;
					// Each later row starts at the previous end and lasts its year count times
					// sauraValue days.
					this.dashaDate = this.dashaDate.AddDays(dashaYears * this.sauraValue);
				}
				DataRow kalaRow = this.kalaChakraDS.Tables[0].NewRow();
				this.dasaVakya = this.dashaVakya[this.kCDashaNath];
				kalaRow["DashaName"] = this.dasaVakya;
				kalaRow["StDate"] = horoUtil.getDateString(this.stDate, "D");
				kalaRow["EnDate"] = horoUtil.getDateString(this.dashaDate, "D");
				kalaRow["Remarks"] = this.remarks;
				if (this.remarks != string.Empty)
				{
					// Adds this row's end date, the point where the jump happens, to the
					// comma-separated list.
					sandhiDates = sandhiDates + kalaRow["EnDate"].ToString() + ", ";
				}
				this.kalaChakraDS.Tables[0].Rows.Add(kalaRow);
				// This reset keeps the ninth row unmarked, since that row skips the check.
				this.remarks = string.Empty;
			}
			if (sandhiCount != 0)
			{
				string remedy = this.getRemedy(sandhiCount);
				shlokaRow["Remedy"] = sandhiDates + "  " + remedy;
			}
			// The verse row is always added; Remedy stays unset when no jump occurred.
			this.kalaChakraDS.Tables["Shloka"].Rows.Add(shlokaRow);
			return this.kalaChakraDS;
		}
		/// <summary>
		/// Index 0 is empty, so lord numbers 1 to 12 index the array directly. For a language code
		/// other than these three, the field keeps its unset entries.
		/// </summary>
		private void getDashaVakya()
		{
			if (HoroCommon.ConfigValue.langCode == "KAN")
			{
				this.dashaVakya = new string[] {
					"",
					"ಮೇಷಾಧಿಪ ಕುಜದಶಾ",
					"ವೃಷಭಾಧಿಪ ಶುಕ್ರದಶಾ",
					"ಮಿಥುನಾಧಿಪ ಬುಧದಶಾ",
					"ಕರ್ಕಾಟಕಾಧಿಪ ಚಂದ್ರದಶಾ ",
					"ಸಿಂಹಾಧಿಪ ರವಿದಶಾ",
					"ಕನ್ಯಾಧಿಪ ಬುಧದಶಾ",
					"ತುಲಾಧಿಪ ಶುಕ್ರದಶಾ",
					"ವೃಶ್ಚಿಕಾಧಿಪ ಕುಜದಶಾ",
					"ಚಾಪಾಧಿಪ ಗುರುದಶಾ",
					"ಮಕರಾಧಿಪ ಶನಿದಶಾ",
					"ಕುಂಭಾಧಿಪ ಶನಿದಶಾ",
					"ಮೀನಾಧಿಪ ಗುರುದಶಾ"
				};
				return;
			}
			if (HoroCommon.ConfigValue.langCode == "ENG")
			{
				this.dashaVakya = new string[] {
					"",
					"Meshadhipa Kuja Dasha",
					"Vrishabhadhipa Shukra Dasha",
					"Mithunadhipa Budha Dasha",
					"Karkatakadhipa Chandra Dasha",
					"Simahadhipa Ravi Dasha",
					"Kanyadhipa Budha Dasha",
					"Tuladhipa Shukra Dasha",
					"Vrischikadhipa Kuja Dasha",
					"Chapadhipa Guru Dasha",
					"Makaradhipa Shani Dasha",
					"Kumbhadhipa Shani Dasha",
					"Minadhipa Guru Dasha"
				};
				return;
			}
			if (HoroCommon.ConfigValue.langCode == "MAL")
			{
				this.dashaVakya = new string[] {
					"",
					"മേഷാധിപ കുജദശാ",
					"വൃഷാധിപ ശുക്രദശാ",
					"മിഥുനാധിപ ബുധദശാ",
					"കുഴീരാധിപ ചന്ദ്രദശാ",
					"സിംഹാധിപ രവിദശാ",
					"കന്യാധിപബുധദശാ",
					"തുലാധിപ ശുക്രദശാ",
					"കീടാധിപ കുജദശാ",
					"ചാപാധിപ ഗുരുദശാ",
					"മകരാധിപ ശനിദശാ",
					"ഘടാധിപ ശനിദശാ",
					"മീനാധിപ ഗുരുദശാ"
				};
			}
		}
		/// <summary>
		/// Covers KAN and MAL; any other code, ENG included, falls through to the Devanagari set.
		/// The result is wrapped in "||".
		/// </summary>
		private string getShloka(int taraType, int padaNo)
		{
			string[,] shlokas = new string[5, 5];
			if (HoroCommon.ConfigValue.langCode == "KAN")
			{
				shlokas[1, 1] = "ಪಾರಂಲೇಭೇಶಾಂತಸ್ಸಜಳೋ";
				shlokas[1, 2] = "ನಿತ್ಯಂಪ್ರಾದಾತ್ಸೀತಾವಿಮಲಂ";
				shlokas[1, 3] = "ರೂಪಂಪ್ರಾಪ್ಯಸ್ನಿಗ್ಧಕರಾಂಗಂ";
				shlokas[1, 4] = "ವಾಣೀತಾಸಾಂದಧಿನಾನ್ಯತ್ರ";
				shlokas[2, 1] = "ದಾಸೀತವಮೂಲಖೇಪಾತ್ರಂ";
				shlokas[2, 2] = "ಸ್ಯಾನ್ನಾಳೀಕಂರಾಗೀವಿಶತಿ";
				shlokas[2, 3] = "ಸಿಂಹಧನಾಡ್ಯೋತ್ರಾಹಂಸೀತಾ";
				shlokas[2, 4] = "ಭೀಮಗುರುಪುತ್ರೈರ್ಯಜ್ಞೋಧ್ಧಃ";
				shlokas[3, 1] = "ಧೇನುರ್ವ್ಯಾಘ್ರೀಪಾರಗಮೇವ";
				shlokas[3, 2] = "ತಸ್ಥೌದೀಪ್ರೋಪ್ಯನಧೀದಾಸಃ";
				shlokas[3, 3] = "ತಸ್ಮಿನ್\u200Cಭಾಗೇರೂಪಧನಾಢ್ಯಃ";
				shlokas[3, 4] = "ಪ್ರಾಯೋರಾಗೀಶಿವತೇಸಾಹಿ";
				shlokas[4, 1] = "ಪ್ರಾಪ್ಯಸ್ನಿಗ್ಧೋಹಸತೇಶಂಭುಃ";
				shlokas[4, 2] = "ಗೌರೀಯೋಧ್ಧಾನಿತ್ಯಂಪ್ರಕರಂ";
				shlokas[4, 3] = "ಗುಣಭುಕ್ತೋಸೌಹಿಪ್ರಾಪ್ಯಾನ್ನಂ";
				shlokas[4, 4] = "ಧೀದಾಸಸ್ಥೇಶಂಭುರ್ಗರಿಕಾ";
			}
			else if (HoroCommon.ConfigValue.langCode == "MAL")
			{
				shlokas[1, 1] = "പാരംലേഭേശാന്തസ്സജളോ";
				shlokas[1, 2] = "നിത്യംപ്രാദത്സീതാവിമലം";
				shlokas[1, 3] = "രൂപംപ്രാപ്യസ്നിഗ്ധകരാംഗം";
				shlokas[1, 4] = "വാണീതാസാംദധിനാന്യത്ര";
				shlokas[2, 1] = "ദാസീതവമൂലഖേപാത്രം";
				shlokas[2, 2] = "സ്യാന്നാളീകംരാഗീവിശതി";
				shlokas[2, 3] = "സിംഹധനാഡ്യോത്രാഹംസീതാ";
				shlokas[2, 4] = "ഭീമഗുരുപുത്രൈര്\u200Dയജ്ഞോദ്ധഃ";
				shlokas[3, 1] = "ധേനുവ്യാഘ്രീപാരഗമേവ";
				shlokas[3, 2] = "തസ്ഥൗദീപ്രോപ്യനധീദാസഃ";
				shlokas[3, 3] = "തസ്മിന്ഭാഗേരൂപധനാഡ്യഃ";
				shlokas[3, 4] = "പ്രായോരാഗീശിവതേസാഹി";
				shlokas[4, 1] = "പ്രാപ്യസ്നിഗ്ധോഹസതേശംഭുഃ";
				shlokas[4, 2] = "ഗൗരീയോദ്ധാനിത്യംപ്രകരം";
				shlokas[4, 3] = "ഗുണഭുക്തോസൗഹിപ്രാപ്യാന്നം";
				shlokas[4, 4] = "ധീദാസസ്ഥേശംഭുര്\u200Dഗരികാ";
			}
			else
			{
				shlokas[1, 1] = "पारंलॆभॆशांतस्सजळॊ";
				shlokas[1, 2] = "नित्यंप्रादात्सीताविमलम्";
				shlokas[1, 3] = "रूपंप्राप्यस्निग्धकरांगम्";
				shlokas[1, 4] = "वाणीतासांदधिनान्यत्र";
				shlokas[2, 1] = "दासीतवमूलखॆपात्रम्";
				shlokas[2, 2] = "स्यान्नाळीकंरागीविशति";
				shlokas[2, 3] = "सिंहधनाढ्यॊत्राहंसीता";
				shlokas[2, 4] = "भीमगुरुपुत्रैर्यज्ञॊद्धः";
				shlokas[3, 1] = "धॆनुव्याघ्रीपारगमॆव";
				shlokas[3, 2] = "तस्थौदीप्रॊप्यनधीदासः";
				shlokas[3, 3] = "तस्मिन्भागॆरूपधनाढ्यः";
				shlokas[3, 4] = "प्रायॊरागीशिवतॆसाहि";
				shlokas[4, 1] = "प्राप्यस्निग्धॊहसतॆशम्भुः";
				shlokas[4, 2] = "गौरीयॊद्धानित्यंप्रकरम्";
				shlokas[4, 3] = "गुणभुक्तॊसौहिप्राप्यान्नम्";
				shlokas[4, 4] = "धीदासस्थॆशम्भुर्गरिका";
			}
			return "||" + shlokas[taraType, padaNo].ToString() + "||";
		}
		/// <summary>
		/// Any count above 1 is clamped to 2, so index 1 serves a single jump and index 2 several
		/// jumps. The caller never passes 0. The ENG text is the same for both.
		/// </summary>
		private string getRemedy(int type)
		{
			if (type > 1)
			{
				type = 2;
			}
			string[] remedies = new string[3];
			if (HoroCommon.ConfigValue.langCode == "KAN")
			{
				remedies = new string[] {
					"",
					"ಈ ಸಮಯವು ಕಾಲಚಕ್ರ ದಶಾಸಂಧಿ ಕಾಲವಾಗಿರುತ್ತದೆ. ಈ ದಶಾ ಸಂಧಿ ಕಾಲಕ್ಕೆ ೬ ತಿಂಗಳು ಮೊದಲು ಸಂಧಿಶಾಂತ್ಯಾದಿ ಸತ್ಕರ್ಮಗಳನ್ನು ನಡೆಸಿಕೊಳ್ಳಬೇಕು.",
					"ಈ ಸಮಯಗಳು ಕಾಲಚಕ್ರ ದಶಾಸಂಧಿ ಕಾಲಗಳಾಗಿರುತ್ತದೆ ಈ ದಶಾ ಸಂಧಿ ಕಾಲಗಳಿಗೆ ೬ ತಿಂಗಳು ಮೊದಲು ಸಂಧಿಶಾಂತ್ಯಾದಿ ಸತ್ಕರ್ಮಗಳನ್ನು ನಡೆಸಿಕೊಳ್ಳಬೇಕು."
				};
			}
			else if (HoroCommon.ConfigValue.langCode == "ENG")
			{
				remedies = new string[] {
					"",
					"Kalachakra Dasha Sandhi.",
					"Kalachakra Dasha Sandhi."
				};
			}
			else if (HoroCommon.ConfigValue.langCode == "MAL")
			{
				remedies = new string[] {
					"",
					"ഈ തീയ്യതിയില്\u200D കാലചക്രദശാസന്ധികാലമാണ്.ഈ സമയത്തിന്\u200D 6 മാസ മുന്\u200Dബ് സന്ധിശാന്ത്യാദി പരിഹാരം നടത്തേന്ഡതാണ്.",
					"ഈ തീയ്യതിള്\u200D കാലചക്രദശാസന്ധികാലങ്ങളായിരിക്കുന്നു.ഈ കാലങ്ങള്ക്ക് 6 മാസ മുന്\u200Dബ് സന്ധിശാന്ത്യാദി പരിഹാരം നടത്തേന്ഡതാണ്."
				};
			}
			return remedies[type].ToString();
		}
	}
}
