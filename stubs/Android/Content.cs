// Stand-in for the Android platform: contexts, intents, and the app's assets and resources beside its assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string VibratorService = "vibrator";
        public const string InputMethodService = "input_method";
        public const string LocationService = "location";
        public const string TelephonyService = "phone";
        public const string ConnectivityService = "connectivity";

        internal DeviceHost host;

        internal Context()
        {
        }

        public Res.AssetManager Assets => new Res.AssetManager(this);

        public Res.Resources Resources => new Res.Resources(this);

        public ContentResolver ContentResolver => new ContentResolver(host);

        public Java.IO.File GetFileStreamPath(string name) => new Java.IO.File(Path.Combine(host.FilesFolder, name));

        public Java.Lang.Object GetSystemService(string name) => host.Service(name);

        public void StartActivity(Intent intent) => host.Post(() => host.Launch(this as Activity, intent, -1));

        // The app's Resource class is <activity's namespace>.Resource in the activity's assembly.
        internal string ResName(string kind, int id) => ResFields(kind).First(f => (int)f.GetValue(null) == id).Name;

        internal int ResId(string kind, string name) =>
            (int)(ResFields(kind).FirstOrDefault(f => f.Name == name) ?? throw new InvalidOperationException("no Resource." + kind + "." + name)).GetValue(null);

        private IEnumerable<FieldInfo> ResFields(string kind) =>
            GetType().Assembly.GetType(GetType().Namespace + ".Resource").GetNestedType(kind).GetFields(BindingFlags.Public | BindingFlags.Static);

        internal string AppFile(params string[] parts) => Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), Path.Combine(parts));
    }

    public class Intent : Java.Lang.Object
    {
        internal Type type;
        private readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent()
        {
        }

        public Intent(Context packageContext, Type type)
        {
            this.type = type;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out string value) ? value : null;
    }

    public class DialogClickEventArgs : EventArgs
    {
        internal DialogClickEventArgs()
        {
        }
    }

    public class ContentResolver : Java.Lang.Object
    {
        internal readonly DeviceHost host;

        internal ContentResolver(DeviceHost host)
        {
            this.host = host;
        }
    }
}

namespace Android.Content.Res
{
    public enum Access
    {
        Streaming = 3
    }

    public class AssetManager : Java.Lang.Object
    {
        private readonly Context context;

        internal AssetManager(Context context)
        {
            this.context = context;
        }

        internal string FilePath(string fileName) => context.AppFile("Assets", fileName);

        /// <summary>
        /// accessMode is ignored, and the file is read from the Assets folder beside the assembly
        /// rather than from the app package as on Android.
        /// </summary>
        public Stream Open(string fileName, Access accessMode) => File.OpenRead(FilePath(fileName));
    }

    public class Resources : Java.Lang.Object
    {
        private readonly Context context;

        internal Resources(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// Only drawables are found here: the id is looked up in Resource.Drawable and read as a
        /// .png under Resources/drawable, whereas Android opens any raw resource by its id.
        /// </summary>
        public Stream OpenRawResource(int id) => File.OpenRead(context.AppFile("Resources", "drawable", context.ResName("Drawable", id) + ".png"));
    }
}
