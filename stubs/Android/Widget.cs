// Stand-in for the Android platform: widgets and adapters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        private string text = "";

        public TextView(Context context) : base(context)
        {
        }

        public string Text
        {
            get => text;
            set => text = value ?? "";
        }

        public Typeface Typeface { get; set; }

        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;

        /// <summary>
        /// Colour, size and line count are ignored. Only the typeface is kept.
        /// </summary>
        public void SetTextColor(Color color)
        {
        }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
        }

        public void SetLines(int lines)
        {
        }

        public void SetText(string text, BufferType type) => Text = text;

        public int Length() => text.Length;

        public enum BufferType
        {
            Normal = 0
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public void SelectAll()
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class RadioButton : Button
    {
        public RadioButton(Context context) : base(context)
        {
        }

        /// <summary>
        /// Settable only inside this assembly, whereas Android's Checked can be set publicly.
        /// </summary>
        public bool Checked { get; internal set; }
    }

    public class ImageView : View
    {
        internal int image;

        public ImageView(Context context) : base(context)
        {
        }

        public void SetImageResource(int resId) => image = resId;

        /// <summary>
        /// Ignored. Only the resource id from SetImageResource is kept.
        /// </summary>
        public void SetScaleType(ScaleType scaleType)
        {
        }

        public enum ScaleType
        {
            FitStart = 2
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class ScrollView : ViewGroup
    {
        public ScrollView(Context context) : base(context)
        {
        }
    }

    public class AdapterView : ViewGroup
    {
        internal AdapterView(Context context) : base(context)
        {
        }

        public virtual BaseAdapter Adapter { get; set; }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        /// <summary>
        /// Android gives null when there is no adapter or the position is negative. Here Adapter is
        /// called as is, so a missing adapter throws and a bad position goes straight to GetItem.
        /// </summary>
        public Java.Lang.Object GetItemAtPosition(int position) => Adapter.GetItem(position);

        internal void PerformItemClick(View view, int position) => ItemClick?.Invoke(this, new ItemClickEventArgs(view, position));

        internal void RaiseItemSelected(int position) => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));

        public class ItemClickEventArgs : EventArgs
        {
            internal ItemClickEventArgs(View view, int position)
            {
                View = view;
                Position = position;
            }

            public View View { get; }

            public int Position { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            internal ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }

        public class AdapterContextMenuInfo : Java.Lang.Object, IContextMenuContextMenuInfo
        {
            internal AdapterContextMenuInfo(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context)
        {
        }
    }

    public enum StretchMode
    {
        ColumnWidth = 2
    }

    public class GridView : AdapterView
    {
        public GridView(Context context) : base(context)
        {
        }

        public StretchMode StretchMode { get; set; }

        /// <summary>
        /// Spacing and selector placement are ignored.
        /// </summary>
        public void SetDrawSelectorOnTop(bool onTop)
        {
        }

        public void SetVerticalSpacing(int verticalSpacing)
        {
        }
    }

    public class Spinner : AdapterView
    {
        private BaseAdapter adapter;
        private int reported = -1;

        public Spinner(Context context) : base(context)
        {
        }

        // As on Android, the listener hears of the selection after the running handler, once per change.
        public override BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                reported = -1;
                SetSelection(value.Count > 0 ? 0 : -1);
            }
        }

        public int SelectedItemPosition { get; private set; } = -1;

        public Java.Lang.Object SelectedItem => SelectedItemPosition < 0 ? null : GetItemAtPosition(SelectedItemPosition);

        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            context.host.Post(() =>
            {
                if (SelectedItemPosition >= 0 && SelectedItemPosition != reported)
                {
                    reported = SelectedItemPosition;
                    RaiseItemSelected(reported);
                }
            });
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        /// <summary>
        /// Does nothing here. On Android, attached views redraw from the adapter.
        /// </summary>
        public void NotifyDataSetChanged()
        {
        }
    }

    public class ArrayAdapter : BaseAdapter
    {
        private readonly Context context;
        private readonly List<string> items;

        internal ArrayAdapter(Context context, IEnumerable<string> items)
        {
            this.context = context;
            this.items = items.ToList();
        }

        // Reads the <string-array> from Resources/values/*.xml.
        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId)
        {
            string name = context.ResName("Array", textArrayResId);
            XElement array = Directory.GetFiles(context.AppFile("Resources", "values"), "*.xml")
                .SelectMany(f => XDocument.Load(f).Root.Elements("string-array")).First(e => (string)e.Attribute("name") == name);
            return new ArrayAdapter(context, array.Elements("item").Select(i => i.Value));
        }

        public void SetDropDownViewResource(int resource)
        {
        }

        public override int Count => items.Count;

        public override Java.Lang.Object GetItem(int position) => items[position];

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The layout resource is never used. Each row is a plain TextView, reused when
            // convertView is one.
            var view = convertView as TextView ?? new TextView(context);
            view.Text = items[position];
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, objects.Select(o => o.ToString()))
        {
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        private readonly Context context;
        private readonly string text;

        private Toast(Context context, string text)
        {
            this.context = context;
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context, text);

        /// <summary>
        /// Only records the text in the device's Toasts list. The duration is ignored and nothing
        /// is shown.
        /// </summary>
        public void Show() => context.host.Toasts.Add(text);
    }
}
