// Stand-in for the Android platform: the phone, which runs the activities and answers the device's commands.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Android.Content;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Telephony;
using Android.Views;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;

namespace Android.App
{
    public class DeviceHost
    {
        [ThreadStatic]
        internal static DeviceHost current;
        private readonly List<Activity> stack = new List<Activity>();
        private readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();
        internal readonly List<Dialog> dialogs = new List<Dialog>();
        internal readonly List<ILocationListener> listeners = new List<ILocationListener>();
        internal Location fix;
        private ContextMenu menu;
        private Activity menuOwner;
        private int uiThread;
        private int toastsShown, smsShown, buzzesShown;

        // The app's own folder (Personal, HOME) is <deviceFolder>/files.
        public DeviceHost(string deviceFolder)
        {
            DeviceFolder = Path.GetFullPath(deviceFolder);
            FilesFolder = Path.Combine(DeviceFolder, "files");
            Directory.CreateDirectory(FilesFolder);
            Environment.SetEnvironmentVariable("HOME", FilesFolder);
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", FilesFolder);
        }

        public string DeviceFolder { get; }

        public string FilesFolder { get; }

        public Activity Top => stack.LastOrDefault();

        public List<string> Toasts { get; } = new List<string>();

        // "to: text", also appended to <deviceFolder>/outbox.txt.
        public List<string> Outbox { get; } = new List<string>();

        public List<long> Buzzes { get; } = new List<long>();

        public bool GpsOn { get; set; } = true;

        // Listeners that get the next fix.
        public int LocationListeners => listeners.Count;

        // The HTML of the page the top activity's WebView shows.
        public string Page => WebPage()?.page;

        public Activity Start(Type activityType, Intent intent = null)
        {
            intent = intent ?? new Intent();
            intent.type = activityType;
            Activity started = null;
            Run(() => started = Launch(null, intent, -1));
            return started;
        }

        // The view with that Resource.Id name in the top activity, or null.
        public View Find(string idName) => Top?.FindViewById(Top.ResId("Id", idName));

        public void Tap(string idName) => Run(() =>
        {
            View view = Touch(idName);
            if (view is RadioButton radio)
            {
                foreach (RadioButton other in radio.parent?.children.OfType<RadioButton>() ?? Enumerable.Empty<RadioButton>())
                {
                    other.Checked = false;
                }
                radio.Checked = true;
            }
            view.PerformClick();
        });

        public void Type(string idName, string text) => Run(() => ((EditText)Touch(idName)).Text = text);

        // A list or grid item click, or a spinner selection.
        public void Pick(string idName, int n) => Run(() =>
        {
            var view = (AdapterView)Touch(idName);
            if (n < 0 || n >= view.Adapter.Count)
            {
                throw new InvalidOperationException(idName + " has no item " + n);
            }
            if (view is Spinner spinner)
            {
                spinner.SetSelection(n);
            }
            else
            {
                view.PerformItemClick(view.Adapter.GetView(n, null, view), n);
            }
        });

        // A long press on item n of a list registered for a context menu; Menu(title) then picks from the menu.
        public void Hold(string idName, int n) => Run(() =>
        {
            var view = (AdapterView)Touch(idName);
            if (!view.contextMenu)
            {
                throw new InvalidOperationException(idName + " has no context menu");
            }
            var m = new ContextMenu { info = new AdapterView.AdapterContextMenuInfo(n) };
            Top.OnCreateContextMenu(m, view, m.info);
            if (m.items.Count > 0)
            {
                menu = m;
                menuOwner = Top;
            }
        });

        public void Menu(string title) => Run(() =>
        {
            IMenuItem item = menu?.items.FirstOrDefault(i => string.Equals(i.ToString(), title, StringComparison.OrdinalIgnoreCase))
                ?? throw new InvalidOperationException("no menu item " + title);
            menu = null;
            menuOwner.OnContextItemSelected(item);
        });

        public void Date(int year, int month, int day) => Run(() =>
        {
            var picker = Answer<DatePickerDialog>("date picker");
            picker.date = new DateTime(year, month, day);
            picker.Press();
        });

