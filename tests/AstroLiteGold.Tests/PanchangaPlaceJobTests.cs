/*
 * Walks the panchanga and place screens through a device host: today's card for the default place,
 * the ten-day table, saved favourites, master-place search, map and GPS picks, input checks and
 * saved settings. Small helpers turn what the device prints into strings: list rows, alert lines,
 * the place form's labels and one day's table cells. Sunrise and sunset are checked against NOAA
 * reference times within a minute. The chosen place and the language live in statics that screens
 * share, so each test resets them first.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Graphics;
using Android.Widget;
using DroidBL;
using DroidBL.Model;
using HoroCommon;
using HoroScope;
using HoroScope.Model;
using Xunit;

namespace AstroLiteGold.Tests
{
    public class PanchangaPlaceJobTests
    {
        // A new app process behind the licence: English labels, no place chosen yet.
        private static DeviceHost NewUser()
        {
            DeviceHost host = AppHost.BehindLicence();
            ConfigValue.langCode = "ENG";
            // A fresh PlaceFields means no place is chosen, so a start screen has to fall back to
            // its default place.
            DroidModel.placeFields = new PlaceFields();
            return host;
        }

        private static string Text(DeviceHost host, string id) => ((TextView)host.Find(id)).Text;

        // The rows of the lists on the screen, as the device prints them.
        private static string[] Rows(DeviceHost host) =>
            Regex.Matches(host.Screen(), @"^  \d+: (.*)$", RegexOptions.Multiline).Select(m => m.Groups[1].Value.Trim()).ToArray();

        private static void Alert(DeviceHost host, string msg)
        {
            // The device prints an alert as its title, ": ", the message and " [OK]"; Ok dismisses
            // it so later taps reach the screen below.
            Assert.Contains(": " + msg + " [OK]", host.Screen());
            host.Ok();
        }

        /// <summary>
        /// The labels are joined in this order, giving for example "NEW YORK 40 43 N 74 0 W 5 0 -".
        /// </summary>
        private static string Place(DeviceHost host) =>
            string.Join(" ", new[] { "txtPlaceSearched", "lblLatDeg", "lblLatMt", "lblNS", "lblLongDeg", "lblLongMt", "lblEW", "lblZH", "lblZM", "lblPN" }.Select(id => Text(host, id)));

        // Panchanga page cells for a date: date, soura day, week, sunrise, sunset, tithi, nakshatra, yoga, karana.
        private static string[] Day(DeviceHost host, int y, int m, int d)
        {
            host.Tap("btnDate");
            host.Date(y, m, d);
            host.Tap("btnNPGo");
            // Ten dates in dd-MM-yyyy form, each right after a tag and followed by a space, must
            // appear on the page.
            Assert.Equal(10, Regex.Matches(host.Page, @">\d\d-\d\d-\d{4} ").Count);
            // Single throws unless exactly one row carries the chosen date.
            string row = host.Page.Split("<TR").Single(r => r.Contains(">" + new DateTime(y, m, d).ToString("dd-MM-yyyy") + " "));
            // Splitting on "<TD" and skipping the first piece leaves one string per cell; the
            // regex removes the rest of the opening tag and any inner tags, so index 3 is sunrise,
            // 4 sunset and 5 tithi.
            return Regex.Split(row, "<TD").Skip(1).Select(c => Regex.Replace(c, "^[^>]*>|<[^>]*>", "").Trim()).ToArray();
        }

        // Within a minute of the NOAA solar calculator's time for the same place and zone.
        private static void Near(string noaa, string shown) =>
            Assert.InRange((TimeSpan.Parse(shown) - TimeSpan.Parse(noaa)).Duration().TotalSeconds, 0, 60);

        [Fact]
        public void TodaysPanchangaDrawsTheDefaultPlacesDayAndLinksToNitya()
        {
            DeviceHost host = NewUser();
            host.Start(typeof(CurrentDayPanchanga));
            // With no place chosen, opening today's panchanga sets KUMBLE as the place.
            Assert.Equal("KUMBLE", DroidModel.placeFields.placeName);

            // Today's row of the ten-day panchanga for KUMBLE, drawn on FAR as the screen draws it.
            DataRow r = new NityaPanchangaBL().getPanchanga(5, 30, "+", "N", 74, 56, 12, 36, "E", DateTime.Today, "STANDARD").Tables[0].Rows[0];
            Bitmap far = BitmapFactory.DecodeStream(host.Top.Resources.OpenRawResource(Resource.Drawable.FAR));
            Bitmap expected = Bitmap.CreateBitmap(far.Width, far.Height, far.GetConfig());
            Canvas c = new Canvas(expected);
            // FAR is copied at its own size onto a bitmap of the same size and config.
            c.DrawBitmap(far, new Rect(0, 0, far.Width, far.Height), new Rect(0, 0, far.Width, far.Height), null);
            Paint p = new Paint { TextSize = 21, AntiAlias = true, Dither = true, StrokeJoin = Paint.Join.Bevel, StrokeWidth = 1 };
            p.SetARGB(255, 255, 4, 4);
            p.SetStyle(Paint.Style.FillAndStroke);
            p.SetTypeface(Typeface.CreateFromAsset(host.Top.Assets, "DroidSansFallback.ttf"));
            string[] lines = { "Date", r["Date"] + " (KUMBLE)", "Sunrise", r["Sunrise"] + "", "Tithi", r["Tithi"] + "", "Week", r["Week"] + "",
                "Nakshatra", r["Nak"] + "", "Yoga", r["Yoga"] + "", "Karana", r["Karana"] + "" };
            for (int i = 0; i < lines.Length; i++)
                c.DrawText(lines[i], i % 2 == 0 ? 15 : 178, 65 + 30 * (i / 2), p);
            MemoryStream png = new MemoryStream();
            expected.Compress(Bitmap.CompressFormat.Png, 100, png);
            // The page's base64 image must equal this PNG byte for byte, so any change to the
            // font, size, colour or positions fails here.
            Assert.Equal(png.ToArray(), Convert.FromBase64String(Regex.Match(host.Page, "base64,([^\"]+)").Groups[1].Value));

            host.Link("More");
            Assert.IsType<NityaPanchanga>(host.Top);
            // The place chosen on the card carries over to NityaPanchanga.
            Assert.Equal("KUMBLE", Text(host, "btnPlace"));
        }

        [Fact]
        public void NityaPanchangaGivesTenDaysForTheDateAndPlace()
        {
            DeviceHost host = NewUser();
            host.Start(typeof(NityaPanchanga));
            host.Tap("btnNPGo");
            // GO before any place is chosen only shows the alert.
            Alert(host, "Select Place!...");
            host.Tap("btnPlace");
            host.Pick("lstPlaces", 0);

            // KUMBLE 12°36'N 74°56'E, IST. NOAA: 06:13:35 and 18:43:39. Full moon 23 Apr 2024 23:49 UT = 05:19 IST next day (29:19).
            string[] day = Day(host, 2024, 4, 23);
            Near("06:13:35", day[3]);
            Near("18:43:39", day[4]);
            // 29:20 is past midnight, one minute from the 29:19 reference above.
            Assert.Equal(new[] { "Tuesday", "POURNAMI 57-47(29:20)" }, new[] { day[2], day[5] });
            // The ten days span the full moon, so both the Shukla and the Krishna paksha headers
            // must be on the page.
            Assert.Contains("Shalivahana Shaka 1946 Krodhi Samvathsara Uttarayana Vasantha Ruthu Chaitra Shukla Paksha", host.Page);
            Assert.Contains("Krodhi Samvathsara Uttarayana Vasantha Ruthu Chaitra Krishna Paksha", host.Page);
        }

        [Fact]
        public void FavouritesListTheSavedPlacesAndDeleteRemovesOne()
        {
            DeviceHost host = NewUser();
            host.Start(typeof(NityaPanchanga));
            host.Tap("btnPlace");
            Assert.Equal(new[] { "KUMBLE", "More Places...", "Add New..." }, Rows(host));
            host.Pick("lstPlaces", 0);
            Assert.Equal("KUMBLE", Text(host, "btnPlace"));
            PlaceFields f = DroidModel.placeFields;
            // KUMBLE's values: 12°36', 74°56' and a zone of 5:30.
            Assert.Equal(new double[] { 12, 36, 74, 56, 5, 30 }, new[] { f.latDegree, f.latMinute, f.longDegree, f.longMinute, f.zoneHour, f.zoneMinte });

            host.Tap("btnPlace");
            // Holding a row opens its menu; Delete removes the place from the list and from
            // LATLON.xml in the files folder.
            host.Hold("lstPlaces", 0);
            host.Menu("Delete");
            Alert(host, "Place KUMBLE is deleted!");
            Assert.Equal(new[] { "More Places...", "Add New..." }, Rows(host));
            Assert.DoesNotContain("KUMBLE", File.ReadAllText(System.IO.Path.Combine(host.FilesFolder, "LATLON.xml")));
        }

        [Fact]
        public void SearchPicksAMasterPlaceWhoseZoneCanBeChanged()
        {
            DeviceHost host = NewUser();
            host.Start(typeof(NityaPanchanga));
            host.Tap("btnPlace");
            // Row 1 is "More Places...", which opens the search.
            host.Pick("lstPlaces", 1);
            host.Type("txtSearch", "new");
            host.Tap("btnSearch");
            Assert.Equal(new[] { "NEW DELHI", "NEW YORK" }, Rows(host));
            host.Pick("listView", 1);
            // The master place comes with its west longitude and a "-" zone of 5:00.
            Assert.Equal("NEW YORK 40 43 N 74 0 W 5 0 -", Place(host));
            host.Tap("btnZone");
            // Option 15 is the entry shown as "4 : 00 : -".
            host.Pick("lstOptions", 15);
            Assert.Equal("4 : 00 : -", Text(host, "btnZone"));
            // The favourite is saved before the rename, so the favourites list below shows NEW
            // YORK, while MANHATTAN names only the chosen place.
            host.Tap("btnFav");
            Alert(host, "Succeeded!...");
            host.Type("txtPlaceSearched", "MANHATTAN");
            host.Tap("btnOK");
            Assert.Equal("MANHATTAN", Text(host, "btnPlace"));

            // At UTC-4 NOAA gives 06:27:20 and 19:28:40; new moon 8 Apr 2024 18:21 UT = 14:21.
            string[] day = Day(host, 2024, 4, 8);
            Near("06:27:20", day[3]);
            Near("19:28:40", day[4]);
            // 14:22 is one minute from the new moon time above.
            Assert.Equal("AMAVASYA 19-48(14:22)", day[5]);
            host.Start(typeof(FavoritePlace));
            Assert.Equal(new[] { "KUMBLE", "NEW YORK", "More Places...", "Add New..." }, Rows(host));
        }

        [Fact]
        public void SearchTakesAPointAndNameFromTheMap()
        {
            DeviceHost host = NewUser();
            host.Start(typeof(NityaPanchanga));
            host.Tap("btnPlace");
            host.Pick("lstPlaces", 1);
            host.Tap("btnMap");
            // A map link gives the picked point as latitude and longitude.
            host.Link("map:-33.87,151.21");
            host.Type("txtMapName", "SYDNEY HARBOUR");
            host.Tap("btnMapOK");
            host.Tap("btnZone");
            host.Pick("lstOptions", 66);
            // Minutes are rounded: 0.87 × 60 = 52.2 shows as 52 and 0.21 × 60 = 12.6 as 13; the
            // negative latitude shows as S.
            Assert.Equal("SYDNEY HARBOUR 33 52 S 151 13 E 10 00 +", Place(host));
            host.Tap("btnOK");
            Assert.Equal("SYDNEY HARBOUR", Text(host, "btnPlace"));

            // NOAA at UTC+10: 07:00:14 and 16:54:09. Full moon 22 Jun 2024 01:08 UT = 11:08.
            string[] day = Day(host, 2024, 6, 22);
            Near("07:00:14", day[3]);
            Near("16:54:09", day[4]);
            // StartsWith lets anything follow, and "11:9" shows the minute without padding.
            Assert.StartsWith("POURNAMI 10-22(11:9)", day[5]);
        }

        [Fact]
        public void SearchChecksShowTheirAlerts()
        {
            DeviceHost host = NewUser();
            host.Start(typeof(PlaceSearch));
            host.Tap("btnSearch");
            Alert(host, "Please enter value!...");
            host.Type("txtSearch", "K");
            host.Tap("btnSearch");
            Alert(host, "Please enter 2 characters!...");
            host.Tap("btnOK");
            // Each check shows its own alert: an empty search, one character, OK with no name,
            // then below a typed name with no match, the map point named "by map 1", a place with
            // no zone and a place already saved.
            Alert(host, "Please enter place name!...");
            host.Type("txtPlaceSearched", "NOWHERE");
            host.Tap("btnFav");
            Alert(host, "Please select valid place!...");
            host.Tap("btnMap");
            host.Link("map:12.6,74.93");
            host.Type("txtMapName", "by map 1");
            host.Tap("btnMapOK");
            host.Tap("btnOK");
            Alert(host, "Please choose different name!...");
            host.Type("txtPlaceSearched", "HILL");
            host.Tap("btnOK");
            Alert(host, "Please select valid zone!...");
            host.Type("txtSearch", "KUMBL");
            host.Tap("btnSearch");
            host.Pick("listView", 0);
            host.Tap("btnFav");
            // KUMBLE is already a favourite, so adding it again is refused.
            Alert(host, "Already exists!...");
        }

        [Fact]
        public void AddPlaceSavesTheGpsFixAsAFavourite()
        {
            DeviceHost host = NewUser();
            host.Start(typeof(FavoritePlace));
            // Row 2 is "Add New...", which opens AddPlace.
            host.Pick("lstPlaces", 2);
            host.Type("txtName", "MANIPAL");
            host.GpsOn = false;
            host.Tap("bntGetPosition");
            Alert(host, "Please enable GPS!");
            host.GpsOn = true;
            // The fix gives 0.3525 × 60 = 21.15 and 0.7928 × 60 = 47.57 minutes, stored below as
            // 21 and 47.
            host.Gps(13.3525, 74.7928);
            host.Tap("bntGetPosition");
            host.Tap("bntZoneTime");
            // Option 47 is the entry stored as 5 30 +.
            host.Pick("lstOptions", 47);
            host.Tap("bntSavePlace");
            Assert.Contains("Succeeded!", host.Toasts);
            Assert.Null(host.Top);
            // Saving shows the toast, closes the screen and leaves no location listener
            // registered.
            Assert.Equal(0, host.LocationListeners);

            host.Start(typeof(FavoritePlace));
            Assert.Equal(new[] { "KUMBLE", "MANIPAL", "More Places...", "Add New..." }, Rows(host));
            host.Pick("lstPlaces", 1);
            PlaceFields f = DroidModel.placeFields;
            Assert.Equal("13 21 N 74 47 E 5 30 +", string.Join(" ", f.latDegree, f.latMinute, f.northSouth, f.longDegree, f.longMinute, f.eastWest, f.zoneHour, f.zoneMinte, f.posNeg));
        }

        [Fact]
        public void AddPlaceMarksTheFirstWrongField()
        {
            DeviceHost host = NewUser();
            host.Start(typeof(AddPlace));
            foreach (var (id, bad, good) in new[] { ("txtName", "", "X"), ("txtlatdeg", "91", "12"), ("txtlatdeg", "12.5", "12"), ("txtlatmin", "60", "30"),
                ("txtlatMeridean", "", "N"), ("txtlongDeg", "181", "75"), ("txtlongmin", "60", "0") })
            {
                // Every field before this one already holds a good value, so the bad one is the
                // first wrong field and the only one the screen shows in the marked background.
                host.Type(id, bad);
                host.Tap("bntSavePlace");
                // "12.5" is refused like 91 degrees or 60 minutes: degrees must be whole numbers.
                Assert.Contains(id + " EditText \"" + bad + "\" bg #ccffccff", host.Screen());
                host.Type(id, good);
            }
            host.Tap("bntSavePlace");
            // A missing east or west is reported by an alert, not by marking the field.
            Alert(host, "Please select East or West");
            host.Type("txtlongMeridean", "E");
            host.Tap("bntSavePlace");
            Alert(host, "Please select zone time");
        }

        [Fact]
        public void SettingsKeepLanguageAndDefaultPlaceForTheNextStart()
        {
            DeviceHost host = NewUser();
            host.Start(typeof(UserSettings));
            Assert.Equal("KUMBLE", Text(host, "txtDefPlace"));
            // A new user starts with KANNADA as the language.
            Assert.Equal("KANNADA", ((Spinner)host.Find("spinLang")).SelectedItem.ToString());
            host.Tap("btnDefPlace");
            host.Pick("lstPlaces", 1);
            host.Type("txtSearch", "UDU");
            host.Tap("btnSearch");
            host.Pick("listView", 0);
            host.Tap("btnOK");
            Assert.Equal("UDUPI", Text(host, "txtDefPlace"));
            host.Pick("spinLang", 0);
            host.Tap("btnSave");

            // The next start reads the language as EntryNew does; today's panchanga takes the default place.
            ConfigValue.langCode = new UserSetting().getDefaultLang(System.IO.Path.Combine(host.FilesFolder, "UserSetting.xml")).Substring(0, 3);
            Assert.Equal("ENG", ConfigValue.langCode);
            // Resetting the place makes CurrentDayPanchanga take the saved default, UDUPI, rather
            // than one left by this test.
            DroidModel.placeFields = new PlaceFields();
            host.Start(typeof(CurrentDayPanchanga));
            Assert.Equal("UDUPI 13 20", DroidModel.placeFields.placeName + " " + DroidModel.placeFields.latDegree + " " + DroidModel.placeFields.latMinute);
        }
    }
}
