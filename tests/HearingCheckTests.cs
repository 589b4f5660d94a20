using System;
using System.IO;
using System.Linq;
using System.Threading;
using HearingTestLogic_MonoTouch;
using ListenCarefullyMono.AndroidApp;
using SoundCheckMono.Common;
using Xunit;

// The launcher keeps one phone a process, so the app's tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HearingCheckTests
{
	// A 16-bit mono WAV of one second of a 441 Hz square wave: full scale reads 120 dB.
	public static string Wav(short amplitude)
	{
		string path = Path.GetTempFileName();
		using (var w = new BinaryWriter(File.Create(path)))
		{
			// The RIFF size is the 36 header bytes after this field plus the data: 44100 samples ×
			// 2 bytes = 88200.
			w.Write("RIFF".ToCharArray()); w.Write(36 + 88200); w.Write("WAVEfmt ".ToCharArray());
			// PCM (1), one channel, 44100 Hz, 88200 bytes a second (44100 × 2), 2-byte blocks, 16
			// bits a sample.
			w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(44100); w.Write(88200); w.Write((short)2); w.Write((short)16);
			w.Write("data".ToCharArray()); w.Write(88200);
			// The sign flips every 50 samples, so a period is 100 samples: 44100 / 100 = 441 Hz.
			for (int i = 0; i < 44100; i++) w.Write((short)(i / 50 % 2 == 0 ? amplitude : -amplitude));
		}
		return path;
	}

	[Fact]
	public void AppStartsOnTheStartPage()
	{
		using (var device = new Device())
		{
			device.Start();
			Assert.IsType<MainActivity>(device.Current);
			string screen = device.Screen();
			foreach (var id in new[] { "start_hearing_test \"Hearing test\"", "start_noise_check \"Noise check\"", "info_button", "donate_button", "action bar: hidden" })
				Assert.Contains(id, screen);
			// Back on the start page ends the app; the wait lets it shut down.
			device.Run("key back\nwait 200");
			Assert.False(device.IsRunning);
		}
	}

	// Quiet room, volume set, earbuds, instructions, then heard at 60, missed at 50 and 55,
	// heard at 60 again: the first score is stored; cancelling then deletes the test.
	[Fact]
	public void HearingCheckRunsFromStartPageToFirstScoreAndCancelLeavesNoTest()
	{
		// Console output and the device's output share one buffer, so the FMOD tone lines can be
		// counted. The writer is synchronized because other threads write to it while the test
		// reads it.
		var console = new StringWriter();
		var output = TextWriter.Synchronized(console);
		var saved = Console.Out;
		Console.SetOut(output);
		try
		{
			using (var device = new Device(null, Wav(4), false, output))
			{
				device.Start();
				Assert.True(device.Run("tap start_hearing_test\nwait 1000"));
				string screen = device.Screen();
				Assert.Contains("okView", screen);
				Assert.DoesNotContain("tooLoudView", screen);
				// At 14 the earbuds are still disabled, as the next assert checks; the run after
				// it raises the bar to 15 before tapping them.
				Assert.True(device.Run("tap continue_button\nseek seekbar 14"));
				Assert.Contains("earbuds desc=\"Earbuds\" drawable=earbuds disabled", device.Screen());
				Assert.True(device.Run("seek seekbar 15\ntap earbuds\ntap continue_button"));
				Assert.IsType<TestActivity>(device.Current);
				Assert.True(device.Run("dialog positive"));

				var db = ((GlobalApplication)device.Application).Database;
				int tones = 0;
				var deadline = DateTime.Now.AddSeconds(60);
				while (db.Table<Score>().Count() == 0 && DateTime.Now < deadline)
				{
					// One "FMOD: tone" line is printed for each tone, so their count is the number
					// of the tone now playing.
					int played = console.ToString().Split('\n').Count(l => l.StartsWith("FMOD: tone"));
					if (played > tones)
					{
						tones = played;
						// Answering tones 1 and 4 only gives the heard, missed, missed, heard
						// sequence.
						if (tones == 1 || tones == 4) device.Run("tap test_heard_it_button");
					}
					Thread.Sleep(100);
				}
				var score = db.Table<Score>().Single();
				Assert.Equal(new[] { 1000, 60, 1 }, new[] { score.Hertz, score.dBLevel, score.Pan });
				Assert.Contains("tone 1000 Hz level 0.147 pan 1", console.ToString());
				Assert.Equal(1, db.Table<Test>().Count());

				// Confirming the back dialog returns to the start page and deletes the unfinished
				// test.
				Assert.True(device.Run("key back\ndialog positive\nwait 500"));
				Assert.IsType<MainActivity>(device.Current);
				Assert.Equal(0, db.Table<Test>().Count());
			}
		}
		finally
		{
			Console.SetOut(saved);
		}
	}

	[Fact]
	public void NoiseStepShowsTooLoudInALoudRoom()
	{
		// 16000 is about half of full scale (32767), about 6 dB below the 120 dB that full scale
		// reads.
		using (var device = new Device(null, Wav(16000), false, TextWriter.Null))
		{
			device.Start();
			device.Run("tap start_hearing_test\nwait 1000");
			string screen = device.Screen();
			Assert.Contains("tooLoudView", screen);
			Assert.Contains("currentlevel \"113\"", screen);
		}
	}

	[Fact]
	public void NoiseLevelRules()
	{
		var fullScaleSquare = Enumerable.Repeat(short.MaxValue, 100).ToArray();
		// The level may differ from 120 only in the first decimal place.
		Assert.Equal(120f, VolumeMeterRecorder.LevelFromSamples(fullScaleSquare, 100), 1);
		// Silence reads 0 rather than a negative level.
		Assert.Equal(0f, VolumeMeterRecorder.LevelFromSamples(new short[100], 100));
		// Only the samples read count: a buffer half full of loud samples from an earlier read.
		Assert.Equal(0f, VolumeMeterRecorder.LevelFromSamples(new short[] { 0, 0, short.MaxValue }, 2));

		// 40 is the first NormalNoise value, and 130, above the Siren's 119, falls into
		// Loud80Decibels.
		Assert.Equal(NoiseLevelCategory.BackgroundNoise, NoiseLevels.CategoryFor(39.9f));
		Assert.Equal(NoiseLevelCategory.NormalNoise, NoiseLevels.CategoryFor(40f));
		Assert.Equal(NoiseLevelCategory.Siren, NoiseLevels.CategoryFor(119f));
		Assert.Equal(NoiseLevelCategory.Loud80Decibels, NoiseLevels.CategoryFor(130f));
	}
}