        public void Time(int hour, int minute) => Run(() =>
        {
            var picker = Answer<TimePickerDialog>("time picker");
            picker.hour = hour;
            picker.minute = minute;
            picker.Press();
        });

        // The open dialog's button: an alert's handler, or a picker's value as it stands.
        public void Ok() => Run(() => Answer<Dialog>("dialog").Press());

        public void Link(string url) => Run(() => (WebPage() ?? throw new InvalidOperationException("no page shown")).Follow(url));

        public void Gps(double latitude, double longitude) => Run(() =>
        {
            fix = new Location(latitude, longitude);
            foreach (ILocationListener listener in listeners.ToList())
            {
                listener.OnLocationChanged(fix);
            }
        });

        public void Back() => Run(() =>
        {
            if (menu != null)
            {
                menu = null;
            }
            else if (OpenDialog != null)
            {
                OpenDialog.Dismiss();
            }
            else
            {
                Top?.Finish();
            }
        });

        // What the device prints: the top activity, its views with ids, the open dialog, and new toasts, SMS and buzzes.
        public string Screen()
        {
            var sb = new StringBuilder();
            Activity top = Top;
            if (top == null)
            {
                sb.AppendLine("(no activity)");
            }
            else
            {
                sb.AppendLine("== " + top.GetType().GetCustomAttribute<ActivityAttribute>()?.Label + " ==");
                foreach (View view in Tree(top.content).Where(v => v.Id != 0))
                {
                    Describe(top, view, sb);
                }
                foreach (Dialog dialog in dialogs.Where(d => d.context == top))
                {
                    sb.AppendLine(dialog.Describe());
                }
                if (menu != null)
                {
                    sb.AppendLine("[Menu] " + menu.header + ": " + string.Join(" | ", menu.items));
                }
            }
            Toasts.Skip(toastsShown).ToList().ForEach(t => sb.AppendLine("* toast: " + t));
            Outbox.Skip(smsShown).ToList().ForEach(s => sb.AppendLine("* sms to " + s));
            Buzzes.Skip(buzzesShown).ToList().ForEach(b => sb.AppendLine("* buzz " + b + " ms"));
            toastsShown = Toasts.Count;
            smsShown = Outbox.Count;
            buzzesShown = Buzzes.Count;
            return sb.ToString();
        }

        private void Describe(Activity top, View view, StringBuilder sb)
        {
            string name = top.ResName("Id", view.Id);
            sb.Append(name).Append(' ').Append(view.GetType().Name);
            if (view is TextView text)
            {
                sb.Append(" \"").Append(text.Text).Append('"');
            }
            if (view is RadioButton radio && radio.Checked)
            {
                sb.Append(" (checked)");
            }
            if (view is ImageView image && image.image != 0)
            {
                sb.Append(" @drawable/").Append(top.ResName("Drawable", image.image));
            }
            if (view is Spinner spinner && spinner.SelectedItem != null)
            {
                sb.Append(" \"").Append(spinner.SelectedItem).Append('"');
            }
            if (view.background.HasValue && view.background.Value.argb != 0xffffffff)
            {
                sb.Append(" bg ").Append(view.background.Value);
            }
            if (view.Visibility != ViewStates.Visible)
            {
                sb.Append(" (hidden)");
            }
            sb.AppendLine();
            if (view is AdapterView list && list.Adapter != null)
            {
                for (int i = 0; i < list.Adapter.Count; i++)
                {
                    View row = list.Adapter.GetView(i, null, list);
                    sb.AppendLine("  " + i + ": " + string.Join(" | ", Tree(row).OfType<TextView>().Select(t => t.Text)));
                }
            }
            if (view is WebView web && web.page != null)
            {
                string file = Path.Combine(DeviceFolder, name + ".html");
                string page = web.baseUrl != null && web.baseUrl.StartsWith(WebView.AssetUrl)
                    ? "<base href=\"" + new Uri(top.AppFile("Assets") + "/").AbsoluteUri + "\">" + web.page : web.page;
                File.WriteAllText(file, page);
                sb.AppendLine("  page: " + file);
                foreach (string line in PageText(web.page))
                {
                    sb.AppendLine("  | " + line);
                }
            }
        }

