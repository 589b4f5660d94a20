// Plain stand-ins of outside libraries the app links: Calligraphy (fonts), HockeyApp (crash
// reports) and Flurry (analytics). They write to the phone's log and do nothing else.
using Android.Content;
using Android.Runtime;

namespace UK.CO.Chrisjenx.Calligraphy
{
    public static class CalligraphyConfig
    {
        public static void InitDefault(string defaultFontAssetPath, int fontPathAttrId) { }
    }

    public class CalligraphyContextWrapper : ContextWrapper
    {
        public CalligraphyContextWrapper(Context @base) : base(@base) { }
    }
}

namespace HockeyApp.Android
{
    public static class ManagedExceptionHandler
    {
        public static void SaveException(object exception) => Phone.Current.Print("crash report saved: " + exception);
    }
}

namespace ListenCarefullyMono.AndroidApp
{
    /// <summary>The analytics library as the app's code names it.</summary>
    public sealed class Flurry
    {
        public static Flurry Instance { get; } = new Flurry();
        public void OnStartActivity(Context context) => Phone.Current.Print("analytics: session start " + context.GetType().Name);
        public void OnStopActivity(Context context) => Phone.Current.Print("analytics: session end " + context.GetType().Name);
        public void LogEvent(string eventId) => Phone.Current.Print("analytics: event " + eventId);
    }
}
