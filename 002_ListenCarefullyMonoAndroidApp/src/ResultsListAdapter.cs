/*
 * Binds a list of tests to list rows showing each test's title and date, and raises delete or
 * email events carrying the id of the test whose row button was tapped.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;

using HearingTestLogic_MonoTouch;

namespace ListenCarefullyMono.AndroidApp
{
    public class ResultsListAdapter : BaseAdapter<Test>
	{
		List<Test> Tests;
		Context Context;

		public ResultsListAdapter (Context context, List<Test> tests)
			: base()
		{
			Tests = tests;
			Context = context;
		}


		public event EventHandler<TestSelectedEventArgs> DeleteTest;
		public event EventHandler<TestSelectedEventArgs> EmailTest;

		/// <summary>
		/// The position indexes straight into the list that was passed in, so it must stay in
		/// range.
		/// </summary>
		public override Test this[int position]
		{
			get { return Tests[position]; }
		}
		/// <summary>
		/// The row id is the test's own Id, not its position.
		/// </summary>
		public override long GetItemId(int position)
		{
			return Tests[position].Id;
		}
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = null;

			// Click handlers are attached only when a row is first inflated, and recycled rows
			// reuse them. Because each handler reads the row position from the button's Tag when
			// clicked, the same handler reports whichever test the row now shows.
			if (convertView == null){
				var inflater = (LayoutInflater) Context.GetSystemService(Context.LayoutInflaterService);
				view = inflater.Inflate(Resource.Layout.ResultListItem, null);

				view.FindViewById <ImageView> (Resource.Id.deleteButton).Click += (object sender, EventArgs e) => {
					if (DeleteTest != null) {
						// The Tag is boxed as an int in GetView below, so this cast gets back the
						// position; for example, tapping delete on the third row raises Id =
						// Tests[2].Id.
						DeleteTest (this, new TestSelectedEventArgs{ Id = Tests [(int)((View)sender).Tag].Id });
					}
				};

				view.FindViewById <ImageView> (Resource.Id.emailButton).Click += (object sender, EventArgs e) => {
					if (EmailTest != null){
						EmailTest (this, new TestSelectedEventArgs{ Id = Tests [(int)((View)sender).Tag].Id });
					}
				};
			}
			else {
				view = convertView;
			}

			var title = view.FindViewById <TextView>(Resource.Id.result_title);
			var date = view.FindViewById <TextView> (Resource.Id.result_date);
			var deletebutton = view.FindViewById <ImageView> (Resource.Id.deleteButton);
			var emailbutton = view.FindViewById <ImageView> (Resource.Id.emailButton);

			title.Text = Tests [position].Title;
			date.Text = Tests[position].Time.ToString("G");
			// Both tags are reset on every bind so that a recycled row does not report the
			// position it had before.
			deletebutton.Tag = position;
			emailbutton.Tag = position;

			return view;
		}	
		public override int Count
		{
			get { return Tests.Count; }
		}


	}






	/// <summary>
	/// Carries the Id of the test chosen from a row, not its list position.
	/// </summary>
	public class TestSelectedEventArgs: EventArgs
	{
		public int Id { get; set; }
	}
}
