using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Widget;
using DroidBL.Model;
using HoroCommon;
using HoroScope;
using HoroScope.Model;
using Xunit;

namespace AstroLiteGold.Tests
{
    // Horoscope (RECVAL H), ashtamangala prashna (P) and dasha, from PrashnaDetail to the pages. Reference
    // positions (Lahiri sidereal) come from an independent ephemeris, not from the app.
    public class HoroscopeJobTests
    {
        // A new user at PrashnaDetail; when the licence is asked again, Back closes it and it is started anew.
        private static DeviceHost Open(string mode)
        {
            DeviceHost host = AppHost.BehindLicence();
            ConfigValue.langCode = "ENG";
            DroidModel.placeFields = new HoroScope.Model.PlaceFields();
            while (!(host.Top is PrashnaDetail))
            {
                if (host.Top != null)
                {
                    Assert.IsType<Licence>(host.Top);
                    host.Back();
                    Assert.Null(host.Top);
                }
                host.Start(typeof(PrashnaDetail), new Intent().PutExtra("RECVAL", mode));
            }
            return host;
        }

        // Birth moment, time format item and KUMBLE, the new user's favourite.
        private static void Enter(DeviceHost host, int y, int m, int d, int h, int min, int format)
        {
            host.Tap("btnDate");
            host.Date(y, m, d);
            host.Tap("btnTime");
            host.Time(h, min);
            host.Pick("spinTime", format);
            host.Tap("btnPlaceList");
            host.Pick("lstPlaces", 0);
        }

        private static void Option(DeviceHost host, string option)
        {
            ListView list = (ListView)host.Find("lstOptions");
            host.Pick("lstOptions", Enumerable.Range(0, list.Adapter.Count).Single(i => list.Adapter.GetItem(i).ToString() == option));
        }

        // The page of that option as plain text.
        private static string Page(DeviceHost host, string option)
        {
            Option(host, option);
            string page = Plain(host.Page);
            host.Back();
            return page;
        }

