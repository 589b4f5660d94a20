// Stands in for the Android host: Android.Widget (layouts, text, buttons, images, seek bar,
// list view with adapters, toasts).
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
        /// <summary>
        /// defStyle is ignored here, unlike Android, which applies it as the view's default style.
        /// </summary>
        public FrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }

        public LinearLayout(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
    }

    public class TextView : View
    {
        public enum BufferType { Spannable = 1 }
        public TextView(Context context, IAttributeSet attrs = null) : base(context, attrs) { Text = Phone.Current.Res.Text((attrs as AttributeSet)?["text"]) ?? ""; }
        public string Text { get; set; }
        /// <summary>
        /// The BufferType is ignored here; on Android Spannable makes the stored text spannable.
        /// </summary>
        public void SetText(Java.Lang.ICharSequence text, BufferType type) => Text = text?.ToString() ?? "";
    }

    public class Button : TextView { public Button(Context context, IAttributeSet attrs = null) : base(context, attrs) { } }

    public class ImageView : View
    {
        public enum ScaleType { CenterInside = 2 }

        public ImageView(Context context, IAttributeSet attrs = null) : base(context, attrs)
        {
            var src = (attrs as AttributeSet)?["src"];
            if (src != null) SetImageResource(Phone.Current.Res.RefId(src));
        }

        public Drawable Drawable { get; private set; }
        public void SetImageResource(int resId) => Drawable = Phone.Current.Res.GetDrawable(resId);
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        public void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(bm);
        /// <summary>
        /// Empty here; on Android it changes how the image is scaled inside the view.
        /// </summary>
        public void SetScaleType(ScaleType scaleType) { }
    }

    public class ImageButton : ImageView { public ImageButton(Context context, IAttributeSet attrs = null) : base(context, attrs) { } }

    public class SeekBar : View
    {
        public interface IOnSeekBarChangeListener
        {
            void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser);
            void OnStartTrackingTouch(SeekBar seekBar);
            void OnStopTrackingTouch(SeekBar seekBar);
        }

        int progress;
        internal IOnSeekBarChangeListener Listener;
        public SeekBar(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
        public int Max { get; set; } = 100;
        public int Progress { get => progress; set => SetProgress(value, false); }
        public void SetOnSeekBarChangeListener(IOnSeekBarChangeListener l) => Listener = l;

        internal void SetProgress(int value, bool fromUser)
        {
            value = Math.Max(0, Math.Min(Max, value));
            if (value == progress) return;
            progress = value;
            Listener?.OnProgressChanged(this, value, fromUser);
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            internal ItemClickEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>Its children are the adapter's rows, made again on every data change (the old row is passed back for reuse).</summary>
    public class ListView : AdapterView
    {
        BaseAdapter adapter;
        public ListView(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null) adapter.Changed -= Refresh;
                adapter = value;
                if (adapter != null) adapter.Changed += Refresh;
                // A new adapter makes its own rows: views are recycled only within one adapter.
                RemoveAllViews();
                Refresh();
            }
        }

        void Refresh()
        {
            var old = Children.ToList();
            RemoveAllViews();
            // Every row is made at once as a child; Android's ListView makes only the rows on
            // screen, during layout.
            for (int i = 0; adapter != null && i < adapter.Count; i++)
                AddView(adapter.GetView(i, i < old.Count ? old[i] : null, this));
        }

        internal void PerformItemClick(int position) =>
            ItemClick?.Invoke(this, new ItemClickEventArgs(position));
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        /// <summary>
        /// Rows are remade before this returns; on Android the list rebuilds them on its next
        /// layout.
        /// </summary>
        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public enum ToastLength { Short, Long }

    public class Toast : Java.Lang.Object
    {
        string text;
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
        /// <summary>
        /// Prints the text instead of showing it, and the duration is ignored.
        /// </summary>
        public void Show() => Phone.Current.Print("toast: " + text);
    }
}
