// Stand-in for the Android platform: views, layout inflation and context menus.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4
    }

    public enum ScrollbarStyles
    {
        OutsideOverlay = 0x2000000
    }

    public class View : Java.Lang.Object
    {
        internal readonly Context context;
        internal ViewGroup parent;
        internal bool contextMenu;
        internal Color? background;

        public View(Context context)
        {
            this.context = context;
        }

        public int Id { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public ViewStates Visibility { get; set; }

        public bool Focusable { get; set; }

        /// <summary>
        /// Always null here, as on Android for a view that is not attached to a window.
        /// </summary>
        public IBinder WindowToken => null;

        public ScrollbarStyles ScrollBarStyle { get; set; }

        public bool ScrollbarFadingEnabled { get; set; }

        public event EventHandler Click;

        public void ClearFocus()
        {
        }

        /// <summary>
        /// Focus is not tracked. ClearFocus does nothing, and both requests report success.
        /// </summary>
        public bool RequestFocus() => true;

        public bool RequestFocusFromTouch() => true;

        public void SetBackgroundColor(Color color) => background = color;

        public virtual View FindViewById(int id) => Id == id ? this : null;

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class ViewGroup : View
    {
        internal readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public override View FindViewById(int id) => base.FindViewById(id) ?? children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        private readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        // Reads Resources/layout/<name>.xml, <name> being the Resource.Layout field that holds the id.
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) =>
            Build(XDocument.Load(context.AppFile("Resources", "layout", context.ResName("Layout", resource) + ".xml")).Root);

        private View Build(XElement e)
        {
            string name = e.Name.LocalName.Substring(e.Name.LocalName.LastIndexOf('.') + 1);
            Type type = new[] { "Android.Widget.", "Android.Webkit.", "Android.Views." }
                .Select(ns => typeof(View).Assembly.GetType(ns + name)).FirstOrDefault(t => t != null && typeof(View).IsAssignableFrom(t))
                ?? (e.HasElements ? typeof(ViewGroup) : typeof(View));
            var view = (View)Activator.CreateInstance(type, context);
            string id = (string)e.Attribute(A + "id");
            if (id != null)
            {
                view.Id = context.ResId("Id", id.Substring(id.IndexOf('/') + 1));
            }
            if (view is TextView text)
            {
                // The android:text value is taken as written. A @string reference is not looked up
                // as Android would.
                text.Text = (string)e.Attribute(A + "text");
            }
            if (view is RadioButton radio)
            {
                radio.Checked = (string)e.Attribute(A + "checked") == "true";
            }
            foreach (XElement child in e.Elements())
            {
                View v = Build(child);
                v.parent = (ViewGroup)view;
                v.parent.children.Add(v);
            }
            return view;
        }
    }

    public interface IContextMenu
    {
        IContextMenu SetHeaderTitle(string title);

        IMenuItem Add(int groupId, int itemId, int order, string title);
    }

    public interface IContextMenuContextMenuInfo
    {
    }

    public interface IMenuItem
    {
        IContextMenuContextMenuInfo MenuInfo { get; }
    }

    internal class ContextMenu : IContextMenu
    {
        internal string header;
        internal readonly List<IMenuItem> items = new List<IMenuItem>();
        internal IContextMenuContextMenuInfo info;

        public IContextMenu SetHeaderTitle(string title)
        {
            header = title;
            return this;
        }

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem(title, info);
            items.Add(item);
            return item;
        }
    }

    internal class MenuItem : Java.Lang.Object, IMenuItem
    {
        private readonly string title;

        internal MenuItem(string title, IContextMenuContextMenuInfo info)
        {
            this.title = title;
            MenuInfo = info;
        }

        public IContextMenuContextMenuInfo MenuInfo { get; }

        public override string ToString() => title;
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0
    }

    public class InputMethodManager : Java.Lang.Object
    {
        internal InputMethodManager()
        {
        }

        /// <summary>
        /// Always false, as though no keyboard were shown.
        /// </summary>
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => false;
    }
}
