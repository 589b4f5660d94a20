// Stands in for the Android host: Android.App (application, activities, fragments, action bar,
// dialogs, alarms, notifications) and Android.Support.V4.App.FragmentActivity.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Theme { get; set; }
        public string Icon { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : ContextWrapper
    {
        public Application() : base(Phone.Current.Base) { Phone.Current.Application = this; }
        public Application(IntPtr javaReference, JniHandleOwnership transfer) : this() { }
        public static Android.Content.Context Context => Phone.Current.Application;
        public virtual void OnCreate() { }
    }

    public class Activity : ContextThemeWrapper
    {
        internal int State;                 // 0 new or destroyed, 1 created or paused, 3 resumed
        internal readonly List<Dialog> Dialogs = new List<Dialog>();
        internal ViewGroup Content;
        internal IMenu Menu;
        internal bool MenuDirty = true, BackTracked;
        readonly Loop loop = Phone.Current.Loop;

        public Activity()
        {
            FragmentManager = new FragmentManager(this);
            var label = Phone.Current.Res.Text(Phone.Current.Manifest?.Element("application")?.Attributes().FirstOrDefault(a => a.Name.LocalName == "label")?.Value);
            ActionBar = new ActionBar { Title = label ?? GetType().Name };
        }

        public Intent Intent { get; set; }
        public ActionBar ActionBar { get; }
        public FragmentManager FragmentManager { get; }
        public MenuInflater MenuInflater => new MenuInflater();
        internal bool IsFinishing;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // As Android: Back is tracked here and handled as OnBackPressed when the key comes up.
            if (keyCode == Keycode.Back) { BackTracked = true; return true; }
            return false;
        }

        public virtual void OnBackPressed()
        {
            if (!FragmentManager.PopBackStackImmediate()) Finish();
        }

        public void SetContentView(int layoutResID)
        {
            Content = new Android.Widget.FrameLayout(this) { Id = Android.Resource.Id.Content };
            Content.AddView(new LayoutInflater(this).Inflate(layoutResID, null, false));
        }

        public View FindViewById(int id) => Content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void RunOnUiThread(Action action) { if (loop.OnThread) action(); else loop.Enqueue(action); }
        internal void RunOnUiThreadLater(Action action) => loop.Enqueue(action);
        public virtual void Finish() { IsFinishing = true; Phone.Current.Finish(this); }

        public void InvalidateOptionsMenu()
        {
            MenuDirty = true;
            loop.Enqueue(() => { if (State == 3 && MenuDirty) BuildMenu(); });
        }

        internal IMenu BuildMenu()
        {
            var menu = new Menu();
            var frags = FragmentManager.MenuFragments().ToList();
            bool show = OnCreateOptionsMenu(menu) | frags.Count > 0;
            foreach (var f in frags) f.OnCreateOptionsMenu(menu, MenuInflater);
            show &= OnPrepareOptionsMenu(menu) | frags.Count > 0;
            MenuDirty = false;
            return Menu = show ? menu : new Menu();
        }

        /// <summary>Android's order for a menu item: the activity, then the fragments with menus.</summary>
        internal bool SelectMenuItem(IMenuItem item) =>
            OnOptionsItemSelected(item) || FragmentManager.MenuFragments().ToList().Any(f => f.OnOptionsItemSelected(item));

        internal void Attach(Context @base) => AttachBaseContext(@base);
        internal void PerformCreate() { State = 1; OnCreate(null); FragmentManager.ExecPending(); }

        internal void PerformResume()
        {
            OnResume();
            State = 3;
            FragmentManager.ExecPending();
            FragmentManager.MoveAll();
            if (MenuDirty) InvalidateOptionsMenu();
        }

        internal void PerformPause() { State = 1; FragmentManager.MoveAll(); OnPause(); }

        internal void PerformDestroy()
        {
            State = 0;
            FragmentManager.DestroyAll();
            foreach (var d in Dialogs.ToList()) d.Dismiss();
            OnDestroy();
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        public string Title { get; set; }
        public bool IsShowing { get; private set; } = true;
        internal bool Up, ShowTitle = true;
        public void Show() => IsShowing = true;
        public void Hide() => IsShowing = false;
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => Up = showHomeAsUp;
        /// <summary>
        /// Does nothing here; Android shows or hides the home icon.
        /// </summary>
        public void SetDisplayShowHomeEnabled(bool showHome) { }
        public void SetDisplayShowTitleEnabled(bool showTitle) => ShowTitle = showTitle;
    }

    public class Fragment : Java.Lang.Object
    {
        internal int FState;                // 0 detached, 1 created, 2 view made, 3 resumed
        internal int ContainerId;
        internal bool HasMenu;

        public Activity Activity { get; private set; }
        public FragmentManager FragmentManager { get; private set; }
        internal View View { get; private set; }
        public string Tag { get; internal set; }
        internal bool IsAdded => FragmentManager?.Added.Contains(this) == true;
        public Android.Content.Res.Resources Resources => Activity.Resources;

        public virtual void OnAttach(Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public void SetHasOptionsMenu(bool hasMenu)
        {
            HasMenu = hasMenu;
            if (IsAdded) Activity.InvalidateOptionsMenu();
        }

        /// <summary>Moves the fragment up or down its life cycle to the given state, as Android's FragmentManager does.</summary>
        internal void MoveTo(int target, FragmentManager fm)
        {
            if (FState < 1 && target >= 1)
            {
                FragmentManager = fm; Activity = fm.Activity; FState = 1;
                OnAttach(Activity);
                OnCreate(null);
            }
            if (FState < 2 && target >= 2)
            {
                var container = Activity.FindViewById(ContainerId) as ViewGroup
                    ?? throw new InvalidOperationException($"no view group with id {Phone.Current.Res.Name(ContainerId)} for {GetType().Name}");
                View = OnCreateView(new LayoutInflater(Activity), container, null);
                if (View != null) container.AddView(View);
                FState = 2;
            }
            if (FState < 3 && target >= 3) { FState = 3; OnResume(); }
            if (FState == 3 && target < 3) { FState = 2; OnPause(); }
            if (FState == 2 && target < 2)
            {
                (View?.Parent as ViewGroup)?.RemoveView(View);
                View = null; FState = 1;
                OnDestroyView();
            }
            if (FState == 1 && target < 1)
            {
                FState = 0;
                OnDestroy();
                Activity = null; FragmentManager = null;
            }
        }
    }

    public enum PopBackStackFlags { None = 0, Inclusive = 1 }

    public class FragmentManager : Java.Lang.Object
    {
        public interface IBackStackEntry { string Name { get; } }

        internal readonly Activity Activity;
        internal readonly List<Fragment> Added = new List<Fragment>();
        readonly List<FragmentTransaction> stack = new List<FragmentTransaction>(), pending = new List<FragmentTransaction>();

        internal FragmentManager(Activity activity) { Activity = activity; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public int BackStackEntryCount => stack.Count;
        public IBackStackEntry GetBackStackEntryAt(int index) => stack[index];

        public Fragment FindFragmentByTag(string tag) =>
            Added.LastOrDefault(f => f.Tag == tag) ?? stack.SelectMany(t => t.Ops).SelectMany(o => o.Removed.Append(o.Fragment)).LastOrDefault(f => f.Tag == tag && f.FState > 0);

        public bool PopBackStackImmediate() => PopBackStackImmediate(null, PopBackStackFlags.None);

        public bool PopBackStackImmediate(string name, PopBackStackFlags flags)
        {
            ExecPending();
            int keep;
            if (name == null) keep = (flags & PopBackStackFlags.Inclusive) != 0 ? 0 : stack.Count - 1;
            else
            {
                keep = stack.FindLastIndex(t => t.Name == name);
                if (keep < 0) return false;
                if ((flags & PopBackStackFlags.Inclusive) != 0) keep--;
                keep++;
            }
            if (keep < 0 || keep >= stack.Count) return false;
            while (stack.Count > keep)
            {
                var t = stack[stack.Count - 1];
                stack.RemoveAt(stack.Count - 1);
                t.Reverse();
            }
            Activity.InvalidateOptionsMenu();
            return true;
        }

        internal void Enqueue(FragmentTransaction t)
        {
            pending.Add(t);
            Activity.RunOnUiThreadLater(ExecPending);
        }

        internal void ExecPending()
        {
            while (pending.Count > 0)
            {
                var t = pending[0];
                pending.RemoveAt(0);
                t.Run();
                if (t.OnBackStack) stack.Add(t);
                Activity.InvalidateOptionsMenu();
            }
        }

        internal int Target => Activity.State == 3 ? 3 : Activity.State == 1 ? 2 : 0;
        internal void MoveAll() { foreach (var f in Added.ToList()) f.MoveTo(Target, this); }
        internal void DestroyAll()
        {
            MoveAll();
            foreach (var f in stack.SelectMany(t => t.Ops).SelectMany(o => o.Removed).ToList()) f.MoveTo(0, this);
        }

        internal IEnumerable<Fragment> MenuFragments() => Added.Where(f => f.HasMenu && f.FState >= 1);

        internal void Add(Fragment f, int container, string tag)
        {
            f.ContainerId = container;
            if (tag != null) f.Tag = tag;
            Added.Add(f);
            f.MoveTo(Target, this);
        }

        internal void Remove(Fragment f, bool keep)
        {
            Added.Remove(f);
            f.MoveTo(keep ? 1 : 0, this);
        }
    }

    public class FragmentTransaction : Java.Lang.Object, FragmentManager.IBackStackEntry
    {
        internal sealed class Op { internal int Container; internal Fragment Fragment; internal string Tag; internal List<Fragment> Removed = new List<Fragment>(); }
        internal readonly List<Op> Ops = new List<Op>();
        readonly FragmentManager fm;
        internal bool OnBackStack;
        public string Name { get; private set; }

        internal FragmentTransaction(FragmentManager fm) { this.fm = fm; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag = null)
        {
            Ops.Add(new Op { Container = containerViewId, Fragment = fragment, Tag = tag });
            return this;
        }

        public FragmentTransaction AddToBackStack(string name) { OnBackStack = true; Name = name; return this; }
        /// <summary>
        /// Always returns 0. On Android, Commit returns the back stack entry's id after
        /// AddToBackStack and a negative number otherwise.
        /// </summary>
        public int Commit() { fm.Enqueue(this); return 0; }
        public int CommitAllowingStateLoss() => Commit();

        internal void Run()
        {
            foreach (var op in Ops)
            {
                op.Removed = fm.Added.Where(f => f.ContainerId == op.Container && f != op.Fragment).ToList();
                foreach (var f in op.Removed) fm.Remove(f, OnBackStack);
                if (!fm.Added.Contains(op.Fragment)) fm.Add(op.Fragment, op.Container, op.Tag);
            }
        }

        /// <summary>Undoes the transaction as a back stack pop does: what it added goes, what it removed comes back.</summary>
        internal void Reverse()
        {
            foreach (var op in Enumerable.Reverse(Ops))
            {
                fm.Remove(op.Fragment, false);
                foreach (var f in op.Removed) fm.Add(f, op.Container, null);
            }
        }
    }

    public class Dialog : Java.Lang.Object
    {
        internal readonly Activity Owner;
        internal bool Cancelable = true;
        public Dialog(Context context) { Owner = Phone.OwnerOf(context); }
        public bool IsShowing { get; private set; }
        public void SetCancelable(bool flag) => Cancelable = flag;
        public event EventHandler CancelEvent;

        /// <summary>Back: the cancel handlers run, then the dialog closes.</summary>
        internal void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }

        public virtual void Show()
        {
            if (IsShowing) return;
            IsShowing = true;
            Owner?.Dialogs.Add(this);
            Phone.Current.Print(Describe("shown"));
        }

        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            Owner?.Dialogs.Remove(this);
            Phone.Current.Print(Describe("dismissed"));
        }

        internal virtual string Describe(string what) => "dialog " + what;
    }

    public class AlertDialog : Dialog
    {
        internal string Title, Message;
        internal (string Text, EventHandler<DialogClickEventArgs> Handler)? Positive, Negative;
        readonly View titleDivider;

        protected internal AlertDialog(Context context) : base(context) { titleDivider = new View(context) { Id = Res.TitleDivider }; }
        public void SetTitle(string title) => Title = title;
        public void SetMessage(string message) => Message = message;
        public View FindViewById(int id) => id == Res.TitleDivider ? titleDivider : null;
        internal override string Describe(string what) => $"dialog {what}: \"{Title}\"";

        /// <summary>A button press: its handler runs, then the dialog closes.</summary>
        internal bool Press(bool positive)
        {
            var b = positive ? Positive : Negative;
            if (b == null) return false;
            b.Value.Handler?.Invoke(this, new DialogClickEventArgs(positive ? -1 : -2));
            Dismiss();
            return true;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            string title, message;
            bool cancelable = true;
            (string, EventHandler<DialogClickEventArgs>)? positive, negative;

            public Builder(Context context) { this.context = context; }
            public Builder SetTitle(string title) { this.title = title; return this; }
            public Builder SetMessage(string message) { this.message = message; return this; }
            public Builder SetCancelable(bool cancelable) { this.cancelable = cancelable; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { positive = (text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { negative = (text, handler); return this; }
            public AlertDialog Create() => new AlertDialog(context) { Title = title, Message = message, Cancelable = cancelable, Positive = positive, Negative = negative };
            public AlertDialog Show() { var d = Create(); d.Show(); return d; }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        internal override string Describe(string what) => what == "shown" ? $"progress dialog shown: \"{Message}\"" : "progress dialog " + what;
    }

    public class ActivityManager : Java.Lang.Object
    {
        public class MemoryInfo : Java.Lang.Object { public long AvailMem; }
        /// <summary>
        /// Always reports 1 GiB available (1 &lt;&lt; 30), unlike Android, which reports the
        /// device's actual free memory.
        /// </summary>
        public void GetMemoryInfo(MemoryInfo outInfo) => outInfo.AvailMem = 1L << 30;
    }

    public enum AlarmType { RtcWakeup = 0, Rtc = 1, ElapsedRealtimeWakeup = 2, ElapsedRealtime = 3 }

    public class AlarmManager : Java.Lang.Object
    {
        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation) => Phone.Current.SetAlarm(type, triggerAtMillis, operation);
    }

    [Flags] public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        internal Intent Intent;
        int code;
        /// <summary>
        /// Ignores the context and the flags and makes a new token on each call. Android returns
        /// the existing token for an equal intent and request code and updates or cancels it as the
        /// flags ask. With NoCreate and no existing token, Android gives null.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent { Intent = intent, code = requestCode };
        /// <summary>
        /// Compares only the request code and the intent's component. Android also tells intents
        /// apart by action, data, type and categories.
        /// </summary>
        internal bool Same(PendingIntent o) => o.code == code && o.Intent.Component == Intent.Component;
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title, Text;

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            /// <summary>
            /// The icon and auto-cancel are ignored here. On Android, the icon is shown and
            /// auto-cancel removes the notification when it is tapped.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Notification Build() => n;
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        /// <summary>
        /// Only prints the id, title and text. Android posts the notification, and a later Notify
        /// with the same id updates the one shown.
        /// </summary>
        public void Notify(int id, Notification notification) => Phone.Current.Print($"notification {id}: \"{notification.Title}\" \"{notification.Text}\"");
    }
}

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity { }
}
