/*
 * Builds a throwaway data folder whose results database is filled directly, starts the emulated
 * device on it and drives the results screens with typed commands, checking what is drawn and what
 * the device prints. Each test builds its own folder through DataWithTests, so deletions in one
 * cannot reach another.
 */
using System;
using System.IO;
using System.Linq;
using HearingTestLogic_MonoTouch;
using ListenCarefullyMono.AndroidApp;
using Xunit;

public class ResultsTests
{
	// A data folder whose database holds two finished tests (the newer one with hearing loss)
	// and one unfinished test.
	static string DataWithTests()
	{
		string dir = Path.Combine(Path.GetTempPath(), "results-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "files"));
		var db = new TestScoresDataBase(Path.Combine(dir, "files", "scresults.db"));
		// Score i uses hertz[i % 4] and Pan 1 for i < 4, else -1, so eight scores cover all four
		// frequencies in both ears and three leave the test unfinished.
		int[] hertz = { 1000, 500, 2000, 4000 };
		// Days set the order the list must show, and level 70 makes only "Newer" show hearing
		// loss.
		foreach (var t in new[] { new { Title = "Older", Days = -2, Level = 20, Scores = 8 },
		                          new { Title = "Newer", Days = -1, Level = 70, Scores = 8 },
		                          new { Title = "Unfinished", Days = 0, Level = 20, Scores = 3 } })
		{
			var test = new Test { Title = t.Title, Time = DateTime.Now.AddDays(t.Days) };
			db.AddTest(test);
			for (int i = 0; i < t.Scores; i++)
				db.AddScore(new Score { TestId = test.Id, Hertz = hertz[i % 4], Pan = i < 4 ? 1 : -1, dBLevel = t.Level });
		}
		db.Close();
		return dir;
	}

	[Fact]
	public void ResultsListOpensEmailsAndDeletesFinishedTests()
	{
		var output = new StringWriter();
		// The synchronized wrapper puts the device's writes to output behind one lock.
		using (var device = new Device(DataWithTests(), null, false, TextWriter.Synchronized(output)))
		{
			device.Start();
			Assert.True(device.Run("start TestResultsActivity\nwait 300"));
			string screen = device.Screen();
			Assert.Contains("(2 rows)", screen);
			// The list runs newest first, so row 0 is "Newer" and row 1 is "Older".
			Assert.True(screen.IndexOf("\"Newer\"") < screen.IndexOf("\"Older\""));
			Assert.DoesNotContain("Unfinished", screen);

			Assert.True(device.Run("row 0\nwait 300"));
			screen = device.Screen();
			Assert.Contains("\"HasNormalHearing\":false", screen);
			Assert.Contains("exclamation", screen);
			// Emailing row 1 writes its JSON into the emulated sdcard folder and attaches it by
			// file URI.
			Assert.True(device.Run("key back\nwait 300\nrow 1 emailButton"));
			Assert.Contains("(2 rows)", device.Screen());
			string attachment = Path.Combine(device.DataDir, "sdcard", "HearingTestResults1.json");
			Assert.Contains("android.intent.action.SEND", output.ToString());
			Assert.Contains("file://" + attachment, output.ToString());
			Assert.Contains("\"LeftLevels\":[14.25,20.0,17.25,17.25]", File.ReadAllText(attachment));
			device.OnUi(() => ((GlobalApplication)device.Application).AppLayer.OpenEmail("someone@example.org"));
			Assert.Contains("android.intent.extra.EMAIL=[someone@example.org]", output.ToString());

			// Back cancels the dialog; the next tap asks again.
			Assert.True(device.Run("row 0 deleteButton\nkey back\nrow 0 deleteButton\ndialog negative\nwait 300"));
			Assert.Contains("(2 rows)", device.Screen());
			// Row 0 is "Newer" here, so confirming leaves only "Older".
			Assert.True(device.Run("row 0 deleteButton\ndialog positive\nwait 300"));
			screen = device.Screen();
			Assert.Contains("(1 rows)", screen);
			Assert.DoesNotContain("Newer", screen);
			// Deleting the last finished test leaves the empty-list text view.
			Assert.True(device.Run("row 0 deleteButton\ndialog positive\nwait 300"));
			Assert.Contains("TextView empty", device.Screen());

			Assert.True(device.Run("key back"));
			Assert.IsType<MainActivity>(device.Current);
		}
	}

	// A result opened after a test goes back to the main screen's noise level step.
	[Fact]
	public void ResultOpenedAfterATestGoesBackToTheNoiseLevelStep()
	{
		using (var device = new Device(DataWithTests(), null, false, TextWriter.Null))
		{
			device.Start();
			// Opening one result by id, as after a test, makes Back land on the main screen's
			// noise level step instead of the list.
			Assert.True(device.Run("start TestResultsActivity resultidkey=1\nwait 300"));
			string screen = device.Screen();
			Assert.Contains("\"HasNormalHearing\":true", screen);
			Assert.Contains("checkMarkTest", screen);
			Assert.True(device.Run("key back\nwait 300"));
			Assert.IsType<MainActivity>(device.Current);
			Assert.Contains("noiseLevelVisualizationView", device.Screen());
		}
	}

	[Fact]
	public void EmailWithoutAnEmailAppPromptsToInstallOne()
	{
		// True here means no outside apps, so no email app can take the send.
		using (var device = new Device(DataWithTests(), null, true, TextWriter.Null))
		{
			device.Start();
			Assert.True(device.Run("start TestResultsActivity\nwait 300\nrow 0 emailButton"));
			Assert.Contains("Please install an email app", device.Screen());
		}
	}
}
