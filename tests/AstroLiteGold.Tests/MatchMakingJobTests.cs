/*
 * Drives the match-making screen through a device host with two births and checks the star and
 * sign labels, the seven report pages and the missing-place alert. Other tests call MelaMeliBL
 * directly with hand-built inputs: dina kuta scores, the dasha clash grade and the kuta table row.
 * Person fills one partner by taps. Periods and Moon build the dasha tables and moon-only models
 * those calls read. ConfigValue.langCode is a static that the screens and the English strings
 * asserted here depend on, so the tests set it to "ENG" first.
 */
using System;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Widget;
using DroidBL;
using HoroCommon;
using HoroScope;
using MelaMeli;
using MelaMeli.Model;
using Xunit;

namespace AstroLiteGold.Tests
{
    public class MatchMakingJobTests
    {
        /// <summary>
        /// who is "F" or "M" and prefixes the button ids, so "F" taps btnFDate, btnFTime and
        /// btnFPlace.
        /// </summary>
        private static void Person(DeviceHost host, string who, int y, int mo, int d, int h, int mi, string place)
        {
            host.Tap("btn" + who + "Date");
            host.Date(y, mo, d);
            host.Tap("btn" + who + "Time");
            host.Time(h, mi);
            host.Tap("btn" + who + "Place");
            // The places list ends with "More Places..." and "Add New...", so Count - 2 opens the
            // search whatever number of favourites come before it.
            host.Pick("lstPlaces", ((ListView)host.Find("lstPlaces")).Adapter.Count - 2);
            host.Type("txtSearch", place);
            host.Tap("btnSearch");
            host.Pick("listView", 0);
            host.Tap("btnOK");
        }

        [Fact]
        public void TwoBirthsGiveAllSevenPages()
        {
            DeviceHost host = AppHost.BehindLicence();
            ConfigValue.langCode = "ENG";
            host.Start(typeof(MatchDetails));
            Person(host, "F", 1990, 5, 17, 10, 30, "BENGALURU");
            Person(host, "M", 1987, 11, 3, 6, 45, "MYSURU");
            // Moon by Meeus ch. 47 less Lahiri: 294.95° (Makara 24°57') and 343.02° (Meena 13°01').
            Assert.Equal("DHANISHTA:1", ((TextView)host.Find("lblFDet1")).Text);
            Assert.Equal("MAKARA", ((TextView)host.Find("lblFDet2")).Text);
            Assert.Equal("UTTARABHADRA : 3", ((TextView)host.Find("lblMDet1")).Text);
            Assert.Equal("MEENA", ((TextView)host.Find("lblMDet2")).Text);
            // The F date and time pickers are opened and backed out of before GO, and the pages
            // must still come out as for the typed births.
            host.Tap("btnFDate");
            host.Back();
            host.Tap("btnFTime");
            host.Back();
            host.Tap("btnGO");

            // Picking an option opens its page, and Back returns to the list so the next index can
            // be picked.
            string[] pages = new string[7];
            for (int i = 0; i < 7; i++)
            {
                host.Pick("lstOptions", i);
                pages[i] = host.Page;
                host.Back();
            }
            // Dina 10, Gana 0, Mahendra 10, Stree 0, Yoni 3, Rashi 10, Rashyadhipa 6, Rajju 10, Vashya 5, Vedha 10;
            // gunas Varna 1, Vashya 1, Tara 3, Yoni 1, Maitri 3, Gana 0, Bhakoot 7, Nadi 0.
            Assert.Contains("<TD>DHANISHTA</TD>", pages[0]);
            // The ten kuta points in the comment above sum to 10+0+10+0+3+10+6+10+5+10 = 64.
            Assert.Contains("<TD>64%</TD>", pages[0]);
            // The eight gunas sum to 1+1+3+1+3+0+7+0 = 16, and 16 / 36 = 44.44%.
            Assert.Contains("<TD>16 (44.44%)</TD>", pages[0]);
            // Pages 1 to 4 carry their charts as base64 JPEG images.
            for (int i = 1; i <= 4; i++)
                Assert.Contains("data:image/jpeg;base64,", pages[i]);
            // Moon at Makara 24°57' lies in the 8th navamsha from Makara: Simha.
            Assert.Contains("Ch", BMPFactory.getKundaliCells(MatchDetails.melaMeliModelFemale.personHoro.varga, 4, null)[5].Split('\n'));
            Assert.Contains("malefic planet in male Horoscope is", pages[5]);
            Assert.Contains("KUJA dasha 6 years, 1months", pages[6]);
            Assert.Contains("So the matching is good.", pages[6]);
        }

        [Fact]
        public void MissingPlaceAsksForDetails()
        {
            DeviceHost host = AppHost.BehindLicence();
            host.Start(typeof(MatchDetails));
            Person(host, "F", 1990, 5, 17, 10, 30, "BENGALURU");
            host.Tap("btnGO");
            // Only the female is filled, so GO shows the alert and MatchDetails stays on top.
            Assert.Contains("[Alert] Astro Lite: Please enter details!...", host.Screen());
            Assert.IsType<MatchDetails>(host.Top);
        }

