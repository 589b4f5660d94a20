/*
 * Draws only the left MeterWidth pixels of a bitmap that has been scaled to the given size, so
 * callers set MeterWidth to grow or shrink a meter fill from the left edge.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace ListenCarefullyMono.AndroidApp
{
	public class MeterForeground: View 
	{
		Bitmap Bitmap;
		public int MeterWidth;
		public MeterForeground(Context context, Bitmap img, int backgroundHeight, int backWidth) : base(context) {
			Bitmap = img;
			Bitmap = Bitmap.CreateScaledBitmap(img, backWidth, backgroundHeight, false);
		}
		protected override void OnDraw (Canvas canvas) {
			base.OnDraw (canvas);
			var src = new Rect (0, 0, MeterWidth, Bitmap.Height);
			var dest = new Rect (0, 0,MeterWidth, Bitmap.Height);
			canvas.DrawBitmap(Bitmap, src, dest, null);
			// Invalidating at the end of every draw schedules another draw, so changes to
			// MeterWidth show up without the caller refreshing the view.
			Invalidate ();
		}
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			Bitmap.Dispose ();
			Bitmap = null;
		}

	}
}
