// Stands in for the Android host: Android.Content (contexts, intents, receivers, providers),
// Android.Content.PM (package manager) and Android.Content.Res (resources, assets).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    [Flags] public enum FileCreationMode { Private = 0 }
    [Flags] public enum ActivityFlags { ClearTop = 0x4000000, NoHistory = 0x40000000 }

    /// <summary>The phone's own context: every context here reaches the same app, files and services.</summary>
    public class Context : Java.Lang.Object
    {
        public const string AudioService = "audio", AlarmService = "alarm", NotificationService = "notification",
            LayoutInflaterService = "layout_inflater", ActivityService = "activity", ConnectivityService = "connectivity";
        static Resources resources;
        static PackageManager packages;

        public virtual Context ApplicationContext => Phone.Current.Application;
        public virtual Resources Resources => resources = resources ?? new Resources();
        public virtual AssetManager Assets => new AssetManager();
        public virtual PackageManager PackageManager => packages = packages ?? new PackageManager();
        public virtual string PackageName => Phone.Current.Package;
        /// <summary>
        /// Does nothing here, where Android applies the theme to views inflated afterwards.
        /// </summary>
        public virtual void SetTheme(int resid) { }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case AudioService: return Phone.Current.Audio;
                case AlarmService: return new Android.App.AlarmManager();
                case NotificationService: return new Android.App.NotificationManager();
                case LayoutInflaterService: return new Android.Views.LayoutInflater(this);
                case ActivityService: return new Android.App.ActivityManager();
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                default: return null;
            }
        }

        /// <summary>
        /// A name holding a path separator is joined under FilesDir here, where Android throws
        /// IllegalArgumentException.
        /// </summary>
        public virtual Java.IO.File GetFileStreamPath(string name) => new Java.IO.File(System.IO.Path.Combine(Phone.Current.FilesDir, name));
        /// <summary>
        /// Returns nothing here, while Android's DeleteFile returns a bool telling whether the file
        /// was removed.
        /// </summary>
        public virtual void DeleteFile(string name) => File.Delete(GetFileStreamPath(name).Path);

        public virtual Stream OpenFileOutput(string name, FileCreationMode mode) =>
            new FileStream(GetFileStreamPath(name).Path, FileMode.Create);

        public virtual void StartActivity(Intent intent) => Phone.Current.StartActivity(intent);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper(Context @base) { BaseContext = @base; }
        protected ContextWrapper() { }
        public Context BaseContext { get; private set; }
        protected virtual void AttachBaseContext(Context @base) => BaseContext = @base;
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW", ActionSend = "android.intent.action.SEND",
            ActionDial = "android.intent.action.DIAL", ExtraEmail = "android.intent.extra.EMAIL", ExtraStream = "android.intent.extra.STREAM";

        internal System.Type Component;
        internal Bundle extras;

        public Intent(string action) { Action = action; }
        public Intent(Context packageContext, System.Type type) { Component = type; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; set; }
        /// <summary>
        /// Hands out the intent's own bundle, or null before any extra is put, so changing it
        /// changes the intent; Android's Extras returns a copy.
        /// </summary>
        public Bundle Extras => extras;

        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }

        Intent Put(string name, object value) { (extras = extras ?? new Bundle()).map[name] = value; return this; }
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtra(string name, IParcelable value) => Put(name, value);

        public bool HasExtra(string name) => extras?.ContainsKey(name) == true;
        public void RemoveExtra(string name) => extras?.map.Remove(name);
        public bool GetBooleanExtra(string name, bool defaultValue) => extras?.GetBoolean(name, defaultValue) ?? defaultValue;
        public int GetIntExtra(string name, int defaultValue) => extras?.GetInt(name, defaultValue) ?? defaultValue;
    }

    public class ActivityNotFoundException : Android.Util.AndroidRuntimeException
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public abstract class ContentProvider : Java.Lang.Object
    {
        public Context Context { get; internal set; }
        public abstract bool OnCreate();
        public virtual ParcelFileDescriptor OpenFile(Android.Net.Uri uri, string mode) => throw new FileNotFoundException(uri.ToString());
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class BroadcastReceiverAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ContentProviderAttribute : Attribute
    {
        public ContentProviderAttribute(string[] authorities) { Authorities = authorities; }
        public string[] Authorities { get; }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
    [Flags] public enum PackageInfoFlags { Activities = 1 }

    public class PackageInfo : Java.Lang.Object { public string VersionName; }

    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureTelephony = "android.hardware.telephony";

        /// <summary>The version comes from the app's Properties/AndroidManifest.xml.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // The name and flags are ignored, so an unknown package still gets this app's version,
            // where Android throws NameNotFoundException.
            return new PackageInfo { VersionName = Phone.Current.Manifest?.Attributes().FirstOrDefault(a => a.Name.LocalName == "versionName")?.Value };
        }

        /// <summary>
        /// Every feature reads as present here, whatever the device; Android answers from the
        /// device's hardware.
        /// </summary>
        public bool HasSystemFeature(string name) => true;
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Android.Util.AndroidRuntimeException { public NotFoundException(string message) : base(message) { } }

        public string GetString(int id) => Phone.Current.Res.GetString(id);
        public Android.Graphics.Color GetColor(int id) => Phone.Current.Res.GetColor(id);
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => Phone.Current.Res.GetDrawable(id);
        public int GetIdentifier(string name, string defType, string defPackage) => Phone.Current.Res.Id(defType, name, defPackage);
    }

    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => File.OpenRead(System.IO.Path.Combine(Phone.Current.AppDir, "Assets", fileName));
    }
}
