// Stand-in for the Android platform: activities and dialogs, run by DeviceHost.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public string Icon { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    public class Activity : Context
    {
        internal View content;
        internal Activity caller;
        internal int requestCode = -1;
        internal Result resultCode = Result.Canceled;
        internal Intent resultData;
        internal bool finishing;
        private readonly Dictionary<int, Dialog> managedDialogs = new Dictionary<int, Dialog>();

        public Intent Intent { get; set; }

        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected internal virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        protected internal virtual void OnDestroy()
        {
        }

        protected internal virtual Dialog OnCreateDialog(int id) => null;

        public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
        }

        public virtual bool OnContextItemSelected(IMenuItem item) => false;

        public void SetContentView(int layoutResID) => content = LayoutInflater.Inflate(layoutResID, null, false);

        public View FindViewById(int id) => content?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        // Like Android, a start or a finish takes effect once the running handler has returned.
        public void StartActivityForResult(Intent intent, int requestCode) => host.Post(() => host.Launch(this, intent, requestCode));

        public void SetResult(Result resultCode, Intent data)
        {
            this.resultCode = resultCode;
            resultData = data;
        }

        public void Finish()
        {
            if (!finishing)
            {
                finishing = true;
                host.Post(() => host.Close(this));
            }
        }

        /// <summary>
        /// Unlike Android, no OnPrepareDialog call comes before each show here, so a dialog made
        /// once for an id is shown again exactly as it was left.
        /// </summary>
        public void ShowDialog(int id)
        {
            if (!managedDialogs.TryGetValue(id, out Dialog dialog) && (dialog = OnCreateDialog(id)) != null)
            {
                managedDialogs[id] = dialog;
            }
            dialog?.Show();
        }

        public void RegisterForContextMenu(View view) => view.contextMenu = true;

        public void RunOnUiThread(Action action)
        {
            if (host.OnUiThread)
            {
                action();
            }
            else
            {
                host.Post(action);
            }
        }
    }

    public class Dialog : Java.Lang.Object
    {
        internal readonly Context context;
        internal string title;

        internal Dialog(Context context)
        {
            this.context = context;
        }

        public bool IsShowing => context.host.dialogs.Contains(this);

        public void SetTitle(string title) => this.title = title;

        public void Show()
        {
            Dismiss();
            context.host.dialogs.Add(this);
        }

        public void Dismiss() => context.host.dialogs.Remove(this);

        // What the dialog's positive button does.
        internal virtual void Press()
        {
        }

        internal virtual string Describe() => "[Dialog] " + title;
    }

    public class AlertDialog : Dialog
    {
        private string message;
        private string button;
        private EventHandler<DialogClickEventArgs> handler;

        internal AlertDialog(Context context) : base(context)
        {
        }

        /// <summary>
        /// The icon is ignored in this stub, while Android shows it beside the dialog's title.
        /// </summary>
        public void SetIcon(int iconId)
        {
        }

        public void SetMessage(string message) => this.message = message;

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler)
        {
            button = text;
            this.handler = handler;
        }

        internal override void Press() => handler?.Invoke(this, new DialogClickEventArgs());

        internal override string Describe() => "[Alert] " + title + ": " + message + " [" + button + "]";

        public class Builder : Java.Lang.Object
        {
            private readonly Context context;

            public Builder(Context context)
            {
                this.context = context;
            }

            public AlertDialog Create() => new AlertDialog(context);
        }
    }

    public class ProgressDialog : AlertDialog
    {
        internal ProgressDialog(Context context) : base(context)
        {
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        private readonly EventHandler<DateSetEventArgs> callBack;
        internal DateTime date;

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.callBack = callBack;
            date = new DateTime(year, monthOfYear + 1, dayOfMonth);
        }

        internal override void Press() => callBack?.Invoke(this, new DateSetEventArgs(date));

        internal override string Describe() => "[Date picker] " + date.ToString("yyyy-MM-dd");

        public class DateSetEventArgs : EventArgs
        {
            internal DateSetEventArgs(DateTime date)
            {
                Date = date;
            }

            public DateTime Date { get; }
        }
    }

    public class TimePickerDialog : AlertDialog
    {
        private readonly EventHandler<TimeSetEventArgs> callBack;
        internal int hour;
        internal int minute;

        /// <summary>
        /// is24HourView is ignored in this stub, and Describe always prints 24-hour time, while
        /// Android uses it to choose a 12- or 24-hour picker.
        /// </summary>
        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            this.callBack = callBack;
            hour = hourOfDay;
            this.minute = minute;
        }

        internal override void Press() => callBack?.Invoke(this, new TimeSetEventArgs(hour, minute));

        internal override string Describe() => "[Time picker] " + hour + ":" + minute.ToString("00");

        public class TimeSetEventArgs : EventArgs
        {
            internal TimeSetEventArgs(int hourOfDay, int minute)
            {
                HourOfDay = hourOfDay;
                Minute = minute;
            }

            public int HourOfDay { get; }

            public int Minute { get; }
        }
    }

    public class PendingIntent : Java.Lang.Object
    {
        internal PendingIntent()
        {
        }
    }
}
