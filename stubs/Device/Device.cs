// The launcher that plays the phone for the app on the Android host stand-in (DESIGN §4): it
// boots the app, reads commands (a user's taps and keys), and prints the screen and events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

public class Device : IDisposable
{
    readonly Phone phone;

    /// <summary>A new phone: a previous one in this process is switched off first. dataDir null: a new temporary folder.</summary>
    public Device(string dataDir = null, string micFile = null, bool noOutsideApps = false, TextWriter output = null)
    {
        Phone.Current?.Shutdown();
        DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        phone = new Phone(DataDir, micFile, noOutsideApps, output ?? Console.Out);
    }

    public string DataDir { get; }
    public bool IsRunning => !phone.Closed;
    public Exception Crash => phone.Crash;
    public Application Application => phone.Application;
    public Activity Current => phone.Top;

    /// <summary>Starts the app as the home screen does, and lets it settle.</summary>
    public void Start()
    {
        phone.Print("data: " + DataDir);
        try { phone.Loop.Invoke(phone.Boot); } catch (Exception e) { phone.Crashed(e); }
        Settle();
    }

    /// <summary>Runs command lines (several may be given, one a line); false when one failed or the app crashed.</summary>
    public bool Run(string commandLines)
    {
        bool ok = true;
        foreach (var raw in commandLines.Split('\n'))
        {
            var line = raw.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            phone.Print("> " + line);
            ok &= Execute(line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
        }
        return ok;
    }

    /// <summary>What `screen` prints.</summary>
    public string Screen() => OnUi(Dump);

    /// <summary>Runs code on the phone's UI thread, as the app's own code runs.</summary>
    public T OnUi<T>(Func<T> f) { T r = default(T); phone.Loop.Invoke(() => r = f()); return r; }
    public void OnUi(Action a) => phone.Loop.Invoke(a);

    public void Quit() => phone.Shutdown();
    public void Dispose() => Quit();

    bool Execute(string[] w)
    {
        var cmd = w[0];
        if (cmd == "quit") { Quit(); return true; }
        if (cmd == "wait") { Thread.Sleep(w.Length > 1 && int.TryParse(w[1], out int ms) ? ms : 1000); return true; }
        if (phone.Closed) return Fail("the app is not running");
        string error = null;
        try
        {
            phone.Loop.Invoke(() =>
            {
                if (phone.Top == null && cmd != "alarms" && cmd != "start") { error = "no activity is showing"; return; }
                error = Command(cmd, w.Skip(1).ToArray());
            });
        }
        catch (Exception e) { if (phone.Crash == null) phone.Crashed(e); return false; }
        if (error != null) return Fail(error);
        Settle();
        return phone.Crash == null;
    }

    bool Fail(string message) { phone.Print("! " + message); return false; }

    /// <summary>Lets posted work run until the UI thread has been idle a while (at most 2 s).</summary>
    void Settle()
    {
        Thread.Sleep(30);
        var end = DateTime.UtcNow.AddSeconds(2);
        for (int idle = 0; idle < 10 && DateTime.UtcNow < end && !phone.Closed; Thread.Sleep(5))
            idle = phone.Loop.Idle ? idle + 1 : 0;
    }

    string Command(string cmd, string[] a)
    {
        var act = phone.Top;
        bool modal = act != null && act.Dialogs.Count > 0;
        switch (cmd)
        {
            case "screen": phone.Print(Dump()); return null;
            case "tap":
            case "seek":
                {
                    if (a.Length < (cmd == "seek" ? 2 : 1)) return "usage: tap ID | seek ID N";
                    if (modal) return "a dialog is open";
                    var v = Find(act.Content, a[0]);
                    if (v == null) return "no visible view " + a[0];
                    if (!v.Enabled) return a[0] + " is disabled";
                    if (cmd == "tap") { if (!v.PerformClick()) phone.Print("(" + a[0] + " does nothing)"); return null; }
                    if (!(v is SeekBar sb)) return a[0] + " is not a SeekBar";
                    sb.Listener?.OnStartTrackingTouch(sb);
                    sb.SetProgress(int.Parse(a[1]), true);
                    sb.Listener?.OnStopTrackingTouch(sb);
                    return null;
                }
            case "menu":
                {
                    if (a.Length < 1) return "usage: menu ID";
                    if (modal) return "a dialog is open";
                    IMenuItem item;
                    if (a[0] == "home")
                    {
                        if (!act.ActionBar.IsShowing || !act.ActionBar.Up) return "the action bar shows no Up button";
                        item = new Android.Views.MenuItem { ItemId = Android.Resource.Id.Home };
                    }
                    else
                    {
                        item = Items(act).FirstOrDefault(i => phone.Res.Name(i.ItemId) == a[0]);
                        if (item == null) return "no visible menu item " + a[0];
                    }
                    act.SelectMenuItem(item);
                    return null;
                }
            case "key": return Key(act, a.FirstOrDefault());
            case "row":
                {
                    if (a.Length < 1 || !int.TryParse(a[0], out int n)) return "usage: row N [ID]";
                    if (modal) return "a dialog is open";
                    var list = (ListView)Visible(act.Content).FirstOrDefault(x => x is ListView);
                    if (list == null) return "no visible list";
                    var row = list.GetChildAt(n);
                    if (row == null) return $"the list has no row {n}";
                    if (a.Length == 1) { list.PerformItemClick(n); return null; }
                    var v = Find(row, a[1]);
                    if (v == null) return $"no visible view {a[1]} in row {n}";
                    if (!v.Enabled) return a[1] + " is disabled";
                    v.PerformClick();
                    return null;
                }
            case "dialog":
                {
                    var d = act.Dialogs.OfType<AlertDialog>().LastOrDefault(x => !(x is ProgressDialog));
                    if (d == null) return "no dialog is open";
                    if (a.FirstOrDefault() != "positive" && a.FirstOrDefault() != "negative") return "usage: dialog positive|negative";
                    return d.Press(a[0] == "positive") ? null : "the dialog has no " + a[0] + " button";
                }
            case "start":
                {
                    if (a.Length < 1) return "usage: start ACTIVITY key=value...";
                    var type = phone.App.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && (t.Name == a[0] || t.FullName == a[0]));
                    if (type == null) return "no activity " + a[0];
                    var intent = new Intent(phone.Application, type);
                    foreach (var kv in a.Skip(1).Select(x => x.Split(new[] { '=' }, 2)))
                    {
                        var val = kv.Length > 1 ? kv[1] : "";
                        if (val == "true" || val == "false") intent.PutExtra(kv[0], val == "true");
                        else if (val.Length > 0 && val.All(char.IsDigit) && int.TryParse(val, out int i)) intent.PutExtra(kv[0], i);
                        else intent.PutExtra(kv[0], val);
                    }
                    phone.StartActivity(intent);
                    return null;
                }
            case "alarms":
                if (phone.DeliverAlarms() == 0) phone.Print("no pending alarms");
                return null;
            default:
                return "unknown command " + cmd + " (screen, tap, seek, menu, key, row, dialog, start, alarms, wait, quit)";
        }
    }

