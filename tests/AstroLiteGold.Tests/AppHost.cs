using System;
using System.IO;
using Android.App;
using DroidBL;
using HoroCommon;

namespace AstroLiteGold.Tests
{
    /// <summary>
    /// A new device in its own folder, for tests that drive the app's screens.
    /// </summary>
    internal static class AppHost
    {
        internal static DeviceHost NewDevice()
        {
            string folder = Path.Combine(Path.GetTempPath(), "astrolite-tests", Guid.NewGuid().ToString("N"));
            return new DeviceHost(folder);
        }

        /// <summary>
        /// A device left as EntryNew leaves it once the licence is accepted: the settings file with
        /// its language, ConfigValue.langCode, and the favourites file. The screens behind the
        /// licence are then started directly.
        /// </summary>
        internal static DeviceHost BehindLicence()
        {
            DeviceHost host = NewDevice();
            string settFile = Path.Combine(host.FilesFolder, "UserSetting.xml");
            ConfigValue.langCode = new UserSetting().getDefaultLang(settFile).Substring(0, 3);
            string favFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "LATLON.xml");
            if (!File.Exists(favFile))
            {
                DroidHelper.createFavXML(favFile);
            }
            return host;
        }
    }
}
