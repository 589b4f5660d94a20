/*
 * Runs a hearing test screen that shows instructions, starts the test controller, and pumps its
 * audio system from a timer every 25 ms. The controller calls back with tone labels, progress
 * steps and completion. The screen state (Instructions, Starting, Testing, Paused, Canceling)
 * decides the Heard It button text and which pause or play menu item is visible. Cancelling
 * deletes the current test and returns to the main screen, and finishing opens the results screen
 * with the test id.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Text;
using Android.Views;
using Android.Graphics;
using Android.Widget;

using HearingTestLogic_MonoTouch;
using SoundCheckMono.Commmon.Messaging;

namespace ListenCarefullyMono.AndroidApp
{

	public class StartTestEventArgs: EventArgs {
		public bool EarbudsSelected { get; set; }
	}

	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class TestActivity: BaseActivity
	{

		/// <summary>
		/// Set to null in OnDestroy, which is why the timer callback checks it before use.
		/// </summary>
		TestLogicController _TestLogicController;
		bool _UsingEarbuds;
		TestState State;
		ImageButton _HeardItButton;
		/// <summary>
		/// Counts progress calls for the current ear and is reset to zero when it reaches 5, at the
		/// halfway pause.
		/// </summary>
		int Index;
		/// <summary>
		/// Its callback pumps the controller's audio system; it is disposed when the test finishes
		/// and again in OnDestroy.
		/// </summary>
		Timer FrameTimer;
		ImageView _ProgressPhone;
		TextView _DbLabel;
		TextView _ButtonText;
		TextView _LeftLabel;
		TextView _RightLabel;
		TextView _FreqLabel;
		IMenuItem _PauseMenuItem;
		IMenuItem _PlayMenuItem;
		/// <summary>
		/// Holds progress drawables in display order; each progress step shows the first one and
		/// removes it, so the list shrinks as the test advances.
		/// </summary>
		List<int> _ProgressImages;

		public TestActivity ()
		{
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.Test);

			_Global.SetActivityContext (this);

			this.ActionBar.Title = Utils.GetStringResource (this, Resource.String.heading_results);
			this.ActionBar.SetDisplayHomeAsUpEnabled (true);

			// Find labels
			_LeftLabel = FindViewById <TextView >(Resource.Id.test_left_label);
			_RightLabel = FindViewById <TextView >(Resource.Id.test_right_label);
			_LeftLabel.Text = Utils.GetStringResource (this, Resource.String.testscreen_listenfortones);
			_RightLabel.Text = Utils.GetStringResource (this, Resource.String.no_you_didnt_hear_a_tone);

			_ButtonText = FindViewById <TextView>(Resource.Id.test_button_text);
			_FreqLabel = FindViewById <TextView>(Resource.Id.test_frequency);
			_DbLabel = FindViewById  <TextView >(Resource.Id.test_db);
			_ProgressPhone = FindViewById <ImageView> (Resource.Id.graphiclevel);

			_TestLogicController = new TestLogicController (_Global.Database);


			// The boolean extra read under this key chooses earbuds when true and headphones
			// otherwise.
			if (Intent.Extras != null) {
				// Without extras, headphones are used.
				_UsingEarbuds = Intent.Extras.GetBoolean ("headphoneskey", false);
			}
			_TestLogicController.setupListeningDeviceType (_UsingEarbuds ? ListeningType.Earbuds : ListeningType.Headphones);

			// Set TestLogicController Callbacks
			_TestLogicController.updateTestProgress = UpdateProgress;
			_TestLogicController.updateToneLabels = UpdateToneLabels;
			_TestLogicController.testComplete += EndOfTest;



			// First fires after 500 ms and then every 25 ms, on a thread-pool thread.
			FrameTimer = new Timer (UpdateStatus, null, 500, 25);

			// Cache the progress phone images for the test buildup visual
			LoadImages ();

			// Setup Heard It Button
			_HeardItButton = FindViewById <ImageButton>(Resource.Id.test_heard_it_button);
			_HeardItButton.Click += HeardItPressed;
			SetHeardItText ();

			// Shows the instructions prompt; the test itself starts only after the user presses
			// its start button.
			SetState (TestState.Instructions);

			MessageCenter<Message>.Instance.SendMessage (Message.ME_CONFIG_ReadytoBegin, this, null);

		}

		/// <summary>
		/// The nine images are added in order, so the first progress step shows progress1.
		/// </summary>
		private void LoadImages(){
			_ProgressImages = new List<int>();
			_ProgressImages.Add (Resource.Drawable.progress1);
			_ProgressImages.Add (Resource.Drawable.progress2);
			_ProgressImages.Add (Resource.Drawable.progress3);
			_ProgressImages.Add (Resource.Drawable.progress4);
			_ProgressImages.Add (Resource.Drawable.progress5);
			_ProgressImages.Add (Resource.Drawable.progress6);
			_ProgressImages.Add (Resource.Drawable.progress7);
			_ProgressImages.Add (Resource.Drawable.progress8);
			_ProgressImages.Add (Resource.Drawable.progress9);
		}

		private void SetHeardItText(){
			// While paused, the button reads as a play prompt with a hint under it, because
			// pressing it resumes the test (see HeardItPressed).
			if (State != TestState.Paused) {
				_ButtonText.SetText (
					Html.FromHtml (
						string.Format("<b><big>{0}</big></b>", Utils.GetStringResource(this, Resource.String.test_heard_it))),
					TextView.BufferType.Spannable);
			} else {
				_ButtonText.SetText (
					Html.FromHtml (string.Format (
						"<b><big>{0}</big></b><br /><small>{1}</small>",
						Utils.GetStringResource (this, Resource.String.test_play), 
						Utils.GetStringResource (this, Resource.String.testscreen_press_play))),
					TextView.BufferType.Spannable);
			}
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();

			// Clean up
			FrameTimer.Dispose ();
			FrameTimer = null;
			_TestLogicController.stop ();
			_TestLogicController.cleanUp ();
			_TestLogicController = null;
			_ProgressImages.Clear();
			_ProgressImages = null;
			_ProgressPhone.Dispose ();
			_ProgressPhone = null;
			_ProgressPhone = null;
			GC.Collect ();
		}

		public override bool OnKeyDown (Keycode keyCode, KeyEvent e) {
			// Back does not leave directly; it pauses the test and asks for confirmation.
			if (keyCode == Keycode.Back) {
				ShowCancelPrompt ();
				return true;
			} else {
				return base.OnKeyDown (keyCode, e);
			}
		}

		private void UpdateStatus (object stateInfo){
			// Controller work is sent to the UI thread because the timer runs on a pool thread.
			RunOnUiThread (() => {
				if (_TestLogicController == null) {
					return;
				}
				_TestLogicController.updateFMODsystem ();
			});
		}


		private void EndOfTest (object o, EventArgs e)
		{
			MessageCenter<Message>.Instance.SendMessage (Message.ME_TEST_Finished, this, null);
			FinishTest ();
		}

		private void HeardItPressed (object sender, EventArgs e)
		{
			Log.Debug("sc", "heard it pressed");
			// When paused, the same button resumes playback instead of recording a response.
			if (State == TestState.Paused) {
				_TestLogicController.play ();
				SetState (TestState.Testing);
			} else {
				_TestLogicController.heardItButtonPressed();
			}
		}


		/// <summary>
		/// Visual progress monitor for number of tones complete
		/// </summary>
		private void UpdateProgress ()
		{
			Index++;

			// At halfway point, pause the test to let the person rest before 2nd ear: the start
			// call and the four right-ear frequencies make five.
			if (Index == 5) {
				// Reset so the second ear counts from zero. Playing resumes through Heard It or
				// the play item. The controller may call this off the UI thread, and the pause
				// changes views.
				Index = 0;
				// Example: the first call comes from the start handler (Index 1), and the fourth
				// right-ear frequency makes Index 5, so the test pauses here.
				RunOnUiThread (() => SetState (TestState.Paused));
			}

			RunOnUiThread (()=> {
				// Always takes the head of the list and removes it, so each call moves the graphic
				// one image forward.
				var imageResId = _ProgressImages.ElementAt(0);
				_ProgressPhone.SetImageResource(imageResId);
				_ProgressImages.Remove(imageResId);
				GC.Collect();
			});
		}
				
		/// <summary>
		/// Sets the frequency and dB labels
		/// </summary>
		/// <param name='freq'>
		/// Freq.
		/// </param>
		private void UpdateToneLabels (int dB, int freq)
		{
			// Labels are set on the UI thread because the controller may call this from another
			// thread.
			RunOnUiThread(()=>{
				_FreqLabel.Text = freq.ToString () + "HZ";
			});
			RunOnUiThread(()=>{
				_DbLabel.Text = dB.ToString () + "dB";
			});
		}


		/// <summary>
		/// Carries out the side effects of entering a state, then records it. The state field is
		/// written only after the switch, so inside the switch it still holds the previous state.
		/// </summary>
		private void SetState (TestState newState)
		{
			switch (newState) {
			case TestState.Instructions:
				// Display instructions
				_Global.AppLayer.ShowPromptWithOneButton (
					Utils.GetStringResource (this, Resource.String.test_instructions), 
					Utils.GetStringResource(this, Resource.String.testscreen_instructions_hard) + "\n\n" +
					Utils.GetStringResource(this, Resource.String.testscreen_instructions_distractions) + "\n\n" +
					Utils.GetStringResource(this, Resource.String.testscreen_instructions_press) + "\n\n" +
					Utils.GetStringResource(this, Resource.String.testscreen_instructions_disclaimer), 
					Utils.GetStringResource(this, Resource.String.testscreen_start), 
					() => {

					// A short delay on a pool thread before starting; the start sequence itself
					// runs back on the UI thread.
					System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback((object r)=>{
						System.Threading.Thread.Sleep (500);
						RunOnUiThread(()=>{
							SetState (TestState.Starting);
							_TestLogicController.start ();
							// Testing is entered right after start, so the Starting state lasts
							// only for this call.
							SetState (TestState.Testing);

							Flurry.Instance.LogEvent ("Start_Test");

							// This first progress call shows progress1 and counts as the first of
							// the five steps to the halfway pause.
							UpdateProgress();
						});

					}));

					
				}, false);
				break;
			case TestState.Starting:
				// Reset graphic for test start
				if (State == TestState.Instructions) {
					Index = 0;
				}
				break;
			case TestState.Paused:
				// Entering Paused only pauses the controller; leaving it needs an explicit play
				// call, which the callers make before setting Testing.
				_TestLogicController.pause ();
				break;
			}

			State = newState;
			// The cached menu items are updated now, and invalidating the menu triggers
			// OnPrepareOptionsMenu, which updates them again.
			RefreshMenuItems ();
			this.InvalidateOptionsMenu ();
			SetHeardItText ();
		}

		// Pause app when user exits and doesn't press pause.
		protected override void OnPause ()
		{
			base.OnPause ();
			// Leaving the screen pauses the test so tones do not keep playing in the background.
			SetState (TestState.Paused);
		}

		
		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			MenuInflater.Inflate (Resource.Menu.testscreen_menu, menu);
			// Cached so that state changes can show or hide the items without waiting for the menu
			// to be rebuilt.
			_PauseMenuItem = menu.FindItem (Resource.Id.menu_test_pause);
			_PlayMenuItem = menu.FindItem (Resource.Id.menu_test_play);
			return base.OnCreateOptionsMenu (menu);
		}
		
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId) {
				case Resource.Id.menu_test_pause:
					SetState (TestState.Paused);
					break;
				case Resource.Id.menu_test_play:
					_TestLogicController.play ();
					SetState (TestState.Testing);
					break;
				case Android.Resource.Id.Home:
					ShowCancelPrompt ();
					break;
			}
			return base.OnOptionsItemSelected (item);
		}

		/// <summary>
		/// goToStart true goes back to the main screen; otherwise the results screen opens for the
		/// current test.
		/// </summary>
		private void FinishTest (bool goToStart = false)
		{
			// Pause here, else we continue to hear tones while results compute
			FrameTimer.Dispose ();

			// Start start, else go to test results
			if (goToStart) {
				var intent = new Intent (this, typeof(MainActivity));
				intent.SetFlags (ActivityFlags.ClearTop);
				StartActivity (intent);
				this.Finish ();
			} else {
				var intent = new Intent (this, typeof(TestResultsActivity));
				intent.SetFlags (ActivityFlags.ClearTop);
				// The result id is added only when the controller has a current test.
				if (_TestLogicController.currentTest != null){
					intent.PutExtra ("resultidkey", _TestLogicController.currentTest.Id);
				}
				StartActivity (intent);
				this.Finish ();
			}


		}

		// Management of pause and play buttons
		public override bool OnPrepareOptionsMenu (IMenu menu)
		{
			RefreshMenuItems ();
			return base.OnPrepareOptionsMenu (menu);
		}

		/// <summary>
		/// Play is shown only while paused; pause is shown only while starting or testing, so both
		/// are hidden during Instructions and Canceling.
		/// </summary>
		private void RefreshMenuItems(){
			if (_PauseMenuItem == null || _PlayMenuItem == null) {
				return;
			}

			if (State == TestState.Paused) {
				_PlayMenuItem.SetVisible (true);
			} else {
				_PlayMenuItem.SetVisible (false);
			}

			if (State == TestState.Starting || State == TestState.Testing) {
				_PauseMenuItem.SetVisible (true);
			} else {
				_PauseMenuItem.SetVisible (false);
			}
		}


		private void ShowCancelPrompt(){
			_TestLogicController.pause ();
			// Canceling hides both menu items while the prompt is shown.
			SetState (TestState.Canceling);

			_Global.AppLayer.ShowPromptWithTwoButtons (
				Utils.GetStringResource (this, Resource.String.alert_reallycancel), 
				Utils.GetStringResource (this, Resource.String.no_thanks),
				()=>{
					// Go back to main page if canceled
					if (_TestLogicController != null && _TestLogicController.currentTest != null){
						// The partial test is removed from the database before leaving, so an
						// abandoned test leaves no result.
						_Global.Database.Delete (_TestLogicController.currentTest);
					}
					FinishTest (true);
				},
				()=>{
					System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback((object r)=>{
						// Waits one second before resuming, so tones do not start the moment the
						// prompt closes.
						System.Threading.Thread.Sleep (1000);
						RunOnUiThread(()=>{
							// Allow test to resume
							SetState (TestState.Testing);
							_TestLogicController.play ();
						});

					}));
				},null,null, false);
		}
	}



}
