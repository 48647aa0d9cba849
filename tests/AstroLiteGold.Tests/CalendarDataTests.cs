/*
 * Checks calendar lookups against HoroScope's embedded tables and the values computed from them:
 * the year name, the Shaka year and the season at Ugadi, solar months and the Kollam year, lunar
 * months around an adhika month, a combustion flag, match-making kutas, and the key sets of three
 * Moon tables. Every test gets a new instance, so the constructor's config reset runs before each
 * one and no test depends on another's order. All place-based calls pass the IST offset and
 * Bengaluru's coordinates in the argument order the HoroUtil methods take.
 */
using System;
using HoroCommon;
using HoroScope;
using HoroScope.DAL;
using MelaMeli;
using MelaMeli.Model;
using Xunit;

namespace AstroLiteGold.Tests
{
    // Lookups in HoroScope's embedded tables, at Bengaluru (12°58'N 77°35'E, IST).
    public class CalendarDataTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so this HoroUtil is never shared between
        /// tests.
        /// </summary>
        readonly HoroUtil h = new HoroUtil();

        public CalendarDataTests()
        {
            // The tables hold Lahiri (LH) dates, the default that setConfigValue sets.
            new ConfigValue().setConfigValue();
            // The language code makes the lookups return the English names that the asserts
            // compare against.
            ConfigValue.langCode = "ENG";
        }

        [Fact]
        public void YearAndSeasonTurnAtUgadi2024()
        {
            h.getSamvathsara(new DateTime(2024, 4, 8), out string sam, out string shaka, out DateTime start, 5, 30, "+", "N", 77, 35, 12, 58, "E");
            Assert.Equal(("Shobhakrut", "1945"), (sam, shaka));
            h.getSamvathsara(new DateTime(2024, 4, 9), out sam, out shaka, out start, 5, 30, "+", "N", 77, 35, 12, 58, "E");
            // On the new year's first day, the out start date equals the day asked for, which
            // marks that day as Ugadi.
            Assert.Equal(("Krodhi", "1946", new DateTime(2024, 4, 9)), (sam, shaka, start));
            Assert.Equal("Shishira", h.getRuthu(new DateTime(2024, 4, 8), 5, 30, "+", "N", 77, 35, 12, 58, "E"));
            Assert.Equal("Vasantha", h.getRuthu(new DateTime(2024, 4, 9), 5, 30, "+", "N", 77, 35, 12, 58, "E"));
            // A season's last day whose sunrise falls before Amavasya (Ujjain, 1900-01-30) keeps its season.
            Assert.Equal("Hemantha", h.getRuthu(new DateTime(1900, 1, 30), 5, 30, "+", "N", 75, 46, 23, 11, "E"));
        }

        [Fact]
        public void SolarMonthAndKollamYearStartTheDayAfterTheSankranti()
        {
            // The day before the sankranti's following day is still the 30th day of the old solar
            // month.
            h.getSouraMasa(new DateTime(2024, 4, 13), out string masa, out string dina, out DateTime start, 5, 30, "+", "N", 77, 35, 12, 58, "E");
            Assert.Equal(("Meena", "30"), (masa, dina));
            h.getSouraMasa(new DateTime(2024, 4, 14), out masa, out dina, out start, 5, 30, "+", "N", 77, 35, 12, 58, "E");
            Assert.Equal(("Mesha", "1"), (masa, dina));
            // The Kollam year turns between these two days, from 1199 to 1200.
            Assert.Equal("1199", h.getKollam(new DateTime(2024, 8, 16), 5, 30, "+", "N", 77, 35, 12, 58, "E"));
            Assert.Equal("1200", h.getKollam(new DateTime(2024, 8, 17), 5, 30, "+", "N", 77, 35, 12, 58, "E"));
        }

        [Theory]
        [InlineData(2023, 7, 17, "Ashadha")]
        [InlineData(2023, 7, 18, "Adhika Shravana")]
        [InlineData(2023, 8, 16, "Adhika Shravana")]
        [InlineData(2023, 8, 17, "Nija Shravana")]
        public void LunarMonthAroundAdhikaShravana2023(int y, int m, int d, string expected)
        {
            // The four dates bracket the adhika month on both sides, and noon is used so each
            // day's lookup falls well within it.
            Assert.Equal(expected, h.getChandraMasa(new DateTime(y, m, d, 12, 0, 0), 5, 30, "+", "N", 77, 35, 12, 58, "E", 6.5));
        }

        [Fact]
        public void GuruIsCombustInMay2024Only()
        {
            // The same slot of the returned array is read on three dates a month apart, and only
            // 20 May gives 1.
            Assert.Equal(1, new Phal.Moudya().getMoudya(new DateTime(2024, 5, 20))[5]);
            Assert.Equal(0, new Phal.Moudya().getMoudya(new DateTime(2024, 4, 20))[5]);
            Assert.Equal(0, new Phal.Moudya().getMoudya(new DateTime(2024, 6, 20))[5]);
        }

        [Fact]
        public void KutasOfAshwiniBrideAndBharaniGroom()
        {
            // Stored: Gana 8 (Deva bride, Manushya groom), Mahendra 0, Yoni 5 (horse-elephant), Rashi, Rajju,
            // Vashya, Vedha 10 each: 53; guna 1+2+2+5+7+8 = 25. Added in code: Dina 10/3, Rashyadhipa 10/5
            // and Stree Deergha 10 (one Moon for both).
            MelaMeliModel bride = new MelaMeliModel { nakNo = 1, rashiNo = 1, padaNo = 2 };
            // Bride and groom share one PersonHoro, so the code that adds the Stree Deergha points
            // sees a single Moon.
            MelaMeliModel groom = new MelaMeliModel { nakNo = 2, rashiNo = 1, padaNo = 2 };
            bride.personHoro = groom.personHoro = new PersonHoro(5, 30, "+", "N", 77, 35, 12, 58, "E", new DateTime(2024, 1, 1), "F");
            string[,] grid = new MelaMeliBL().getDashaKuta("1_1_2_1", bride, groom, out int grade);
            // The eight cells are read by row and column from the returned grid; the totals match
            // the comment above, 53 + 10 + 10 + 10 = 83 and 25 + 3 + 5 = 33.
            Assert.Equal(new[] { "8", "5", "0", "5", "2", "83", "33", "8" },
                new[] { grid[0, 2], grid[1, 2], grid[0, 3], grid[0, 5], grid[1, 5], grid[0, 11], grid[1, 11], grid[1, 16] });
            Assert.Equal(1, grade);
        }

        [Theory]
        [InlineData("ChandraKriya", "ck", 60)]
        [InlineData("Chandravastha", "ca", 12)]
        [InlineData("ChandraVela", "cv", 36)]
        public void MoonTablesHoldEveryKey(string table, string prefix, int count)
        {
            // DataTable.Rows.Find needs a primary key, so the table must come out of the resource
            // with its key set.
            System.Data.DataTable t = DALHelper.LoadSysXMLFromResource(table).Tables[0];
            Assert.Equal(count, t.Rows.Count);
            // The last key is built from the prefix and the row count, for example "ck" + 60 =
            // "ck60", so it proves the keys run up to the count.
            Assert.NotEmpty(t.Rows.Find(prefix + count)["Pred"].ToString());
        }
    }
}
