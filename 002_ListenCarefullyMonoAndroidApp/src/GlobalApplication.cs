/*
 * Application-wide object holding the SQLite scores database, shared flags, a VolumeMeterRecorder
 * and the current ApplicationLayer, which every activity replaces with one bound to itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Text;
using HockeyApp;
using HockeyApp.Android;
using HearingTestLogic_MonoTouch;
using Mono.Data.Sqlite;

namespace ListenCarefullyMono.AndroidApp {
    [Application (Theme = "@style/ThemeListenCarefully", Icon = "@drawable/icon")]
    public class GlobalApplication : Application {

        /// <summary>
        /// Native SQLite entry points bound directly so the threading mode can be changed before
        /// any connection opens.
        /// </summary>
        [DllImport ("libsqlite.so", EntryPoint="sqlite3_shutdown")]
        internal static extern int sqlite3_shutdown();

        [DllImport ("libsqlite.so", EntryPoint="sqlite3_initialize")]
        internal static extern int sqlite3_initialize();

        [DllImport ("libsqlite.so", EntryPoint="sqlite3_config")]
        internal static extern int sqlite3_config(int configOption);

        public ApplicationLayer<BaseActivity> AppLayer;
        public TestScoresDataBase Database;

        public float NoiseExposure;
        public bool NoiseExposureAlertScheduled;
        public bool PromptedForEnvironmentLocation;

        /// <summary>
        /// The runtime creates the managed Application peer through this constructor, so database
        /// setup here runs before OnCreate.
        /// </summary>
        public GlobalApplication (IntPtr handle, JniHandleOwnership transfer)
            : base (handle, transfer)
        {
            //DB
            sqlite3_shutdown();
            // SQLite accepts configuration only while uninitialized, hence shutdown before
            // switching to serialized mode and initialize afterwards.
            SqliteConnection.SetConfig(SQLiteConfig.Serialized);
            sqlite3_initialize();
            // The database file lives in the app's private files directory.
            var dbPath = GetFileStreamPath("scresults.db");
            Database = new TestScoresDataBase (dbPath.AbsolutePath);
        }

        public SoundCheckMono.Common.VolumeMeterRecorder VolumeMeterRecorderInstance { get; private set; }

        public override void OnCreate ()
        {
            base.OnCreate ();

            VolumeMeterRecorderInstance = new SoundCheckMono.Common.VolumeMeterRecorder ();

            // Unhandled app-domain exceptions and unobserved task exceptions both go to
            // ManagedExceptionHandler.SaveException.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => ManagedExceptionHandler.SaveException (e.ExceptionObject);
            TaskScheduler.UnobservedTaskException += (sender, e) => ManagedExceptionHandler.SaveException (e.Exception);
            UK.CO.Chrisjenx.Calligraphy.CalligraphyConfig.InitDefault ("fonts/UniversLTPro-45Light.otf", Resource.Attribute.fontPath);
        }

        public void SetActivityContext (BaseActivity act)
        {
            // A fresh layer each call; a layer fetched earlier keeps pointing at the older
            // activity.
            AppLayer = new ApplicationLayer<BaseActivity> (act);
        }

        public void SaveApplicationVariables (BaseActivity activity)
        {

        }

        public void RestoreApplicationVariables (BaseActivity activity)
        {
        }
    }
}
