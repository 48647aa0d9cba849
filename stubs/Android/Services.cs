// Stand-in for the Android platform: the phone's services (location, telephony, settings, network).
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Locations
{
    public enum Availability
    {
    }

    public enum Accuracy
    {
        NoRequirement = 0
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);

        void OnProviderDisabled(string provider);

        void OnProviderEnabled(string provider);

        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public class Location : Java.Lang.Object
    {
        internal Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    public class Criteria : Java.Lang.Object
    {
        public Accuracy Accuracy { get; set; }
    }

    public class Geocoder : Java.Lang.Object
    {
        public Geocoder(Context context)
        {
        }
    }

    // GPS, on until the device's "gps off"; its last fix is the one the device's gps command gave.
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        private readonly DeviceHost host;

        internal LocationManager(DeviceHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// The criteria are ignored. The answer is gps, or null when enabledOnly is set while GPS
        /// is off.
        /// </summary>
        public string GetBestProvider(Criteria criteria, bool enabledOnly) => enabledOnly && !host.GpsOn ? null : GpsProvider;

        // Like Android, a listener asked again keeps one registration, and no provider throws.
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            if (provider == null)
            {
                throw new ArgumentException("invalid provider: null");
            }
            // minTime and minDistance are ignored. Any provider name other than null is accepted,
            // whereas Android throws for a provider it does not have.
            if (!host.listeners.Contains(listener))
            {
                host.listeners.Add(listener);
            }
        }

        public void RemoveUpdates(ILocationListener listener) => host.listeners.Remove(listener);

        public bool IsProviderEnabled(string provider) => provider == GpsProvider && host.GpsOn;

        public Location GetLastKnownLocation(string provider) => provider == GpsProvider ? host.fix : null;
    }
}

namespace Android.Telephony
{
    // A phone without a phone module: no device id.
    public class TelephonyManager : Java.Lang.Object
    {
        internal TelephonyManager()
        {
        }

        public string DeviceId => null;
    }

    public class SmsManager : Java.Lang.Object
    {
        private SmsManager()
        {
        }

        public static SmsManager Default => new SmsManager();

        /// <summary>
        /// The service-centre address and both PendingIntents are ignored. The text goes straight
        /// to the device's Send, and no sent or delivery intent fires.
        /// </summary>
        public void SendTextMessage(string destinationAddress, string scAddress, string text, PendingIntent sentIntent, PendingIntent deliveryIntent) =>
            DeviceHost.current.Send(destinationAddress, text);
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? resolver.host.AndroidId() : null;
        }
    }
}

namespace Android.Net
{
    // One Wi-Fi network, connected.
    public class ConnectivityManager : Java.Lang.Object
    {
        internal ConnectivityManager()
        {
        }

        public NetworkInfo[] GetAllNetworkInfo() => new[] { new NetworkInfo() };
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo()
        {
        }

        public string TypeName => "WIFI";

        public bool IsConnected => true;
    }
}
