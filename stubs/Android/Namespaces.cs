// Stand-in for the Android platform: namespaces the app names in a `using` but takes nothing from.
namespace Android.App { internal class NamespaceMarker { } }
namespace Android.Content { internal class NamespaceMarker { } }
namespace Android.Graphics { internal class NamespaceMarker { } }
namespace Android.OS { internal class NamespaceMarker { } }
namespace Android.Runtime { internal class NamespaceMarker { } }
namespace Android.Views { internal class NamespaceMarker { } }
namespace Android.Widget { internal class NamespaceMarker { } }
namespace Android.Text { internal class NamespaceMarker { } }
namespace Android.Provider { internal class NamespaceMarker { } }
namespace Java.Util { internal class NamespaceMarker { } }
