// Stands in for the Android host: Android.Views (views, layout inflation from the app's layout
// files, menus, keys) and Android.Views.Animations.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum LayerType { Software = 1 }
    public enum Keycode { Back = 4, VolumeUp = 24, VolumeDown = 25 }
    public enum KeyEventActions { Down }

    public class KeyEvent : Java.Lang.Object
    {
        /// <summary>
        /// Both arguments are dropped in this stub, unlike Android, whose KeyEvent keeps its action
        /// and key code.
        /// </summary>
        public KeyEvent(KeyEventActions action, Keycode code) { }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        protected ContextThemeWrapper() { }
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { }
    }

    public class View : Java.Lang.Object
    {
        internal string TagName;

        /// <summary>Reads what every view takes from its layout element: id, visibility, enabled, alpha.</summary>
        public View(Context context, IAttributeSet attrs = null)
        {
            Context = context;
            if (!(attrs is AttributeSet a)) return;
            if (a["id"] != null) Id = Phone.Current.Res.RefId(a["id"]);
            if (a["visibility"] != null) Visibility = a["visibility"] == "gone" ? ViewStates.Gone : a["visibility"] == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (a["enabled"] == "false") Enabled = false;
            ContentDescription = Phone.Current.Res.Text(a["contentDescription"]);
            if (a["alpha"] != null) Alpha = float.Parse(a["alpha"], System.Globalization.CultureInfo.InvariantCulture);
        }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public ViewStates Visibility { get; set; }
        public float Alpha { get; set; } = 1;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public string ContentDescription { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public ViewGroup Parent { get; internal set; }
        public Android.Content.Res.Resources Resources => Context.Resources;
        public Drawable Background { get; private set; }
        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();
        public bool DrawingCacheEnabled { get; set; }

        public event EventHandler Click;
        public bool PerformClick() { if (Click == null) return false; Click(this, EventArgs.Empty); return true; }

        public virtual View FindViewById(int id) => Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public static View Inflate(Context context, int resource, ViewGroup root) => new LayoutInflater(context).Inflate(resource, root);

        /// <summary>
        /// SetBackgroundColor and SetBackgroundResource do nothing here and leave Background as it
        /// was, unlike Android, which sets the new background.
        /// </summary>
        public void SetBackgroundColor(Color color) { }
        public void SetBackgroundResource(int resid) { }
        public void SetBackgroundDrawable(Drawable d) => Background = d;
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);
        public void StartAnimation(Animation animation) { }
        /// <summary>
        /// No redraw follows, unlike Android, where Invalidate leads to a later OnDraw call.
        /// </summary>
        public void Invalidate() { }
        protected virtual void OnDraw(Canvas canvas) { }
        public void SetLayerType(LayerType layerType, Paint paint) { }
    }

    public class ViewGroup : View
    {
        public class LayoutParams : Java.Lang.Object
        {
            public int Width, Height;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
        }

        internal readonly List<View> Children = new List<View>();
        public ViewGroup(Context context, IAttributeSet attrs = null) : base(context, attrs) { }
        public int ChildCount => Children.Count;
        public View GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;

        public void AddView(View child)
        {
            if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent.");
            child.Parent = this;
            Children.Add(child);
        }

        public void RemoveView(View view) { if (Children.Remove(view)) view.Parent = null; }
        public void RemoveAllViews() { foreach (var c in Children) c.Parent = null; Children.Clear(); }
        public override View FindViewById(int id) => base.FindViewById(id) ?? Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        public interface IOnGlobalLayoutListener { void OnGlobalLayout(); }
        public void RemoveGlobalOnLayoutListener(IOnGlobalLayoutListener listener) { }
    }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        internal ViewPropertyAnimator(View v) { view = v; }
        /// <summary>
        /// Sets the alpha at once, unlike Android, which animates the view to that value over time.
        /// </summary>
        public ViewPropertyAnimator Alpha(float value) { view.Alpha = value; return this; }
    }

    /// <summary>Builds views from the app's Resources/layout/NAME.xml.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        internal LayoutInflater(Context context) { this.context = context; }
        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var x = Phone.Current.Res.Xml("layout", resource);
            // A merge layout with a null root fails here with a NullReferenceException and ignores
            // attachToRoot. Android throws an InflateException unless a root is given and
            // attachToRoot is true.
            if (x.Name.LocalName == "merge")
            {
                foreach (var e in x.Elements()) root.AddView(Build(e));
                return root;
            }
            var v = Build(x);
            if (root != null && attachToRoot) { root.AddView(v); return root; }
            return v;
        }

        View Build(XElement e)
        {
            var attrs = new AttributeSet(e);
            var name = e.Name.LocalName;
            var type = name.Contains(".") ? Phone.Current.App.GetType(name) ?? typeof(View).Assembly.GetType(name)
                : new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." }.Select(ns => typeof(View).Assembly.GetType(ns + name)).FirstOrDefault(t => t != null && typeof(View).IsAssignableFrom(t));
            // A tag this stand-in has no class for is a plain view group of that name.
            var view = type != null ? (View)Phone.New(type, context, attrs) : new ViewGroup(context, attrs) { TagName = name };
            // Children get no LayoutParams from their layout_width and layout_height attributes,
            // unlike Android's inflater, which builds them for each child of a view group.
            if (view is ViewGroup g && !(view is Android.Widget.AdapterView))
                foreach (var c in e.Elements()) g.AddView(Build(c));
            return view;
        }
    }

    public interface IMenu { IMenuItem FindItem(int id); }

    public interface IMenuItem
    {
        int ItemId { get; }
        bool IsVisible { get; }
        IMenuItem SetVisible(bool visible);
    }

    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal string Title;
        public int ItemId { get; internal set; }
        public bool IsVisible { get; private set; } = true;
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
    }

    /// <summary>Adds the items of the app's Resources/menu/NAME.xml.</summary>
    public class MenuInflater : Java.Lang.Object
    {
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var e in Phone.Current.Res.Xml("menu", menuRes).Descendants().Where(d => d.Name.LocalName == "item"))
            {
                var a = new AttributeSet(e);
                var item = new MenuItem { ItemId = Phone.Current.Res.RefId(a["id"]), Title = Phone.Current.Res.Text(a["title"]) };
                item.SetVisible(a["visible"] != "false");
                ((Menu)menu).Items.Add(item);
            }
        }
    }
}

namespace Android.Views.Animations
{
    public enum Dimension { RelativeToSelf = 1 }
    public interface IInterpolator { }
    public class LinearInterpolator : Java.Lang.Object, IInterpolator { }

    public abstract class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public int RepeatCount { get; set; }
        public IInterpolator Interpolator { get; set; }
        public void Cancel() { }
    }

    public class RotateAnimation : Animation
    {
        public RotateAnimation(float fromDegrees, float toDegrees, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue) { }
    }
}
