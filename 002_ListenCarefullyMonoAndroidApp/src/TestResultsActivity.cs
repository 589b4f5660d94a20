/*
 * Hosts the results screens in one container and keeps its own State of which one is shown; GoBack
 * reads it to handle Back and Up. Started with a test id, it shows that result directly. Otherwise
 * it shows the list, whose events open a result or export one test as JSON for email. It also
 * gives its fragments their data: all stored tests, the current test id and a setter for the
 * title.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidTest;
using HearingTestLogic_MonoTouch;

namespace ListenCarefullyMono.AndroidApp
{
    /// <summary>
    /// The results screen: the list of finished tests, or one test's result. Started with
    /// resultidkey it opens that test directly.
    /// </summary>
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class TestResultsActivity : BaseActivity, IActionBar, IResultsData, ITestResultParent
    {
        /// <summary>
        /// Set by ChangeTo_ResultsTable and ChangeTo_Result; it decides what GoBack does.
        /// </summary>
        ResultState State;
        ResultsTableFragment _ResultsTableFragment;
        /// <summary>
        /// Read by the result fragment through GetCurrentTestId.
        /// </summary>
        int _CurrentTestId;
        TestResultsModel _EmailResults;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.MainLayout);
            ActionBar.SetDisplayHomeAsUpEnabled(true);

            if (Intent.HasExtra(Utils.ResultsIdKey))
            {
                // HasExtra was checked just above, so the default of 0 is never the result.
                ChangeTo_Result(Intent.GetIntExtra(Utils.ResultsIdKey, 0));
            }
            else
            {
                ChangeTo_ResultsTable();
            }
        }

        void ChangeTo_ResultsTable()
        {
            _ResultsTableFragment = new ResultsTableFragment();
            // A result opened from the list arrives while State is ResultsTable, so
            // ChangeTo_Result puts it on the back stack.
            _ResultsTableFragment.TestSelected += (o, e) => ChangeTo_Result(e.Id);
            _ResultsTableFragment.EmailSelected += (o, e) => {
                // The model must be built first, because EmailTest serialises _EmailResults.
                InitEmailResults(e.Id);
                EmailTest(e.Id);
            };
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.MainLayout, _ResultsTableFragment);
            transaction.Commit();
            State = ResultState.ResultsTable;
        }

        /// <summary>
        /// From the list the result goes on the back stack, so Back returns to the list.
        /// </summary>
        void ChangeTo_Result(int testId)
        {
            _CurrentTestId = testId;
            var transaction = FragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.MainLayout, new InitialResultFragment());
            // A result opened straight from the intent has no list beneath it. Nothing is put on
            // the back stack, and GoBack leaves the screen instead.
            if (State == ResultState.ResultsTable)
            {
                transaction.AddToBackStack(null);
            }
            transaction.Commit();
            State = ResultState.Initial;
            SetActionbarTitle(Utils.GetStringResource(this, Resource.String.heading_results));
        }

        /// <summary>
        /// A result opened from the list goes back to the list; one opened after a test goes back
        /// to the main screen's noise level step; the list closes the screen.
        /// </summary>
        void GoBack()
        {
            // _ResultsTableFragment is set only once the list has been shown. This is what tells a
            // result opened from the list apart from one opened at start.
            if (State == ResultState.Initial && _ResultsTableFragment != null)
            {
                // The immediate pop brings the list back before its title is read, and State is
                // kept in step with it.
                FragmentManager.PopBackStackImmediate();
                State = ResultState.ResultsTable;
                SetActionbarTitle(_ResultsTableFragment.GetActionbarTitle());
                InvalidateOptionsMenu();
                return;
            }
            if (State == ResultState.Initial)
            {
                var intent = new Intent(this, typeof(MainActivity));
                // ClearTop returns to an existing MainActivity and closes the activities above it,
                // instead of stacking a new one.
                intent.SetFlags(ActivityFlags.ClearTop);
                intent.PutExtra(Utils.ResultsTabKey, true);
                StartActivity(intent);
            }
            Finish();
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Back is consumed here so that the default handling does not run; GoBack decides what
            // happens instead.
            if (keyCode == Keycode.Back)
            {
                GoBack();
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                GoBack();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public void SetActionbarTitle(string title)
        {
            ActionBar.Title = title;
        }

        public List<Test> LoadData()
        {
            return _Global.Database.QueryAllTests().ToList();
        }

        public int GetCurrentTestId()
        {
            return _CurrentTestId;
        }

        public void InitEmailResults(int testId)
        {
            // Loads the test from the database and builds its labelled results for EmailTest.
            _EmailResults = Utils.BuildTestResultsModel(this, _Global.Database.QueryTest(testId));
        }

        /// <summary>
        /// The results are written to external storage, where OpenEmail finds the attachment.
        /// </summary>
        public void EmailTest(int testId)
        {
            var filename = "HearingTestResults" + testId + ".json";
            // The file name carries the test id, so each test has its own file and exporting it
            // again overwrites that file.
            File.WriteAllText(Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, filename), _EmailResults.ToJson());
            _Global.AppLayer.OpenEmail(null, filename);
        }
    }
}
