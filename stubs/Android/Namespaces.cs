// Stand-in for the Android platform: namespaces the app names in a `using` but takes nothing from.
namespace Android.Text { internal class NamespaceMarker { } }
namespace Android.Preferences { internal class NamespaceMarker { } }
namespace Android.Graphics.Drawables { internal class NamespaceMarker { } }
namespace Java.Util { internal class NamespaceMarker { } }
