// Stands in for the Android host: Android.OS, Android.Util, Android.Net and Android.Text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Android.OS
{
    public interface IParcelable { }

    public class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> map = new Dictionary<string, object>();
        T Get<T>(string key, T defaultValue) => map.TryGetValue(key, out var v) && v is T t ? t : defaultValue;
        public bool ContainsKey(string key) => map.ContainsKey(key);
        public bool GetBoolean(string key, bool defaultValue = false) => Get(key, defaultValue);
        public int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public string GetString(string key, string defaultValue = null) => Get(key, defaultValue);
        public void PutString(string key, string value) => map[key] = value;
    }

    public static class Environment
    {
        public const string MediaMounted = "mounted";
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Phone.Current.SdcardDir);
        /// <summary>
        /// Always mounted here; Android reports the real storage state.
        /// </summary>
        public static string ExternalStorageState => MediaMounted;
    }

    public static class SystemClock
    {
        // The phone has been up for a while before the app starts.
        public static long ElapsedRealtime() => 3600000 + Phone.Current.Clock.ElapsedMilliseconds;
    }

    public static class Debug
    {
        public static long NativeHeapAllocatedSize => GC.GetTotalMemory(false);
        /// <summary>
        /// A fixed 64 MiB here, with the allocated size taken from the managed heap, not Android's
        /// native heap.
        /// </summary>
        public static long NativeHeapSize => 64L << 20;
        public static long NativeHeapFreeSize => Math.Max(0, NativeHeapSize - NativeHeapAllocatedSize);
    }

    [Flags] public enum ParcelFileMode { ReadOnly = 0x10000000 }

    /// <summary>An open file handed to another app; the launcher reads the file through it.</summary>
    public class ParcelFileDescriptor : Java.Lang.Object
    {
        internal Java.IO.File File;
        public static ParcelFileDescriptor Open(Java.IO.File file, ParcelFileMode mode)
        {
            if (!file.Exists()) throw new FileNotFoundException(file.Path);
            return new ParcelFileDescriptor { File = file };
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet { }

    public class AndroidRuntimeException : Exception { public AndroidRuntimeException(string message) : base(message) { } }

    public static class Log
    {
        /// <summary>
        /// Returns 0 here, where Android's Log.d returns the number of bytes written.
        /// </summary>
        public static int Debug(string tag, string msg) { Phone.Current.Print($"log D/{tag}: {msg}"); return 0; }
    }
}

namespace Android.Net
{
    /// <summary>scheme:[//authority]path[?query]; only what the app reads.</summary>
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string text;
        Uri(string s) { text = s; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public static Uri FromFile(Java.IO.File file) => new Uri("file://" + file.AbsolutePath);

        public static Uri WithAppendedPath(Uri baseUri, string pathSegment)
        {
            var b = baseUri.text;
            return new Uri(b + (b.EndsWith("/") ? "" : "/") + pathSegment);
        }

        public string Scheme => text.Contains(":") ? text.Substring(0, text.IndexOf(':')) : null;
        Match Parts => Regex.Match(text, @"^[^:/?#]+:(//([^/?#]*))?([^?#]*)");
        public string Authority => Parts.Groups[1].Success ? Parts.Groups[2].Value : null;
        public string Path => System.Uri.UnescapeDataString(Parts.Groups[3].Value);
        public string LastPathSegment => Path.Split('/').LastOrDefault(s => s.Length > 0);
        public override string ToString() => text;
    }

    /// <summary>
    /// Always connected here, and ActiveNetworkInfo is never null, where Android gives null when no
    /// network is up.
    /// </summary>
    public class NetworkInfo : Java.Lang.Object { public bool IsConnected => true; }
    public class ConnectivityManager : Java.Lang.Object { public NetworkInfo ActiveNetworkInfo => new NetworkInfo(); }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence { }

    public static class Html
    {
        sealed class Spanned : Java.Lang.Object, ISpanned
        {
            readonly string text;
            internal Spanned(string t) { text = t; }
            public override string ToString() => text;
        }

        /// <summary>The text of the markup: tags dropped, white space folded, &lt;br&gt; as a new line.</summary>
        public static ISpanned FromHtml(string source)
        {
            var s = Regex.Replace(source ?? "", @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            return new Spanned(WebUtility.HtmlDecode(s));
        }
    }
}