        // A page's text: bold and font tags dropped, other tags as spaces.
        private static string Plain(string html) =>
            Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(html, "</?(b|font)\\b[^>]*>", "", RegexOptions.IgnoreCase), "<[^>]*>", " ")), @"\s+", " ");

        // Sidereal longitude of "NAME rr-dd-mm-ss" (signs passed, degrees, minutes, seconds) on the graha sputa page.
        private static double Sputa(string page, string graha)
        {
            GroupCollection g = Regex.Match(page, graha + @" (\d\d)-(\d\d)-(\d\d)-(\d\d)").Groups;
            return int.Parse(g[1].Value) * 30 + int.Parse(g[2].Value) + int.Parse(g[3].Value) / 60.0 + int.Parse(g[4].Value) / 3600.0;
        }

        // Lagna at Kumble when a night's upagraha rises, ghatis (of the night's 30) after the sunset of day, moved daysLater.
        private static double NightLagna(DateTime day, double ghatis, int daysLater)
        {
            Func<DateTime, PersonHoro> chart = t => new PersonHoro(5, 30, "+", "N", 74, 56, 12, 36, "E", t, "M");
            Udayadi u = chart(day).udayadi;
            return chart(day.AddDays(daysLater).AddHours(u.asthaHours + 12 + ghatis / 30 * (24 - 2 * u.dinardha))).plnt[10];
        }

        private static string Text(DeviceHost host, string id) => ((TextView)host.Find(id)).Text;

        // Goes through every option; each shows a page (or the dasha list) and comes back.
        private static void AllPages(DeviceHost host, int count)
        {
            ListView list = (ListView)host.Find("lstOptions");
            Assert.Equal(count, list.Adapter.Count);
            for (int i = 0; i < count; i++)
            {
                host.Pick("lstOptions", i);
                Assert.True(host.Top is DashaView || host.Top is PanchangaResult && host.Page.Length > 200, list.Adapter.GetItem(i).ToString());
                host.Back();
            }
        }

        [Fact]
        public void HoroscopeShowsEveryPageForTheBirth()
        {
            // 17 May 1990 11:30 summer time (10:30 IST) at Kumble: Sun Vrishabha 2.32, Moon Makara 24.95 (Dhanishta 1,
            // Kuja dasha, 6.15 years left), Lagna Karkataka 3.63.
            DeviceHost host = Open("H");
            Assert.Equal(Android.Views.ViewStates.Invisible, host.Find("btnAMInput").Visibility);
            Enter(host, 1990, 5, 17, 11, 30, 1);
            host.Tap("btnGo");
            AllPages(host, 27);

            string sputa = Page(host, "GrahaSputa");
            Assert.InRange(Sputa(sputa, "RAVI"), 32.30, 32.35);
            Assert.InRange(Sputa(sputa, "CHANDRA"), 294.92, 294.97);
            Assert.InRange(Sputa(sputa, "LAGNA"), 93.60, 93.67);
            Assert.Contains("MAKARA DHANISHTA 1", sputa);
            Assert.Contains("KUJA dasha 6 years, 1 months", sputa);
            string intro = Page(host, "Introduction");
            Assert.Contains("Date 17/05/1990 THURSDAY Time 11 : 30", intro);
            Assert.Contains("Time Format SUMMER Place KUMBLE", intro);
            Assert.Contains("Krishna Paksha, SAPTHAMI tithi, DHANISHTA (Birth star) 1 pada", intro);
            string varga = Page(host, "SapthaVarga");
            Assert.Contains("RAVI SHUKRA SHUKRA KUJA SHANI SHUKRA SHUKRA CHANDRA", varga);
            Assert.Contains("LAGNA CHANDRA CHANDRA SHANI RAVI SHUKRA RAVI CHANDRA", varga);
            // Guru (Mithuna 16.12) is in the falling half of house 12 (mid 63.34, end 78.48 = start of house 1).
            Assert.Contains("DWADASHA DASHAMA SAPTHAMA SAPTHAMA LAGNA 57.15 26.07 31.05 14.66 9.34 ", Page(host, "BhavaShashtyamsha"));
        }

        [Fact]
        public void AshtamangalaPrashnaShowsItsPages()
        {
            // 10 Mar 2024 18:45 IST at Kumble: Sun Kumbha 26.27, Moon Kumbha 28.79 (Poorvabhadra, Guru dasha),
            // Lagna Simha 28.25 (navamsha Dhanu).
            DeviceHost host = Open("P");
            Enter(host, 2024, 3, 10, 18, 45, 0);
            host.Tap("rbFemale");
            host.Tap("btnAMInput");
            Assert.Equal("1 1 1 444 1 1", string.Join(" ", new[] { "txtswarna", "txtPruchaka", "txtTambul", "txtAMNo", "txtJanmaRashi", "txtSprushtanga" }.Select(id => Text(host, id))));
            host.Type("txtswarna", "5");
            host.Type("txtPruchaka", "12");
            host.Type("txtTambul", "21");
            host.Type("txtAMNo", "318");
            host.Type("txtJanmaRashi", "6");
            host.Type("txtSprushtanga", "3");
            host.Tap("bntOKAshtamaga");
            Assert.IsType<PrashnaDetail>(host.Top);
            host.Tap("btnGo");
            AllPages(host, 31);

            string sputa = Page(host, "GrahaSputa");
            Assert.InRange(Sputa(sputa, "RAVI"), 326.24, 326.29);
            Assert.InRange(Sputa(sputa, "CHANDRA"), 328.76, 328.81);
            Assert.InRange(Sputa(sputa, "LAGNA"), 148.22, 148.28);
            Assert.Contains("GURU dasha 5 years, 5 months", sputa);
            // Arooda = swarna, chatra = veethi (Mithuna, Sun in Kumbha) + lagna - arooda, tambula 21 -> Ravi's sign.
            Assert.Contains("Arooda SIMHA Udaya SIMHA Lagnamsha DHANU Chatra Rashi MITHUNA Sprushtanga Rashi MITHUNA Chandradhishtita Rashi KUMBHA Tambula Rashi KUMBHA",
                Page(host, "PrashnaIntroduction"));
            string prashna = Page(host, "Prashna");
            Assert.Contains("ASHTAMANGALANO 318", prashna);
            Assert.Contains("TAMBULA GRAHA RAVI", prashna);
            // 3*3 + 1*3 + 8*4 + 336 (Moon ahead of the Sun) = 380, four whole 84s: the 5th sign.
            Assert.Equal("SIMHA", DroidModel.prashnaModel.aSMSankyaPhalaStr);
            // Sunday night's Yamakantaka rises 2 ghatis after sunset.
            double yama = NightLagna(new DateTime(2024, 3, 10), 2, 0);
            Assert.InRange(Sputa(prashna, "YAMAKANTAKA"), yama - 0.05, yama + 0.05);
            Assert.Contains("KROORA DREKANA", Page(host, "KhrooraDrekana"));
            Assert.Matches("TRISPUTA DASHA DASHA START DATE END DATE [A-Z]+ 10-03-2024", Page(host, "TrisputaDasha"));
        }

        [Fact]
        public void PakshantaraAcharyaOfMeenaAddsGuru()
        {
            // 10 Mar 2024 12:30 IST at Kumble: Lagna in Mithuna (lord Budha); Ravi + Chandra + Lagna + Mandi falls where
            // the acharya count reaches the 12th sign, Meena, whose lord is Guru.
            DeviceHost host = Open("P");
            Enter(host, 2024, 3, 10, 12, 30, 0);
            host.Tap("btnGo");
            string sputa = Page(host, "GrahaSputa");
            Assert.InRange(Sputa(sputa, "LAGNA"), 60, 90);
            double acharya = (Sputa(sputa, "BUDHA") + Sputa(sputa, "GURU")) % 360;
            Assert.InRange(Sputa(Page(host, "Prashna"), "PAKSHANTARA ACHARYA SPUTA"), acharya - 0.01, acharya + 0.01);
        }

        [Fact]
        public void DashaListsTheChartsDashasAndTheirBhuktis()
        {
            // 29 Feb 2000 07:15 war time (06:15 IST) at Kumble: Moon Dhanu 6.14 (Moola), Ketu dasha with 3.77
            // years left, so the birth falls in Ketu-Rahu-Shani.
            DeviceHost host = Open("H");
            Enter(host, 2000, 2, 29, 7, 15, 2);
            host.Tap("btnGo");
            Option(host, "Dasha");
            GridView grid = (GridView)host.Find("gridview");
            string[] cells = Enumerable.Range(0, grid.Adapter.Count).Select(i => ((TextView)grid.Adapter.GetView(i, null, grid)).Text).ToArray();
            Assert.Equal(new[] { "KETHU", "29-02-2000" }, cells.Take(2));
            // Before sunrise it is still Monday night, whose Yamakantaka rises 26 ghatis after sunset.
            double yama = NightLagna(new DateTime(2000, 2, 29), 26, -1);
            Assert.InRange(Sputa("Y " + DroidModel.prashnaModel.yamaKantakaStr, "Y"), yama - 0.05, yama + 0.05);
            Assert.InRange(DateTime.ParseExact(cells[2], "dd-MM-yyyy", null), new DateTime(2003, 12, 3), new DateTime(2003, 12, 13));
            Assert.Equal(new[] { "SHUKRA", "RAVI", "CHANDRA", "KUJA", "RAHU" }, cells.Where((c, i) => i % 3 == 0).Skip(1).Take(5));

            host.Pick("gridview", 0);
            string page = Plain(host.Page);
            Assert.Contains("KETHU RAHU SHANI 29-02-2000", page);
            Assert.EndsWith(cells[2], page.Trim());
            host.Back();
            host.Pick("gridview", 3);
            Assert.Contains("SHUKRA SHUKRA SHUKRA " + cells[2], Plain(host.Page));
        }

        [Fact]
        public void ViewPlaceShowsTheChosenPlace()
        {
            DeviceHost host = Open("P");
            host.Tap("btnPlaceList");
            host.Pick("lstPlaces", 0);
            host.Tap("btnViewPlace");
            Assert.Equal("Place : KUMBLE\nLatitude : 12 : 36 : N\nLongitude : 74 : 56 : E\nZone : 5 : 30 : +", Text(host, "txtPlaceDetails"));
            host.Tap("btnOK");
            Assert.Equal("KUMBLE", Text(host, "btnPlaceList"));
        }

        [Fact]
        public void GoNeedsAPlaceAndShowsErrors()
        {
            DeviceHost host = Open("H");
            host.Tap("btnGo");
            Assert.Contains("[Alert] An Alert: Please select place... [OK]", host.Screen());
            host.Ok();
            Assert.IsType<PrashnaDetail>(host.Top);

            // The calendar tables stop at 1900.
            Enter(host, 1850, 1, 1, 10, 0, 0);
            host.Tap("btnGo");
            Assert.IsType<ShowError>(host.Top);
            Assert.StartsWith("System.Exception: Data Not Found!", Text(host, "txtErr"));
        }

        [Fact]
        public void AMInputMarksTheWrongFieldAndStays()
        {
            DeviceHost host = Open("P");
            host.Tap("btnAMInput");
            // Each bad value (the others valid), a word or a number too long among them, marks its field; the good one is put back. Pruchaka 1 allows janma rashi 1 only.
            foreach (string[] c in new[] { new[] { "txtswarna", "13", "1" }, new[] { "txtPruchaka", "28", "1" }, new[] { "txtTambul", "0", "1" },
                new[] { "txtswarna", "five", "1" }, new[] { "txtTambul", "99999999999", "1" }, new[] { "txtAMNo", "4x4", "444" },
                new[] { "txtAMNo", "44", "444" }, new[] { "txtAMNo", "123", "444" }, new[] { "txtJanmaRashi", "2", "1" }, new[] { "txtSprushtanga", "13", "1" } })
            {
                host.Type(c[0], c[1]);
                host.Tap("bntOKAshtamaga");
                Assert.IsType<AMInput>(host.Top);
                Assert.Contains(c[0] + " EditText \"" + c[1] + "\" bg #ccffccff", host.Screen());
                host.Type(c[0], c[2]);
            }
            host.Tap("bntOKAshtamaga");
            Assert.IsType<PrashnaDetail>(host.Top);
        }
    }
}