    string Key(Activity act, string key)
    {
        var dialog = act.Dialogs.LastOrDefault();
        if (key == "back")
        {
            if (dialog != null)
            {
                if (dialog.Cancelable) dialog.Cancel(); else phone.Print("(the dialog cannot be cancelled)");
                return null;
            }
            act.BackTracked = false;
            act.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back));
            if (act.BackTracked) act.OnBackPressed();
            return null;
        }
        if (key != "volume_up" && key != "volume_down") return "usage: key back|volume_up|volume_down";
        var code = key == "volume_up" ? Keycode.VolumeUp : Keycode.VolumeDown;
        var music = Android.Media.Stream.Music;
        int before = phone.Audio.GetStreamVolume(music);
        bool handled = dialog == null && act.OnKeyDown(code, new KeyEvent(KeyEventActions.Down, code));
        // A key the activity leaves unhandled changes the volume, unless its own handling already did.
        if (!handled && phone.Audio.GetStreamVolume(music) == before)
            phone.Audio.SetStreamVolume(music, before + (code == Keycode.VolumeUp ? 1 : -1), Android.Media.VolumeNotificationFlags.ShowUi);
        return null;
    }

    IEnumerable<IMenuItem> Items(Activity act)
    {
        var menu = act.MenuDirty || act.Menu == null ? act.BuildMenu() : act.Menu;
        return ((Android.Views.Menu)menu).Items.Where(i => i.IsVisible);
    }

    static IEnumerable<View> Visible(View v)
    {
        if (v == null || v.Visibility != ViewStates.Visible) yield break;
        yield return v;
        if (v is ViewGroup g)
            foreach (var c in g.Children.ToList())
                foreach (var d in Visible(c)) yield return d;
    }

    View Find(View root, string idName) => Visible(root).FirstOrDefault(v => v.Id != -1 && phone.Res.Name(v.Id) == idName);

    string Dump()
    {
        var act = phone.Top;
        var s = new StringBuilder();
        if (act == null) return "screen: (no activity)";
        s.AppendLine("screen: " + act.GetType().Name);
        var bar = act.ActionBar;
        s.AppendLine(!bar.IsShowing ? "action bar: hidden" : "action bar: " + (bar.ShowTitle ? Quote(bar.Title) : "(no title)") + (bar.Up ? " [up]" : ""));
        if (act.Content != null) foreach (var c in act.Content.Children) DumpView(s, c, 1);
        foreach (var i in Items(act)) s.AppendLine($"menu: {phone.Res.Name(i.ItemId)} {Quote(((Android.Views.MenuItem)i).Title)}");
        foreach (var d in act.Dialogs)
        {
            if (d is ProgressDialog p) { s.AppendLine("progress dialog: " + Quote(p.Message)); continue; }
            var a = (AlertDialog)d;
            s.AppendLine("dialog: " + Quote(a.Title) + (a.Message != null ? " " + Quote(a.Message) : "")
                + (a.Positive != null ? $" [positive {Quote(a.Positive.Value.Text)}]" : "") + (a.Negative != null ? $" [negative {Quote(a.Negative.Value.Text)}]" : ""));
        }
        return s.ToString().TrimEnd();
    }

    void DumpView(StringBuilder s, View v, int depth)
    {
        if (v.Visibility != ViewStates.Visible) return;
        var plain = v.Id == -1 && (v.GetType() == typeof(LinearLayout) || v.GetType() == typeof(FrameLayout) || v.GetType() == typeof(ViewGroup));
        if (!plain)
        {
            var line = new StringBuilder(new string(' ', depth * 2) + (v.TagName ?? v.GetType().Name));
            if (v.Id != -1) line.Append(" " + phone.Res.Name(v.Id));
            if (v is TextView t && t.Text.Length > 0) line.Append(" " + Quote(t.Text));
            if (!(v is TextView) && v.ContentDescription != null) line.Append(" desc=" + Quote(v.ContentDescription));
            if (v is ImageView im && im.Drawable != null) line.Append(" drawable=" + (im.Drawable.Name ?? "bitmap"));
            if (v is SeekBar sb) line.Append($" {sb.Progress}/{sb.Max}");
            if (v is WebView w && w.Url != null)
                line.Append(w.History[w.Index].Html == null ? " url=" + w.Url : $" page={w.Url} html: " + System.Text.RegularExpressions.Regex.Replace(w.History[w.Index].Html, @"\s+", " ").Trim());
            if (!v.Enabled) line.Append(" disabled");
            if (v.Alpha != 1) line.Append(" alpha=" + v.Alpha.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
            if (v is ListView l) line.Append($" ({l.ChildCount} rows)");
            s.AppendLine(line.ToString());
            depth++;
        }
        if (!(v is ViewGroup g)) return;
        for (int i = 0; i < g.ChildCount; i++)
        {
            if (v is ListView) s.AppendLine(new string(' ', depth * 2) + "row " + i + ":");
            DumpView(s, g.Children[i], v is ListView ? depth + 1 : depth);
        }
    }

    static string Quote(string text) => text == null ? "\"\"" : "\"" + text.Replace("\n", "\\n") + "\"";
}

static class Program
{
    static int Main(string[] args)
    {
        string data = null, mic = null;
        bool noOutsideApps = false;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
            else if (args[i] == "--mic" && i + 1 < args.Length) mic = args[++i];
            else if (args[i] == "--no-outside-apps") noOutsideApps = true;
            else { Console.Error.WriteLine("usage: Device.exe [--data DIR] [--mic FILE.wav] [--no-outside-apps] < commands"); return 2; }
        }
        var device = new Device(data, mic, noOutsideApps, Console.Out);
        device.Start();
        string line;
        while (device.IsRunning && (line = Console.In.ReadLine()) != null) device.Run(line);
        device.Quit();
        return device.Crash != null ? 1 : 0;
    }
}
