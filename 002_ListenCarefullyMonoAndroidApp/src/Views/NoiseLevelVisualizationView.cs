/*
 * Animates a noise-level graphic built from three stacked animated images keyed 30, 80 and 110
 * inside a holder that turns continuously. A category sets the current level, which fades each
 * image in or out depending on whether its key is at or below that level. A reactive timer then
 * re-applies Show or Hide to the same images every 210 ms. The host has to call SetActivity,
 * because starting the frame animations and each timer tick post work through that activity.
 * Dispose stops the rotation and the timer and releases the image views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using SoundCheckMono.Common;

namespace ListenCarefullyMono.AndroidApp.Views
{
	public class NoiseLevelVisualizationView: FrameLayout
	{
		private Activity _activity;
		private bool _init;
		private Dictionary<int, ImageView> _noiseLevelImageViews;
		private IDisposable _keyFrameTimerObserver;
		private RotateAnimation _rotationAnimation;
		private NoiseLevelCategory _category;
		private TextView _currentLevelTextView;
		/// <summary>
		/// Starts at 50, so until a category is set only the 30 image counts as within the level.
		/// </summary>
		private int _currentLevel = 50;
		/// <summary>
		/// Set by Dispose; the timer handler and level updates return early once it is true.
		/// </summary>
		private bool _isDisposed;

		public NoiseLevelVisualizationView (Context context) : base (context)
		{
			Initialize ();
		}

		public NoiseLevelVisualizationView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Initialize ();
		}

		public NoiseLevelVisualizationView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			Initialize ();
		}

		public void SetActivity (Activity activity){
			_activity = activity;
			StartAll ();
		}
		/// <summary>
		/// Runs once; _init stops later SetActivity calls from restarting the frame animations.
		/// </summary>
		private void StartAll (){
			if (_init) {
				return;
			}

			_noiseLevelImageViews.Keys.ToList().ForEach ((int level) => {
				_activity.RunOnUiThread(()=>{
					// This cast depends on each drawable resource being a frame animation.
					var animationFrame30 = (AnimationDrawable)_noiseLevelImageViews[level].Drawable;
					animationFrame30.Start();
				});	
			});

			_init = true;
		}

		private void Initialize ()
		{
			Inflate (Context, Resource.Layout.NoiseLevelSpectrumView, this);

			_noiseLevelImageViews = new Dictionary <int, ImageView>();

			_noiseLevelImageViews[30] = FindViewById<ImageView>(Resource.Id.solarflareframe30);
			_noiseLevelImageViews[30].SetScaleType(ImageView.ScaleType.CenterInside);
			_noiseLevelImageViews[30].SetImageResource(Resource.Drawable.solarflareframe30);

			_noiseLevelImageViews[80] = FindViewById<ImageView>(Resource.Id.solarflareframe80);
			_noiseLevelImageViews[80].SetScaleType(ImageView.ScaleType.CenterInside);
			_noiseLevelImageViews[80].SetImageResource(Resource.Drawable.solarflareframe80);
			// The 80 and 110 images start fully transparent, so only the 30 image is visible at
			// first.
			_noiseLevelImageViews[80].Alpha = 0.0f;

			_noiseLevelImageViews[110] = FindViewById<ImageView>(Resource.Id.solarflareframe110);
			_noiseLevelImageViews[110].SetScaleType(ImageView.ScaleType.CenterInside);
			_noiseLevelImageViews[110].SetImageResource(Resource.Drawable.solarflareframe110);
			_noiseLevelImageViews[110].Alpha = 0.0f;



			_currentLevelTextView = FindViewById<TextView>(Resource.Id.currentlevel);

			// Both animations start during construction, before any activity has been set.
			StartRotationAnimation ();
			StartKeyFrameTimer ();


		}


		private void StartKeyFrameTimer ()
		{
			if (_keyFrameTimerObserver == null) {
				_keyFrameTimerObserver = System.Reactive.Linq.Observable
					.Interval (TimeSpan.FromMilliseconds (210))
					.ObserveOn (System.Threading.SynchronizationContext.Current)
					.Subscribe (HandleNextKeyFrame);
			}
		}

		private void HandleNextKeyFrame(long count) {
			if (_isDisposed) {
				return;
			}

			_noiseLevelImageViews.Keys.ToList().ForEach ((int level) => {
				_activity.RunOnUiThread(() => {
					// Keys at or below the current level are shown: with 85, the 30 and 80 images
					// are shown and 110 is hidden.
					if(level <= _currentLevel) {
						_noiseLevelImageViews[level].Show();
					} else {
						_noiseLevelImageViews[level].Hide();
					}
				});
			});
		}

		private void StartRotationAnimation ()
		{
			DisposeRotationAnimation ();
			var holder = FindViewById<FrameLayout> (Resource.Id.rotate_holder);
			// Turns counter-clockwise a full -360 degrees about the holder's center.
			_rotationAnimation = new RotateAnimation (0, -360, Dimension.RelativeToSelf, (float)0.5,
			                                         Dimension.RelativeToSelf, (float)0.5);
			_rotationAnimation.Duration = 10000;
			// A repeat count of -1 repeats without end, giving one turn every 10 seconds at
			// constant speed.
			_rotationAnimation.RepeatCount = -1;
			_rotationAnimation.Interpolator = new LinearInterpolator ();
			holder.StartAnimation (_rotationAnimation);
		}

		public void SetNoiseLevelCategory (NoiseLevelCategory category)
		{
			// The field starts at the enum's default value, so passing that value first changes
			// nothing.
			if (_category != category) {
				_category = category;
				UpdateImageViews (_category);
			}
		}

		/// <summary>
		/// Only the text label changes; the images follow the category, not this value.
		/// </summary>
		public void SetNoiseLevel (string currentLevel)
		{
			_currentLevelTextView.Text = currentLevel;
		}

		private void UpdateImageViews (NoiseLevelCategory category)
		{
			// Categories not listed below keep this default of 75.
			var solarFlareMax = 75;

			switch (category) {
				case NoiseLevelCategory.BackgroundNoise:
				case NoiseLevelCategory.NormalNoise:
					// Example: 75 leaves only the 30 image on, 95 turns on 30 and 80, and 115 or
					// more turns on all three.
					solarFlareMax = 75;
					break;
				case NoiseLevelCategory.LoudNoise:
					solarFlareMax = 85;
					break;
				case NoiseLevelCategory.VeryLoudNoise:
					solarFlareMax = 95;
					break;
				case NoiseLevelCategory.RockConcert:
					solarFlareMax = 105;
					break;
				case NoiseLevelCategory.Jackhammer:
					solarFlareMax = 115;
					break;
				case NoiseLevelCategory.Siren:
					solarFlareMax = 125;
					break;
				case NoiseLevelCategory.Loud80Decibels:
					solarFlareMax = 135;
					break;
			}
			UpdateSolarFlareImagesForLevel (solarFlareMax);
		}

		private void UpdateSolarFlareImagesForLevel (int level)
		{
			if(_isDisposed) {
				return;
			}
			_currentLevel = level;

			_noiseLevelImageViews.Keys.ToList().ForEach ((int imageLevel) => {
				var imageView = _noiseLevelImageViews[imageLevel];
				float alpha = imageLevel <= level ? 1.0f : 0.0f;
				// The fade is started and runs on its own; the returned animator is not kept.
				var animator = imageView.Animate ().Alpha (alpha);
			});
		}

		public void ShowCurrentLevel ()
		{
			this.FindViewById<LinearLayout>(Resource.Id.llCurrentLevel).Visibility = ViewStates.Visible;
		}

		public void ShowHeader ()
		{
		}

		public void ShowTooLoud ()
		{
			this.FindViewById<TextView>(Resource.Id.tooLoudView).Visibility = ViewStates.Visible;
			this.FindViewById<TextView>(Resource.Id.okView).Visibility = ViewStates.Invisible;
		}

		public void ShowOk ()
		{
			this.FindViewById<TextView>(Resource.Id.okView).Visibility = ViewStates.Visible;
			this.FindViewById<TextView>(Resource.Id.tooLoudView).Visibility = ViewStates.Invisible;
		}

		public void SetTitle (string title)
		{
			FindViewById<TextView>(Resource.Id.view_title).Text = title;
		}


		protected override void Dispose (bool disposing)
		{
			if (_isDisposed) {
				return;
			}
			// Managed resources are released only on explicit disposal; the flag is set either
			// way, so a second call does nothing.
			if (disposing) {
				DisposeRotationAnimation ();
				DisposeKeyFrameTimerObserver ();
				DisposeImages();
			}
			_isDisposed = true;

		}

		private void DisposeRotationAnimation() {
			if (_rotationAnimation != null) {
				_rotationAnimation.Cancel ();
				_rotationAnimation.Dispose ();
				_rotationAnimation = null;
			}
		}
		private void DisposeKeyFrameTimerObserver() {
			if (_keyFrameTimerObserver != null) {
				_keyFrameTimerObserver.Dispose ();
				_keyFrameTimerObserver = null;
			}
		}
		/// <summary>
		/// Each image's bitmap is recycled and its image and background cleared before the view is
		/// disposed, then the whole map is dropped.
		/// </summary>
		private void DisposeImages() {
			Log.Debug ("SC", "About to dispose NoiseLevelVisualizatonView");
			if (_noiseLevelImageViews != null) {
				Utils.RecycleBitmap(_noiseLevelImageViews[30]);
				_noiseLevelImageViews[30].SetImageBitmap(null);
				_noiseLevelImageViews[30].SetBackgroundDrawable(null);
				_noiseLevelImageViews[30].Dispose();
				_noiseLevelImageViews[30] = null;

				Utils.RecycleBitmap(_noiseLevelImageViews[80]);
				_noiseLevelImageViews[80].SetImageBitmap(null);
				_noiseLevelImageViews[80].SetBackgroundDrawable(null);
				_noiseLevelImageViews[80].Dispose();
				_noiseLevelImageViews[80] = null;

				Utils.RecycleBitmap(_noiseLevelImageViews[110]);
				_noiseLevelImageViews[110].SetImageBitmap(null);
				_noiseLevelImageViews[110].SetBackgroundDrawable(null);
				_noiseLevelImageViews[110].Dispose();
				_noiseLevelImageViews[110] = null;
				_noiseLevelImageViews = null;
				Log.Debug ("SC", "Done Disposing NoiseLevelVisualizatonView");
				GC.Collect ();
			}
		}
	}
}