        private static IEnumerable<string> PageText(string html)
        {
            string s = Regex.Replace(html, @"<(script|style)\b.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<img\b[^>]*>", "[image]", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</t[dh]>", "  ", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<(br|/p|/tr|/h\d|/div|/li|/table)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", ""));
            return s.Split('\n').Select(l => Regex.Replace(l, @"\s+", " ").Trim()).Where(l => l.Length > 0);
        }

        private static IEnumerable<View> Tree(View view) =>
            view == null ? Enumerable.Empty<View>() : new[] { view }.Concat((view as ViewGroup)?.children.SelectMany(Tree) ?? Enumerable.Empty<View>());

        private WebView WebPage() => Top == null ? null : Tree(Top.content).OfType<WebView>().FirstOrDefault(w => w.page != null);

        private Dialog OpenDialog => dialogs.LastOrDefault(d => d.context == Top);

        // A view the user can touch: shown, and no dialog or menu in front of it.
        private View Touch(string idName)
        {
            if (menu != null || OpenDialog != null)
            {
                throw new InvalidOperationException("a dialog is open: answer it or go back");
            }
            View view = Find(idName) ?? throw new InvalidOperationException("no " + idName + " on this screen");
            if (view.Visibility != ViewStates.Visible)
            {
                throw new InvalidOperationException(idName + " is hidden");
            }
            return view;
        }

        private T Answer<T>(string what) where T : Dialog
        {
            T dialog = OpenDialog as T ?? throw new InvalidOperationException("no " + what + " open");
            dialog.Dismiss();
            return dialog;
        }

        // Runs a command on this thread as the phone's UI thread, then whatever it posted (starts, finishes, async completions).
        private void Run(Action command)
        {
            SynchronizationContext old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            current = this;
            uiThread = Environment.CurrentManagedThreadId;
            try
            {
                command();
                while (queue.TryDequeue(out Action next))
                {
                    next();
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(old);
            }
        }

        internal bool OnUiThread => Environment.CurrentManagedThreadId == uiThread;

        internal void Post(Action action) => queue.Enqueue(action);

        internal Activity Launch(Activity caller, Intent intent, int requestCode)
        {
            var activity = (Activity)Activator.CreateInstance(intent.type);
            activity.host = this;
            activity.Intent = intent;
            activity.caller = caller;
            activity.requestCode = requestCode;
            stack.Add(activity);
            // Only OnCreate runs on launch in this host; Android goes on to call OnStart and
            // OnResume.
            activity.OnCreate(null);
            return activity;
        }

        internal void Close(Activity activity)
        {
            stack.Remove(activity);
            // Android calls OnPause and OnStop before OnDestroy; this host calls only OnDestroy.
            activity.OnDestroy();
            dialogs.RemoveAll(d => d.context == activity);
            if (menuOwner == activity)
            {
                menu = null;
            }
            if (activity.requestCode >= 0 && stack.Contains(activity.caller))
            {
                activity.caller.OnActivityResult(activity.requestCode, activity.resultCode, activity.resultData);
            }
        }

        internal Java.Lang.Object Service(string name)
        {
            switch (name)
            {
                case Context.VibratorService: return new Vibrator(this);
                case Context.InputMethodService: return new InputMethodManager();
                case Context.LocationService: return new LocationManager(this);
                case Context.TelephonyService: return new TelephonyManager();
                case Context.ConnectivityService: return new ConnectivityManager();
                default: return null;
            }
        }

        internal void Send(string to, string text)
        {
            Outbox.Add(to + ": " + text);
            File.AppendAllText(Path.Combine(DeviceFolder, "outbox.txt"), to + ": " + text + "\n");
        }

        // Made on first use and kept, as Android keeps it.
        internal string AndroidId()
        {
            string file = Path.Combine(DeviceFolder, "android_id");
            if (!File.Exists(file))
            {
                File.WriteAllText(file, RandomNumberGenerator.GetHexString(16, true));
            }
            return File.ReadAllText(file);
        }

        private sealed class UiContext : SynchronizationContext
        {
            private readonly DeviceHost host;

            public UiContext(DeviceHost host)
            {
                this.host = host;
            }

            public override void Post(SendOrPostCallback d, object state) => host.Post(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
