/*
 * Guides the user to set the music stream volume and choose headphones or earbuds before a test. A
 * SeekBar mirrors the system music volume at double resolution. Each change writes the volume back
 * through AudioManager and reruns UpdateStates. UpdateStates enables the device buttons only at
 * the target level, and enables Continue only when the level is right and a device is picked.
 * Continue raises StartTest with the chosen device, and each device click also posts a message
 * through the shared message center.
 */
using System;
using Android.App;
using Android.Views;
using SoundCheckMono.Commmon;
using Android.Widget;
using Android.Media;
using SoundCheckMono.Commmon.Messaging;

namespace ListenCarefullyMono.AndroidApp
{
    public class DeviceSetupFragment : Fragment, SeekBar.IOnSeekBarChangeListener, IFragment
    {	
		View _Rootview;
		Button _Continue;
		SeekBar _Seekbar;
		AudioManager _AudioManager;
		public   EventHandler<StartTestEventArgs> StartTest;
		ImageView _seekbackBack;
		ImageButton _Headphones;
		ImageButton _Earbuds;
		TextView _Text;
		
		/// <summary>
		/// MaxVolume and CurrentVolume are in seekbar units, twice the stream's volume steps;
		/// TargetVolume is in stream steps.
		/// </summary>
		int MaxVolume;
		int CurrentVolume;
		double TargetVolume;
		
		bool CorrectVolume = false;
		bool SelectedDevice = false;
		bool EarbudsSelected = false;
		
		
        public DeviceSetupFragment ()
        {
        }

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			if(container == null)
            {
            	return null;
			}
				
			_Rootview = inflater.Inflate(Resource.Layout.DeviceSetupFragment, container, false);
			InitView();
			return _Rootview;		
		}
		
		private void InitView(){

			_Seekbar = _Rootview.FindViewById<SeekBar>(Resource.Id.seekbar);
			_Headphones = _Rootview.FindViewById<ImageButton>(Resource.Id.headphones);
			_Earbuds = _Rootview.FindViewById<ImageButton>(Resource.Id.earbuds);
			_Continue = _Rootview.FindViewById<Button>(Resource.Id.continue_button);
			_Text = _Rootview.FindViewById<TextView>(Resource.Id.finalText);
			_seekbackBack = _Rootview.FindViewById<ImageView>(Resource.Id.seekbackBack);			
			
			// Must run before the seekbar is set up, since it supplies Max and the starting
			// Progress.
			SetMinMaxVolume();
			
			_Seekbar.Max = MaxVolume;
			_Seekbar.Progress = CurrentVolume;
			_Seekbar.SetOnSeekBarChangeListener(this);
			
			_Headphones.Click += HeadphonesClick;
			_Earbuds.Click += EarbudsClick;		
			_Continue.Click += ContinueClicked;			

			UpdateStates();
		}

		void ContinueClicked (object sender, EventArgs e)
		{		
			if(StartTest != null){
				StartTest(this,new StartTestEventArgs{
					EarbudsSelected = EarbudsSelected
				});
			}
		}

