/*
 * Lists saved hearing tests. OnAttach takes the hosting activity as IResultsData, and InitView
 * loads the tests on a background task and binds them on the UI thread through a
 * ResultsListAdapter. Row clicks raise TestSelected, and the adapter's email action is passed on
 * as EmailSelected. Its delete action asks for confirmation, deletes the test from the application
 * database and reloads the list.
 */
using HearingTestLogic_MonoTouch;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;

namespace ListenCarefullyMono.AndroidApp
{
    public class ResultsTableFragment : Fragment, IFragment
    {	
		ResultsListAdapter _Adapter;		
		ListView _Listview;
		View _Rootview;
		IResultsData _ActivityData;
        TextView _NoResultsText;
		
		/// <summary>
		/// Snapshot behind the adapter; row positions and delete lookups both index into it.
		/// </summary>
		List<Test> CurrentData;

		/// <summary>
		/// Guards against stacking delete dialogs: false while one is showing, true again once Yes
		/// or No is pressed or the dialog is cancelled.
		/// </summary>
		bool done = true;
        public ResultsTableFragment ()
        {
        }

		public event EventHandler<TestSelectedEventArgs> TestSelected;
        public event EventHandler<TestSelectedEventArgs> EmailSelected;


        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			if(container == null)
            {
            	return null;
			}
				
			_Rootview = inflater.Inflate(Resource.Layout.ResultsTableFragment, container, false);			
				
			_Listview = _Rootview.FindViewById<ListView>(Resource.Id.resultsListView);
            _NoResultsText = _Rootview.FindViewById<TextView>(Resource.Id.empty);

			InitView();
			return _Rootview;		
		}
		
		
		public void InitView(){

            // LoadData runs off the UI thread, and the continuation touches views, so it moves
            // back with RunOnUiThread.
            Task.Factory.StartNew(() => _ActivityData.LoadData()).ContinueWith((r) =>
            {
                Activity.RunOnUiThread(() =>
                {
                    if (r.Result.Count > 0)
                    {
                        // Removing before adding keeps a single ItemClick subscription if InitView
                        // runs more than once.
                        _Listview.ItemClick -= TestClicked;
                        _Listview.ItemClick += TestClicked;
                        CurrentData = r.Result;
                        InvalidateAdapter();
                    }
                    else
                    {
                        // With no tests, CurrentData stays unset and no adapter is bound.
                        Utils.Show(_NoResultsText);                                        
                    }
                });
            });
		}
		
		public override void OnAttach (Activity activity)
		{
			base.OnAttach (activity);
			_ActivityData = (IResultsData)activity;
			var bar = (IActionBar)activity;
			bar.SetActionbarTitle(GetActionbarTitle());
		}
		
		public void InvalidateAdapter(bool forceReload = false)
		{

			// A forced reload calls LoadData synchronously on the current thread, unlike InitView.
			if (forceReload) {			
				CurrentData = _ActivityData.LoadData ();	
			}
			if (_Adapter != null) {
				// Detaching from the old adapter means a discarded adapter no longer reaches these
				// handlers.
				_Adapter.DeleteTest -= TestDeleteClicked;
                _Adapter.EmailTest -= EmailTestClicked;
			}
			_Adapter = new ResultsListAdapter(Activity, CurrentData);
			_Adapter.DeleteTest+=TestDeleteClicked;	
            _Adapter.EmailTest += EmailTestClicked;	
			_Listview.Adapter = _Adapter;
			_Adapter.NotifyDataSetChanged ();	
			
			if(CurrentData.Count == 0){	
               Utils.Show(_NoResultsText); 
			}									
		}

		void TestDeleteClicked(object sender, TestSelectedEventArgs e){
			if (done) {
				var alert = new AlertDialog.Builder (Activity);
				alert.SetTitle ("Are you sure you would like to delete this test?");
				alert.SetPositiveButton ("Yes", (senderAlert, args) => {
					var app = Utils.GetGlobalApplication(Activity);
					// Single needs exactly one test with this id; none or several throws
					// InvalidOperationException.
					var t = CurrentData.Single (x => x.Id == e.Id);
					app.Database.Delete (t);
					// Reloads from the data source so the deleted test drops out of the list.
					InvalidateAdapter (true);
					done = true;
				});
				alert.SetNegativeButton ("No", (senderAlert, args) => {
					done = true;
				});
				//xamarin bug. only show dialog on main thread. thanks MS!							            						
				Activity.RunOnUiThread (() => {
					// Set just before the dialog appears; cancelling the dialog also resets it.
					done = false;
					alert.Show ().CancelEvent += (senderAlert, args) => done = true;
				});
			}			
		}
		
		void TestClicked(object sender, AdapterView.ItemClickEventArgs e){			
			// e.Position indexes CurrentData in the adapter's order.
			var test = CurrentData.ElementAt(e.Position);			
			if(TestSelected != null){
				TestSelected(this, new TestSelectedEventArgs{				
					Id = test.Id
				});
			}			
		}

        void EmailTestClicked(object sender, TestSelectedEventArgs e)
        {
            if(EmailSelected != null)
            {
                // Passes the adapter's event on with a fresh args object that carries the same Id
                // and has this fragment as sender.
                EmailSelected(this, new TestSelectedEventArgs { Id = e.Id });
            }
        }

		public string GetActionbarTitle ()
		{
			return Utils.GetStringResource (Activity, Resource.String.resultsTableInitialTitle);
		}
    }
}
