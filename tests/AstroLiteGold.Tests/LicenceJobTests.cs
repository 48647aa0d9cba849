/*
 * Drives the licence screen and the main menu as a device would, through DeviceHost: launching,
 * tapping, typing, and reading alerts, toasts and the SMS outbox. Launch finds the MainLauncher
 * activity by reflection and starts it in a new device folder. Licensed sets ConfigValue.products
 * before launching, then closes the Licence screen with an Ok result, so the tests see the menu
 * the app builds for those products.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Provider;
using Android.Views;
using Android.Widget;
using HoroCommon;
using Xunit;

namespace AstroLiteGold.Tests
{
    // The licence paths as the device drives them; no test makes a key or a licence file.
    public class LicenceJobTests
    {
        // The app started as the device starts it: its MainLauncher activity, in a new folder.
        private static DeviceHost Launch()
        {
            DeviceHost host = AppHost.NewDevice();
            // Reflection picks the first activity whose ActivityAttribute has MainLauncher set, so
            // the test starts the same screen the device would.
            host.Start(typeof(EntryNew).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
            return host;
        }

        private static string Text(DeviceHost host, string id) => ((TextView)host.Find(id)).Text;

        // The open alert's message, answered with OK.
        private static string Alert(DeviceHost host)
        {
            string line = host.Screen().Split('\n').Single(l => l.StartsWith("[Alert]"));
            host.Ok();
            // For "[Alert] An Alert: Please select place... [OK]", the 18-character prefix and the
            // 5-character " [OK]" are cut off (18 + 5 = 23), leaving only the message.
            return line.Substring(18, line.Length - 23);
        }

        [Fact]
        public void StartWithoutLicenceShowsActivationForm()
        {
            DeviceHost host = Launch();
            Assert.IsType<Licence>(host.Top);
            foreach (string id in new[] { "txtName", "txtMobNo", "txtActKey", "txtCustId", "txtProCode" })
                Assert.Equal("", Text(host, id));
            // Going back from the Licence screen without a licence closes the app, so no activity
            // is left on top.
            host.Back();
            Assert.Null(host.Top);
        }

        [Fact]
        public void RequestKeySendsTheRequestCodeBySmsAndToTheService()
        {
            DeviceHost host = Launch();
            host.Type("txtName", "ASH");
            host.Tap("btnReqActKey");
            // A three-letter name is refused, since at least four characters are required.
            Assert.Equal("Please enter name! (Minimum 4 Characters)", Alert(host));
            host.Type("txtName", "ASHA");
            host.Type("txtMobNo", "98765432101234");
            host.Tap("btnReqActKey");
            Assert.Equal("Please enter valid mobile no!", Alert(host));
            // Neither refused request sends anything.
            Assert.Empty(host.Outbox);

            host.Type("txtMobNo", "9876543210");
            host.Tap("btnReqActKey");
            string id = Settings.Secure.GetString(host.Top.ContentResolver, Settings.Secure.AndroidId).PadLeft(16, '2').ToUpper();
            // The Android ID is left-padded to 16 characters with '2' and uppercased; each hex
            // digit then picks the letter at that index of the 16-letter table, so the code is
            // always 16 letters.
            string code = string.Concat(id.Select(c => "LJAVIXCZNWPMDOHS"[Convert.ToInt32(c.ToString(), 16)]));
            // Two messages are sent, each with its own spacing around the name, and they are
            // expected in this order.
            Assert.Equal(new[] { "5550100123: Request : " + code + "-ASHA", "9876543210: Request : " + code + " - ASHA" }, host.Outbox);
            Assert.Equal("Sent, Wait for reply!" + code, host.Toasts.Single());
            // Once sent, the request button is hidden, so the request cannot be sent a second
            // time.
            Assert.Equal(ViewStates.Invisible, host.Find("btnReqActKey").Visibility);
        }

        [Fact]
        public void OnlineIsRefusedAndTheFormStays()
        {
            DeviceHost host = Launch();
            host.Tap("btnOnline");
            Assert.Equal("Please enter name! (Minimum 4 Characters)", Alert(host));
            Assert.IsType<Licence>(host.Top);
            Assert.Equal("", Text(host, "txtActKey"));
            // A refused online attempt writes nothing into the app's files folder.
            Assert.Empty(Directory.GetFiles(host.FilesFolder));
        }

        [Fact]
        public void ActivateChecksEachFieldAndTheThirdInvalidKeyClosesTheApp()
        {
            DeviceHost host = Launch();
            host.Type("txtName", "ASHA");
            // Each tap fails on the first field still empty; filling that field moves the check on
            // to the next one.
            foreach ((string field, string message) in new[] { ("txtActKey", "Enter Key!"), ("txtCustId", "Enter CustomerId!"), ("txtProCode", "Invalid Product Code!") })
            {
                host.Tap("btnActivate");
                Assert.Equal(message, Alert(host));
                host.Type(field, field == "txtProCode" ? "F" : "1234");
            }
            // The first two wrong keys only raise an alert; the third tap below closes the app.
            for (int i = 0; i < 2; i++)
            {
                host.Tap("btnActivate");
                Assert.Equal("InvalidKey!", Alert(host));
            }
            host.Tap("btnActivate");
            Assert.Null(host.Top);
            Assert.Empty(Directory.GetFiles(host.FilesFolder));
        }

        // The test's own start behind the check: products as getLicenceState leaves them, and the
        // Licence screen closed with Ok and a Name.
        private static DeviceHost Licensed(string products)
        {
            // Products are set before launch because the menu is built from them at start.
            ConfigValue.products = products;
            DeviceHost host = Launch();
            Intent ok = new Intent();
            ok.PutExtra("Name", "ASHA");
            ok.PutExtra("OK", "OK");
            // Returning Ok with a Name from the Licence screen stands in for a successful
            // activation, and Back hands that result to EntryNew.
            host.Top.SetResult(Result.Ok, ok);
            host.Back();
            return host;
        }

        private static string[] Menu(DeviceHost host)
        {
            // The adapter is cast to the app's own list adapter to read each item's Caption.
            var adapter = (EntryNew.CustomListAdapter)((ListView)host.Find("MainScreenlist")).Adapter;
            return Enumerable.Range(0, adapter.Count).Select(i => adapter.GetItemAtPosition(i).Caption).ToArray();
        }

        [Fact]
        public void MenuListsTheProductsHeldAndOpensTheirScreens()
        {
            // Only the held products get menu items; Setting and Close are always appended.
            Assert.Equal(new[] { "Ashtamangala", "Nitya Panchanga", "Setting", "Close" }, Menu(Licensed("AM-NP-")));

            DeviceHost host = Licensed("HO-AM-MM-NP-");
            Assert.Equal("Licensee : ASHA", Text(host, "txtViewLic"));
            // After the licensed launch, the language code is KAN, even though other tests set
            // ENG.
            Assert.Equal("KAN", ConfigValue.langCode);
            Assert.True(File.Exists(Path.Combine(host.FilesFolder, "LATLON.xml")));
            Assert.Equal(new[] { "Horoscope", "Ashtamangala", "Match Making", "Nitya Panchanga", "Setting", "Close" }, Menu(host));
            // Horoscope and Ashtamangala both open PrashnaDetail.
            Type[] screens = { typeof(PrashnaDetail), typeof(PrashnaDetail), typeof(MatchDetails), typeof(CurrentDayPanchanga), typeof(UserSettings) };
            for (int i = 0; i < screens.Length; i++)
            {
                // PrashnaDetail may ask the licence again: going back closes both, so pick again.
                do
                {
                    if (host.Top is Licence)
                        host.Back();
                    host.Pick("MainScreenlist", i);
                }
                while (host.Top is Licence);
                Assert.IsType(screens[i], host.Top);
                host.Back();
                Assert.IsType<EntryNew>(host.Top);
            }
            // Item 5 is Close, and picking it leaves no activity open.
            host.Pick("MainScreenlist", 5);
            Assert.Null(host.Top);
        }
    }
}
