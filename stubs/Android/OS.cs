// Stand-in for the Android platform: Android.OS and Android.Runtime.
using System;
using Android.App;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        internal Bundle()
        {
        }
    }

    public interface IBinder
    {
    }

    public class Vibrator : Java.Lang.Object
    {
        private readonly DeviceHost host;

        internal Vibrator(DeviceHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// Only records the duration in the device's Buzzes list. Nothing vibrates.
        /// </summary>
        public void Vibrate(long milliseconds) => host.Buzzes.Add(milliseconds);
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
