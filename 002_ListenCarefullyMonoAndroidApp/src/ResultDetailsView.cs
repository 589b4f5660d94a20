/*
 * Inflates the result details layout into this linear layout, puts the given text in its text
 * view, and applies the given layout parameters to the control.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using ListenCarefullyMono;
using HearingTestLogic_MonoTouch;
using SoundCheckMono;
using SoundCheckMono.Commmon.Messaging;


namespace ListenCarefullyMono.AndroidApp
{
	public class ResultDetailsView: LinearLayout
	{
		Context _Context;
		TextView _Textview;
		string _Text;
		public ResultDetailsView (Context context, LinearLayout.LayoutParams parms, string text) : base (context)
		{
			_Context = context;
			_Text = text;

			// The fields have to be set before this call, because Initialize reads the context and
			// text from them.
			Initialize ();
			LayoutParameters = parms;
		}

		private void Initialize(){
			Inflate (_Context, Resource.Layout.ResultDetails, this);


			_Textview = FindViewById <TextView>(Resource.Id.result_details_textview);
			_Textview.Text = _Text;
		}

	}
}