        // Female pada index 1..108 to the male one: the 88th and the 108th pada score nothing, also across Revati.
        [Theory]
        [InlineData(1, 1, 22, 4, 0)]
        [InlineData(27, 1, 21, 4, 0)]
        [InlineData(2, 1, 1, 4, 0)]
        [InlineData(7, 1, 2, 2, 0)]
        [InlineData(23, 1, 26, 3, 10)]
        public void DinaKuta(int fNak, int fPada, int mNak, int mPada, int expected)
        {
            ConfigValue.langCode = "ENG";
            // Rows 1 and 2 match the comment above: (22 − 1) × 4 + 4 = 88 from pada 1, and from
            // pada index 105 past 108 on to 84 is 4 + 84 = 88.
            new MelaMeliBL().getDinaKuta(fNak, fPada, mNak, mPada, out int dina, out double guna);
            Assert.Equal(expected, dina);
            // The guna is 0.3 of the dina points, so 10 gives 3.0, checked to 6 decimals.
            Assert.Equal(expected * 0.3, guna, 6);
        }

        [Fact]
        public void OneEarlyDashaClashOfAFemaleKujaPeriodIsGradeThree()
        {
            // The clash is on the female table's second row, Kuja's (3) period; the male's Guru period has no 5/7 placement.
            ConfigValue.langCode = "ENG";
            System.Data.DataTable f = Periods((1, 2000), (3, 2010)), m = Periods((5, 2010));
            // The method marks the clashing row in the passed female table itself, so f is read
            // back after the call; the two int arrays are all zeros.
            new MelaMeliBL().checkEkaKalaSandhi(f, m, "1", new DateTime(1990, 1, 1), new int[12, 11], new int[12, 11], out int grade);
            Assert.Equal("*", f.Rows[1]["Remarks"]);
            Assert.Equal(3, grade);
        }

        /// <summary>
        /// Each row gets DashaID "1", the graha as a string, an end date of 1 January of endYear
        /// and an empty Remarks for the method to fill.
        /// </summary>
        private static System.Data.DataTable Periods(params (int graha, int endYear)[] periods)
        {
            System.Data.DataTable t = new System.Data.DataTable();
            t.Columns.Add("DashaID"); t.Columns.Add("Graha"); t.Columns.Add("EnDt", typeof(DateTime)); t.Columns.Add("Remarks");
            foreach (var (graha, endYear) in periods)
                t.Rows.Add("1", graha.ToString(), new DateTime(endYear, 1, 1), "");
            return t;
        }

        private static MelaMeliModel Moon(double moon)
        {
            // GetUninitializedObject skips the PersonHoro constructor, so only plnt is set and
            // index 2 holds the moon.
            PersonHoro p = (PersonHoro)RuntimeHelpers.GetUninitializedObject(typeof(PersonHoro));
            p.plnt = new double[12];
            p.plnt[2] = moon;
            // Example: 230.0 gives nakNo (int)17.25 + 1 = 18, padaNo 69 % 4 = 1, plus 1 = 2, and
            // rashiNo (int)7.67 + 1 = 8.
            return new MelaMeliModel { personHoro = p, nakNo = (int)(moon * 0.075) + 1, padaNo = (int)(moon * 0.3 % 4) + 1, rashiNo = (int)(moon / 30) + 1 };
        }

        // Moon longitudes; the total adds the table's kutas to dina, stree deergha and rashyadhipa.
        [Theory]
        [InlineData(230.0, 1.0, "10", "0", "0", "0", "35", 3, "Rajju and Vedha")]      // Jyeshtha - Ashwini
        [InlineData(1.0, 230.0, "10", "10", "0", "0", "45", 2, "Rajju and Vedha")]     // Ashwini - Jyeshtha
        [InlineData(348.0, 278.0, "0", "10", "10", "10", "74", 1, "")]                 // Revati 1 - U.Ashadha 4
        [InlineData(45.0, 205.0, "10", "0", "10", "10", "60", 1, "Ekadhipathya")]      // Rohini - Vishakha, 6/8 signs
        public void KutaGrade(double fMoon, double mMoon, string dina, string stree, string rajju, string vedha, string total, int grade, string text)
        {
            ConfigValue.langCode = "ENG";
            MelaMeliModel f = Moon(fMoon), m = Moon(mMoon);
            // For 230.0 and 1.0 this is "18_8_1_1".
            string id = f.nakNo + "_" + f.rashiNo + "_" + m.nakNo + "_" + m.rashiNo;
            string[,] s = new MelaMeliBL().getDashaKuta(id, f, m, out int g);
            // Columns 1, 4, 8, 10 and 11 of the first row are compared in that order.
            Assert.Equal(new[] { dina, stree, rajju, vedha, total }, new[] { s[0, 1], s[0, 4], s[0, 8], s[0, 10], s[0, 11] });
            Assert.Equal(grade, g);
            // An empty expected text requires column 13 to be empty rather than just skipping the
            // check.
            if (text == "") Assert.Empty(s[0, 13]); else Assert.Contains(text, s[0, 13]);
        }
    }
}