		void EarbudsClick (object sender, EventArgs e)
        {
			SelectedDevice = true;
			_Earbuds.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.earbudsselectedx2));
			_Headphones.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.headphones));
			EarbudsSelected = true;
			UpdateStates();
			MessageCenter<Message>.Instance.SendMessage(Message.DeviceSetupPage_EarbudsSelected, this, null);
		}
		
		void HeadphonesClick (object sender, EventArgs e)
		{
			SelectedDevice = true;
			_Headphones.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.headphonesselectedx2));
			_Earbuds.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.earbuds));
			EarbudsSelected = false;		
			UpdateStates();
			MessageCenter<Message>.Instance.SendMessage(Message.DeviceSetupPage_HeadphonesSelected, this, null);		
		}				
			
		void SetMinMaxVolume(){
			_AudioManager  = (AudioManager)Activity.GetSystemService(Android.Content.Context.AudioService);
			// Doubling gives the seekbar two units per volume step. For example, a stream maximum
			// of 15 gives a bar from 0 to 30 and a target of 30 / 4 = 7.5.
			MaxVolume = _AudioManager.GetStreamMaxVolume(Stream.Music) * 2;
			CurrentVolume = _AudioManager.GetStreamVolume(Stream.Music) * 2;	
			TargetVolume = MaxVolume / 4d;		
		}		

        public void UpdateStates(){			
			// With progress p this holds when |p/2 - Max/4| <= 0.2, that is |p - Max/2| <= 0.4.
			// Since p is an integer and Max is even, only p equal to the stream maximum passes,
			// e.g. 15 on a 0 to 30 bar.
			if(Math.Abs((CurrentVolume / 2d) - TargetVolume) <= 0.2){				
				CorrectVolume = true;
				_Headphones.Enabled = true;
				_Earbuds.Enabled = true;
				_Headphones.Alpha = 1.0f;
				_Earbuds.Alpha = 1.0f;
				_seekbackBack.Alpha = 1.0f;
			}
			else{				
				CorrectVolume = false;
				_Headphones.Enabled = false;
				_Earbuds.Enabled = false;
				_Headphones.Alpha = 0.3f;
				_Earbuds.Alpha = 0.3f;
				_seekbackBack.Alpha = 0.3f;
			}
			
			// Continue is enabled only when the volume is correct and a device has been picked.
			// Any other combination disables it, and whenever the volume is off the unset text
			// shows whatever the device choice.
			if(CorrectVolume && SelectedDevice){
				_Continue.Enabled = true;
				_Continue.Alpha = 1.0f;
				_Text.Text = Utils.GetStringResource(Activity, Resource.String.deviceSetupInstructionComplete);
			}
			else if(CorrectVolume && !SelectedDevice){
				_Continue.Enabled = false;
				_Continue.Alpha = .3f;
				_Text.Text = Utils.GetStringResource(Activity, Resource.String.deviceSetupInstructionVolumeCorrect);
			}
			else if(!CorrectVolume && SelectedDevice){
				_Continue.Enabled = false;
				_Continue.Alpha = .3f;
				_Text.Text = Utils.GetStringResource(Activity, Resource.String.deviceSetupInstructionVolumeUnset);
			}
			else{
				_Continue.Enabled = false;
				_Continue.Alpha = .3f;
				_Text.Text = Utils.GetStringResource(Activity, Resource.String.deviceSetupInstructionVolumeUnset);
			}
			
			
			
		}

		public override void OnDestroy ()
		{
			base.OnDestroy ();
			
			// Detaches the handlers added in InitView and clears the device choice;
			// EarbudsSelected keeps its last value.
			_Continue.Click -= ContinueClicked;
			_Earbuds.Click -= EarbudsClick;
			_Headphones.Click -= HeadphonesClick;
			
			SelectedDevice = false;	
			
			_Earbuds = null;
			_Headphones = null;
			_Seekbar = null;
		}
		
        public void OnKeyDown(Keycode keycode){			
			// Any keycode other than VolumeUp lowers the bar.
			if(keycode == Keycode.VolumeUp){
                // Two seekbar units equal one stream step. Setting Progress notifies
                // OnProgressChanged, which applies the volume, and SeekBar clamps the value to
                // 0..Max.
                _Seekbar.Progress += 2;
			}
			else{
				_Seekbar.Progress -= 2;
			}
		}

        public void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {		
			// Integer division maps the bar back to stream steps, e.g. progress 15 sets volume 7;
			// flags 0 shows no system volume UI.
			_AudioManager.SetStreamVolume(Stream.Music, progress / 2, 0);
			CurrentVolume = progress;
			UpdateStates();
		}

        public void OnStartTrackingTouch(SeekBar seekBar)
        {
		}

        public void OnStopTrackingTouch(SeekBar seekBar)
        {
        }


		public string GetActionbarTitle ()
		{
			return "Device Setup";
		}
        public override void OnAttach(Activity activity)
        {
			base.OnAttach (activity);			
			var bar = (IActionBar)activity;
			bar.SetActionbarTitle(GetActionbarTitle());
        }



    }
}
