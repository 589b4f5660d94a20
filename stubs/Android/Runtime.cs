// Stands in for the Android host: Android.Runtime, and the phone itself (UI thread, activity
// manager, alarms, outside apps, resources) that the launcher in stubs/Device drives.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

[assembly: InternalsVisibleTo("Device")]

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer, TransferLocalRef, TransferGlobalRef }

    /// <summary>
    /// Does nothing in this stub, while Xamarin.Android's version updates the app's resource id
    /// values.
    /// </summary>
    public static class ResourceIdManager { public static void UpdateIdValues() { } }

    /// <summary>The one UI thread: a queue of work run in order, installed as its SynchronizationContext.</summary>
    internal sealed class Loop : SynchronizationContext
    {
        readonly Queue<Action> queue = new Queue<Action>();
        readonly Thread thread;
        bool stopped, busy;
        internal Action<Exception> Crashed;
        internal DateTime LastWork = DateTime.UtcNow;

        internal Loop() { thread = new Thread(Run) { IsBackground = true, Name = "ui" }; thread.Start(); }
        internal bool OnThread => Thread.CurrentThread == thread;
        internal bool Idle { get { lock (queue) return queue.Count == 0 && !busy; } }
        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));
        public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));
        public override SynchronizationContext CreateCopy() => this;

        internal bool Enqueue(Action a)
        {
            lock (queue) { if (stopped) return false; queue.Enqueue(a); Monitor.Pulse(queue); return true; }
        }

        /// <summary>Runs the work on the UI thread and waits for it; its exception comes back to the caller.</summary>
        internal void Invoke(Action a)
        {
            if (OnThread) { a(); return; }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                if (!Enqueue(() => { try { a(); } catch (Exception e) { error = e; } finally { done.Set(); } }))
                    throw new InvalidOperationException("the phone is off");
                while (!done.Wait(100)) lock (queue) if (stopped) throw new InvalidOperationException("the phone is off");
            }
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        internal void Stop() { lock (queue) { stopped = true; queue.Clear(); Monitor.Pulse(queue); } }

        void Run()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                Action a;
                lock (queue)
                {
                    while (queue.Count == 0 && !stopped) Monitor.Wait(queue);
                    if (stopped) return;
                    a = queue.Dequeue(); busy = true;
                }
                try { a(); }
                catch (Exception e) { Crashed?.Invoke(e); }
                finally { lock (queue) { busy = false; LastWork = DateTime.UtcNow; } }
            }
        }
    }

    /// <summary>What a layout element says: its android:* attributes by name.</summary>
    internal sealed class AttributeSet : Android.Util.IAttributeSet
    {
        readonly XElement element;
        internal AttributeSet(XElement e) { element = e; }
        internal string this[string name] => element.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;
    }

    /// <summary>The app's resources: names and ids from its Resource class, files from its Resources folder.</summary>
    internal sealed class Res
    {
        internal const int TitleDivider = 16909230;
        readonly string dir;
        readonly Dictionary<int, string> names = new Dictionary<int, string>();
        readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        internal Res(Assembly app, string appDir)
        {
            dir = System.IO.Path.Combine(appDir, "Resources");
            var rc = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
            foreach (var n in rc?.GetNestedTypes() ?? new Type[0])
            {
                string type = n.Name == "Attribute" ? "attr" : n.Name.ToLowerInvariant();
                foreach (var f in n.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    int id = (int)f.GetValue(null);
                    ids[type + "/" + f.Name] = id;
                    if (!names.ContainsKey(id) || type == "id") names[id] = f.Name;
                }
            }
            ids["id/titleDivider@android"] = TitleDivider;
            names[TitleDivider] = "titleDivider";
            names[Android.Resource.Id.Home] = "home";
            foreach (var file in Directory.Exists(dir + "/values") ? Directory.GetFiles(dir + "/values", "*.xml") : new string[0])
                foreach (var e in XDocument.Load(file).Root.Elements())
                    if (e.Attribute("name") != null) values[e.Name.LocalName + "/" + e.Attribute("name").Value] = e.Value;
        }

        internal string Name(int id) => names.TryGetValue(id, out var n) ? n : "0x" + id.ToString("x");

        internal int Id(string type, string name, string package = null) =>
            ids.TryGetValue(type + "/" + name + (package == "android" ? "@android" : ""), out var id) ? id : 0;

        /// <summary>The id a layout's "@+id/x", "@string/x"... names, 0 for a literal.</summary>
        internal int RefId(string v)
        {
            if (v == null || !v.StartsWith("@")) return 0;
            var parts = v.TrimStart('@', '+').Split('/');
            var type = parts[0];
            // Of Android's own resources, only id/home and id/titleDivider resolve in this stub.
            // Any other @android: reference, such as @android:string/ok, gives 0 here, where
            // Android gives the framework's id.
            if (type.StartsWith("android:")) return type == "android:id" && parts[1] == "home" ? Android.Resource.Id.Home : Id(type.Substring(8), parts[1], "android");
            return Id(type, parts[1]);
        }

        /// <summary>A layout or menu text: a literal, or the string it references.</summary>
        internal string Text(string v) => v != null && v.StartsWith("@string/") ? GetString(RefId(v)) : v;

        string Value(string type, int id)
        {
            if (!values.TryGetValue(type + "/" + Name(id), out var v))
                throw new Android.Content.Res.Resources.NotFoundException($"{type} resource 0x{id:x} ({Name(id)})");
            return v.StartsWith("@") ? Value(type, RefId(v)) : v;
        }

        internal string GetString(int id)
        {
            var v = Value("string", id).Trim();
            if (v.Length > 1 && v[0] == '"' && v[v.Length - 1] == '"') v = v.Substring(1, v.Length - 2);
            else v = System.Text.RegularExpressions.Regex.Replace(v, @"\s+", " ");
            return v.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\'", "'").Replace("\\\"", "\"");
        }

        internal Color GetColor(int id) => Color.ParseColor(Value("color", id).Trim());

        /// <summary>The file of a resource, also from qualified folders such as drawable-hdpi.</summary>
        internal string File(string type, int id)
        {
            var name = Name(id);
            // Of the matching folders the shortest name wins, so drawable comes before
            // drawable-hdpi whatever the screen. Android instead picks the folder whose qualifiers
            // best match the device.
            var folders = Directory.Exists(dir) ? Directory.GetDirectories(dir).Where(d => { var f = System.IO.Path.GetFileName(d); return f == type || f.StartsWith(type + "-"); }).OrderBy(d => d.Length) : Enumerable.Empty<string>();
            foreach (var d in folders)
                foreach (var f in Directory.GetFiles(d, name + ".*"))
                    if (System.IO.Path.GetFileNameWithoutExtension(f) == name) return f;
            throw new Android.Content.Res.Resources.NotFoundException($"{type} resource 0x{id:x} ({name})");
        }

        internal XElement Xml(string type, int id) => XDocument.Load(File(type, id)).Root;

        internal Drawable GetDrawable(int id)
        {
            var f = File("drawable", id);
            if (!f.EndsWith(".xml")) return new BitmapDrawable(Bitmap.FromFile(f)) { Name = Name(id) };
            var x = XDocument.Load(f).Root;
            // Any XML drawable other than an animation-list, such as a shape or selector, becomes
            // an empty Drawable here, while Android builds the drawable the file describes.
            if (x.Name.LocalName != "animation-list") return new Drawable { Name = Name(id) };
            var a = new AnimationDrawable { Name = Name(id) };
            foreach (var item in x.Elements())
                a.Frames.Add(GetDrawable(RefId(new AttributeSet(item)["drawable"])));
            return a;
        }
    }

    /// <summary>The phone: its UI thread, activity stack, alarms, services, and what it prints.</summary>
    internal sealed class Phone
    {
        internal static Phone Current;

        readonly TextWriter output;
        internal readonly Loop Loop = new Loop();
        internal readonly string DataDir, FilesDir, SdcardDir;
        internal readonly bool NoOutsideApps;
        internal readonly short[] Mic;
        internal readonly Stopwatch Clock = Stopwatch.StartNew();
        internal readonly List<Activity> Stack = new List<Activity>();
        internal readonly List<(PendingIntent intent, AlarmType type, long at)> Alarms = new List<(PendingIntent, AlarmType, long)>();
        internal readonly Context Base = new Context();
        internal readonly Android.Media.AudioManager Audio = new Android.Media.AudioManager();
        internal Assembly App;
        internal string AppDir;
        internal Res Res;
        internal XElement Manifest;
        internal Application Application;
        internal Exception Crash;
        internal bool Closed;
        int launching;

        internal Phone(string dataDir, string micFile, bool noOutsideApps, TextWriter output)
        {
            this.output = output;
            DataDir = dataDir;
            FilesDir = System.IO.Path.Combine(dataDir, "files");
            SdcardDir = System.IO.Path.Combine(dataDir, "sdcard");
            Directory.CreateDirectory(FilesDir);
            Directory.CreateDirectory(SdcardDir);
            NoOutsideApps = noOutsideApps;
            if (micFile != null) Mic = ReadWav(micFile);
            Loop.Crashed = Crashed;
            Current = this;
        }

        internal Activity Top => Stack.Count > 0 ? Stack[Stack.Count - 1] : null;
        internal string Package => Manifest?.Attribute("package")?.Value ?? App.GetName().Name;

        internal void Print(string line) { lock (output) { output.WriteLine(line); output.Flush(); } }

        internal void Crashed(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Crash = e;
            Print("app crashed: " + e);
            Closed = true;
            Loop.Stop();
        }

        internal static object New(Type t, params object[] args)
        {
            try { return Activator.CreateInstance(t, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        /// <summary>Finds the app (the assembly beside this one with an [Application] or launcher activity), creates its Application and starts the launcher activity.</summary>
        internal void Boot()
        {
            App = FindApp() ?? throw new InvalidOperationException("no app assembly with an [Application] or MainLauncher activity beside " + typeof(Phone).Assembly.Location);
            AppDir = System.IO.Path.GetDirectoryName(App.Location);
            Res = new Res(App, AppDir);
            var manifest = System.IO.Path.Combine(AppDir, "Properties", "AndroidManifest.xml");
            if (System.IO.File.Exists(manifest)) Manifest = XDocument.Load(manifest).Root;
            var appType = Types<ApplicationAttribute>().FirstOrDefault();
            var app = appType == null ? new Application() : (Application)New(appType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            app.OnCreate();
            var main = App.GetTypes().FirstOrDefault(t => Attr<ActivityAttribute>(t)?.MainLauncher == true)
                ?? throw new InvalidOperationException("no [Activity(MainLauncher = true)]");
            StartActivity(new Intent(app, main));
        }

        static Assembly FindApp()
        {
            bool IsApp(Assembly a) { try { return a.GetTypes().Any(t => t.IsDefined(typeof(ApplicationAttribute), false) || Attr<ActivityAttribute>(t)?.MainLauncher == true); } catch (ReflectionTypeLoadException) { return false; } }
            var found = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(n => n.Name == "Mono.Android") && IsApp(a));
            if (found != null) return found;
            foreach (var f in Directory.GetFiles(System.IO.Path.GetDirectoryName(typeof(Phone).Assembly.Location), "*.dll"))
            {
                Assembly a;
                try { a = Assembly.Load(AssemblyName.GetAssemblyName(f)); } catch (Exception) { continue; }
                if (a.GetReferencedAssemblies().Any(n => n.Name == "Mono.Android") && IsApp(a)) return a;
            }
            return null;
        }

        internal static T Attr<T>(Type t) where T : Attribute => (T)t.GetCustomAttributes(typeof(T), false).FirstOrDefault();
        internal IEnumerable<Type> Types<T>() where T : Attribute => App.GetTypes().Where(t => t.IsDefined(typeof(T), false));

        internal static Activity OwnerOf(Context c)
        {
            for (; c != null; c = (c as ContextWrapper)?.BaseContext) if (c is Activity a) return a;
            return Current.Top;
        }

        // ---- activities ----

        internal void StartActivity(Intent intent)
        {
            if (intent.Component == null) { OutsideApp(intent); return; }
            Interlocked.Increment(ref launching);
            Loop.Enqueue(() => { Interlocked.Decrement(ref launching); Launch(intent); });
        }

        void Launch(Intent intent)
        {
            if (Closed) return;
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                // A standard activity under ClearTop: those above it and the instance itself finish, and a new one starts.
                int i = Stack.FindLastIndex(a => a.GetType() == intent.Component);
                if (i >= 0) for (int j = Stack.Count - 1; j >= i; j--) Destroy(Stack[j]);
            }
            var below = Top;
            if (below != null && below.State == 3) below.PerformPause();
            var act = (Activity)New(intent.Component);
            act.Intent = intent;
            act.Attach(Base);
            Stack.Add(act);
            Print("activity started: " + act.GetType().Name + Extras(intent));
            act.PerformCreate();
            if (!act.IsFinishing) act.PerformResume();
            if (below != null && below.State > 0 && Attr<ActivityAttribute>(below.GetType())?.NoHistory == true) Destroy(below);
        }

        internal void Finish(Activity act)
        {
            Loop.Enqueue(() =>
            {
                if (!Stack.Contains(act)) return;
                bool top = act == Top;
                Destroy(act);
                if (top && Top != null) Top.PerformResume();
                if (Stack.Count == 0 && launching == 0 && !Closed) { Closed = true; Print("app closed"); }
            });
        }

        void Destroy(Activity act)
        {
            if (act.State == 3) act.PerformPause();
            Stack.Remove(act);
            act.PerformDestroy();
            Print("activity finished: " + act.GetType().Name);
        }

        /// <summary>Turns the phone off: every activity finishes, top first, and the UI thread stops.</summary>
        internal void Shutdown()
        {
            if (!Closed) try { Print("phone switched off"); Loop.Invoke(() => { while (Top != null) Destroy(Top); }); } catch (InvalidOperationException) { }
            Closed = true;
            Loop.Stop();
        }

        // ---- outside apps, broadcasts, alarms ----

        string Extras(Intent i)
        {
            if (i.extras == null || i.extras.map.Count == 0) return "";
            return " {" + string.Join(", ", i.extras.map.Select(kv => kv.Key + "=" + Show(kv.Value))) + "}";
        }

        static string Show(object v)
        {
            if (v is Android.Net.Uri u && u.Scheme == "file")
                return u + (System.IO.File.Exists(u.Path) ? $" ({new FileInfo(u.Path).Length} bytes)" : " (missing)");
            if (v is string[] a) return "[" + string.Join(", ", a) + "]";
            return v is bool b ? (b ? "true" : "false") : v?.ToString();
        }

        void OutsideApp(Intent i)
        {
            var scheme = i.Data?.Scheme;
            string kind = i.Action == Intent.ActionSend ? "e-mail" : i.Action == Intent.ActionDial ? "dialler"
                : scheme == "market" ? "app store" : scheme == "content" ? "viewer" : scheme == "http" || scheme == "https" ? "browser" : "app";
            var what = i.Action + (i.Data != null ? " " + i.Data : "") + (i.Type != null ? " type=" + i.Type : "") + Extras(i);
            if (NoOutsideApps) { Print("no outside app for: " + what); throw new ActivityNotFoundException("No Activity found to handle " + what); }
            Print($"outside app ({kind}): " + what);
            // Android would start another app for the intent, but here the intent is only printed.
            // For a content URI, the app's own provider whose authorities include it is opened,
            // and the file it returns is measured.
            if (scheme != "content") return;
            var provider = Types<ContentProviderAttribute>().FirstOrDefault(t => Attr<ContentProviderAttribute>(t).Authorities.Contains(i.Data.Authority));
            if (provider == null) { Print("  no provider for " + i.Data.Authority); return; }
            try
            {
                var p = (ContentProvider)New(provider);
                p.Context = Application;
                p.OnCreate();
                using (var fd = p.OpenFile(i.Data, "r"))
                    Print($"  viewer read {new FileInfo(fd.File.Path).Length} bytes through {provider.Name}");
            }
            catch (Exception e) { Print($"  viewer could not read through {provider.Name}: {e.GetType().Name}: {e.Message}"); }
        }

        internal void SetAlarm(AlarmType type, long at, PendingIntent pi)
        {
            Alarms.RemoveAll(a => a.intent.Same(pi));
            Alarms.Add((pi, type, at));
            var when = type == AlarmType.Rtc || type == AlarmType.RtcWakeup
                ? "at " + DateTimeOffset.FromUnixTimeMilliseconds(at).LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss")
                : $"in {(at - Android.OS.SystemClock.ElapsedRealtime()) / 1000.0:0.#} s";
            Print($"alarm set: {type} {when} -> {pi.Intent.Component.Name}");
        }

        /// <summary>Delivers every pending alarm now.</summary>
        internal int DeliverAlarms()
        {
            // Time and type are ignored here: every alarm set so far fires at once and is then
            // forgotten, whereas AlarmManager fires each one when its time comes.
            var due = Alarms.ToList();
            Alarms.Clear();
            foreach (var a in due)
            {
                // The broadcast reaches the receiver class the intent names.
                Print("alarm delivered -> " + a.intent.Intent.Component.Name);
                ((BroadcastReceiver)New(a.intent.Intent.Component)).OnReceive(Application, a.intent.Intent);
            }
            return due.Count;
        }

        // ---- microphone ----

        /// <summary>The first channel of a 16-bit PCM WAV file.</summary>
        static short[] ReadWav(string path)
        {
            var b = System.IO.File.ReadAllBytes(path);
            int channels = 1;
            for (int p = 12; p + 8 <= b.Length;)
            {
                var id = System.Text.Encoding.ASCII.GetString(b, p, 4);
                int len = BitConverter.ToInt32(b, p + 4);
                p += 8;
                if (id == "fmt ") channels = BitConverter.ToInt16(b, p + 2);
                if (id == "data")
                {
                    var s = new short[Math.Min(len, b.Length - p) / (2 * channels)];
                    for (int i = 0; i < s.Length; i++) s[i] = BitConverter.ToInt16(b, p + i * 2 * channels);
                    return s;
                }
                p += len + (len & 1);
            }
            throw new InvalidDataException(path + " has no WAV data chunk");
        }
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
            public const int Content = 16908290;
        }
    }
}
