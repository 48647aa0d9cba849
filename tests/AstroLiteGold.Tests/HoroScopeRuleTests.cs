using System;
using System.Linq;
using HoroScope;
using HoroScope.Model;
using Xunit;

namespace AstroLiteGold.Tests
{
    public class HoroScopeRuleTests
    {
        [Fact]
        public void SunriseAndSunsetAtBengaluruOnNewYear2024()
        {
            // Bengaluru 12°58'N 77°35'E, IST: 06:41:33 and 18:04:17 by the NOAA solar calculator's formulas.
            JulianModel jm = new JulianModel(5, 30, "+", "N", 77, 35, 12, 58, "E", new DateTime(2024, 1, 1));
            PlanetCalc pc = new PlanetCalc((jm.julianDay - 694025 - 0.2291666666667) / 36525);
            Udayadi u = new UdayaAstha().getUdayaAstha(jm, pc.ayanaValue, pc.getRavi());

            Assert.InRange(u.udayaHours * 60, 6 * 60 + 41.55 - 2, 6 * 60 + 41.55 + 2);
            Assert.InRange((u.asthaHours + 12) * 60, 18 * 60 + 4.28 - 2, 18 * 60 + 4.28 + 2);
            Assert.Equal((int)(u.udayaHours * 60) % 60, u.udayaMinute);
            Assert.Equal((int)(u.asthaHours * 60) % 60, u.asthaMinute);
            Assert.Equal(u.asthaHours + 12 - u.udayaHours, u.dinardha * 2, 6);
        }

        // Row, sidereal longitude, expected sign (or lord / hora code). Houses start 25° into each sign.
        [Theory]
        [InlineData(1, 100.0, 4)]   // Kataka 10°
        [InlineData(2, 55.0, 10)]   // Vrishabha 25°: third drekana, 9th sign on
        [InlineData(3, 40.0, 10)]   // Vrishabha 10°: even sign counts from the 7th, Vrischika + 2
        [InlineData(4, 65.0, 8)]    // Mithuna 5°: dual sign starts at Thula, 2nd navamsha
        [InlineData(5, 112.0, 2)]   // Kataka 22°: even sign, 20-25° Shani
        [InlineData(6, 80.0, 11)]   // Mithuna 20°: 9th dwadashamsha
        [InlineData(7, 50.0, 4)]    // Vrishabha 20°: even sign, second half Ravi
        [InlineData(10, 58.0, 3)]   // Vrishabha 28° lies in the 2nd house from a Vrishabha lagna
        public void DivisionalSignOfALongitude(int row, double longitude, int expected)
        {
            double[] plnt = new double[12];
            plnt[1] = longitude;
            plnt[10] = 40.0;
            Bhava bhava = new Bhava();
            for (int i = 0; i < 12; i++)
                bhava.bhavaAdi[i] = 30 * i + 25;
            SapthaAshtakaVarga sav = new SapthaAshtakaVarga();
            sav.sapthaVarga(plnt, bhava);
            Assert.Equal(expected, sav.varga[row, 1]);
        }

        [Fact]
        public void MandiOfAWednesdayNightIsTheLagnaWhenItRisesOnThursday()
        {
            // At night Wednesday's Mandi rises 26 of the night's 30 ghatis after sunset, past midnight.
            Func<DateTime, PersonHoro> chart = t => new PersonHoro(5, 30, "+", "N", 77, 35, 12, 58, "E", t, "M");
            Udayadi wednesday = chart(new DateTime(2024, 1, 3, 12, 0, 0)).udayadi;
            double night = 24 - 2 * wednesday.dinardha;
            double lagna = chart(new DateTime(2024, 1, 3).AddHours(wednesday.asthaHours + 12 + 26 * night / 30)).plnt[10];
            // A birth late on Wednesday and one before Thursday's sunrise share that night.
            foreach (DateTime birth in new[] { new DateTime(2024, 1, 3, 23, 0, 0), new DateTime(2024, 1, 4, 3, 0, 0) })
                Assert.InRange(chart(birth).plnt[11], lagna - 0.05, lagna + 0.05);
        }

        [Theory]
        [InlineData(0.0, 100)]  // Moon at the start of Ashwini: Ketu's dasha begins at birth
        [InlineData(10.0, 1)]   // A window that ends within the birth's dasha
        public void DashaListStartsWithTheBirthsDasha(double moon, int years)
        {
            new HoroCommon.ConfigValue().setConfigValue();
            HoroCommon.ConfigValue.langCode = "ENG";
            DateTime dob = new DateTime(2000, 1, 1, 6, 0, 0);
            System.Data.DataTable dasha = new DashaCalculation().GetDashaData(moon, dob, dob, dob.AddYears(years)).Tables["dasha"];
            Assert.Equal("KETHU", dasha.Rows[0]["Dasha"]);
            Assert.Equal(dob, dasha.Rows[0]["StDt"]);
        }

        [Fact]
        public void KalaChakraOfMrigashiraRunsFromMeena()
        {
            // Moon at 55°, Mrigashira pada 1 (odd 40° block): Meena's 10 years first, half of them left.
            new HoroCommon.ConfigValue().setConfigValue();
            HoroCommon.ConfigValue.langCode = "ENG";
            double[] plnt = new double[12];
            plnt[2] = 55.0;
            System.Data.DataTable kala = new KalaChakraDasha().kalaChakraDasha(plnt, new DateTime(2000, 1, 1), 5, 1).Tables["Kala"];
            Assert.Equal("Minadhipa Guru Dasha", kala.Rows[0]["DashaName"]);
            Assert.Equal("Kumbhadhipa Shani Dasha", kala.Rows[1]["DashaName"]);
        }

        [Fact]
        public void AshtakavargaOfAChartTotals337()
        {
            PersonHoro ph = new PersonHoro(5, 30, "+", "N", 77, 35, 12, 58, "E", new DateTime(2024, 1, 1, 10, 30, 0), "M");
            int[] totals = Enumerable.Range(1, 7).Select(g => Enumerable.Range(1, 12).Sum(s => ph.ashtaka[g, s])).ToArray();
            Assert.Equal(new[] { 48, 49, 39, 54, 56, 52, 39 }, totals);
            Assert.Equal(337, ph.samudayaAshtaka.Sum());
            Assert.Equal(ph.varga[1, 10], ph.varga[10, 10]);
        }
    }
}
