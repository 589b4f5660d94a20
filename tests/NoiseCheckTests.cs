using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using ListenCarefullyMono.AndroidApp;
using Xunit;

// Issue 6: the noise check page on the launcher (DESIGN §4), its exposure alert and information page.
public class NoiseCheckTests
{
	// Starts the app with the exposure preset (as if gathered earlier the same day), opens the noise
	// check, lets the microphone run 1.5 s, runs `then`, and returns what the launcher printed.
	static (string output, string screen, GlobalApplication app, float exposure, double seconds) Check(short? amplitude, float preset, Action<Device> then)
	{
		var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "noisecheck-" + Guid.NewGuid().ToString("N"))).FullName;
		var output = new StringWriter();
		var device = new Device(dir, amplitude == null ? null : HearingCheckTests.Wav(amplitude.Value), false, output);
		try
		{
			device.Start();
			Assert.True(device.IsRunning, output.ToString());
			var app = (GlobalApplication)device.Application;
			device.OnUi(() => app.NoiseExposure = preset);
			var clock = Stopwatch.StartNew();
			Assert.True(device.Run("tap start_noise_check\nwait 1500"), output.ToString());
			var exposure = device.OnUi(() => app.NoiseExposure);
			var seconds = clock.Elapsed.TotalSeconds;
			var screen = device.Screen();
			then(device);
			Assert.Null(device.Crash);
			lock (output) return (output.ToString(), screen, app, exposure, seconds);
		}
		finally
		{
			device.Dispose();
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void LoudInputSchedulesTheExposureAlertOnceAndTheAlarmPostsTheNotification()
	{
		var r = Check(32767, 0.99f, d => Assert.True(d.Run("alarms")));

		Assert.StartsWith("screen: NoiseCheckActivity\naction bar: \"Noise check\" [up]", r.screen);
		Assert.Contains("currentlevel \"119\"", r.screen);
		Assert.True(r.app.NoiseExposureAlertScheduled);
		// Loudness went on after the limit, yet one alarm only.
		Assert.Single(Regex.Matches(r.output, "alarm set: .* -> NoiseExposureAlertReceiver"));
		Assert.Contains("alarm delivered -> NoiseExposureAlertReceiver", r.output);
		Assert.Contains("notification 1: \"Noise exposure\" \"You have been in loud noise for a while. Give your ears a rest.\"", r.output);
		// The daily dose: 8 h at 85 dB, halved every 3 dB, so 120 dB allows about 8.9 s (0.112 a second).
		Assert.InRange((r.exposure - 0.99) / r.seconds, 0.06, 0.12);
	}

	[Fact]
	public void QuietInputNearTheLimitSchedulesNoAlert()
	{
		var r = Check(100, 0.99f, d => Assert.True(d.Run("alarms")));

		Assert.Contains("currentlevel \"69\"", r.screen);
		Assert.InRange(r.exposure, 0.99f, 0.9901f);
		Assert.False(r.app.NoiseExposureAlertScheduled);
		Assert.DoesNotContain("alarm set", r.output);
		Assert.Contains("no pending alarms", r.output);
	}

	[Fact]
	public void InformationPageIsPushedAndBackClosesTheNoiseCheck()
	{
		var r = Check(null, 0f, d =>
		{
			Assert.True(d.Run("tap infoButton"));
			var info = d.Screen();
			Assert.Contains("Loud noise over a long time can harm your hearing", info);
			Assert.DoesNotContain("noiseLevelVisualizationView", info);
			Assert.True(d.Run("key back"));
			Assert.Contains("noiseLevelVisualizationView", d.Screen());
			// Up pops the information page as Back does.
			Assert.True(d.Run("tap infoButton\nmenu home"));
			Assert.StartsWith("screen: NoiseCheckActivity", d.Screen());
			Assert.Contains("infoButton", d.Screen());
			Assert.True(d.Run("key back"));
			Assert.Contains("start_noise_check", d.Screen());
		});

		Assert.Contains("activity finished: NoiseCheckActivity", r.output);
	}
}
