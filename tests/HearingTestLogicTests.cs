using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using HearingTestLogic_MonoTouch;
using SoundCheckAudio;
using Xunit;

// One class, so the tests run one at a time (the player hook and the results database are static).
public class HearingTestLogicTests : IDisposable
{
	static readonly int[] Hz = {500, 1000, 2000, 4000};
	string path = Path.GetTempFileName();
	TestScoresDataBase db;
	
	public HearingTestLogicTests()
	{
		db = new TestScoresDataBase(path);
	}
	
	public void Dispose()
	{
		db.Close();
		File.Delete(path);
	}
	
	// Levels per frequency of Hz, right ear then left; the first score is the latest.
	Test AddTest(DateTime time, params int[] levels)
	{
		Test test = new Test { Title = "t", Time = time };
		db.AddTest(test);
		for (int i = 0; i < levels.Length; i++)
		{
			db.AddScore(new Score { TestId = test.Id, Hertz = Hz[i % 4], Pan = i < 4 ? 1 : -1, dBLevel = levels[i], Time = time.AddSeconds(-i) });
		}
		return test;
	}
	
	static string Scores(IEnumerable<Score> scores)
	{
		return string.Join(" ", scores.OrderBy(s => s.Id).Select(s => s.Hertz + "/" + s.Pan + "/" + s.dBLevel));
	}
	
	// Runs the test as TestActivity does: the engine pumped every 25 ms, a pause after the right
	// ear resumed at once, and "heard it" pressed as tone n starts when respond(n), until done().
	// Returns "dB/Hz" of each tone replayed.
	static List<string> Run(TestLogicController c, Func<int, bool> respond, Func<bool> done)
	{
		List<string> replays = new List<string>();
		int progress = 0;
		bool paused = false;
		c.updateTestProgress = () => { if (++progress == 4) { c.pause(); paused = true; } };
		c.updateToneLabels = (dB, fq) => { lock (replays) replays.Add(dB + "/" + fq); };
		c.start();
		int tones = 0;
		bool playing = false;
		Stopwatch time = Stopwatch.StartNew();
		while (!done() && time.Elapsed.TotalMinutes < 5)
		{
			if (paused)
			{
				paused = playing = false;
				c.play();
			}
			c.updateFMODsystem();
			bool now = c.audioPlayer.isPlaying();
			if (now && !playing && respond(++tones))
			{
				c.heardItButtonPressed();
			}
			playing = now;
			Thread.Sleep(25);
		}
		return replays;
	}
	
	[Fact]
	public void ToneLoopRunsRightThenLeftEarToEightScores()
	{
		TestLogicController c = new TestLogicController(db);
		c.setupListeningDeviceType(ListeningType.Earbuds);
		int completed = -1, tones = 0;
		c.testComplete += (s, e) => completed = e.Id;
		List<string> replays = Run(c, n => { tones = n; return true; }, () => completed >= 0);
		
		Test test = db.QueryAllTests().Single();
		Assert.Equal(test.Id, completed);
		Assert.Equal("1000/1/20 500/1/20 2000/1/20 4000/1/20 1000/-1/20 500/-1/20 2000/-1/20 4000/-1/20", Scores(db.QueryScores(test)));
		Assert.Equal("4000/-1/20", Scores(new[] { db.QueryLatestScore(test) }));
		// Each response steps down 10 from 60 to the floor, where a second response ends the
		// frequency. The next frequency starts 10 above, at 30, and the left ear at 60 after the
		// pause: a first tone that is not a replay, so each ear plays 6 tones at 1000 Hz and 3 at
		// each other.
		string ear = "50/1000 40/1000 30/1000 20/1000 20/1000 20/500 20/500 20/2000 20/2000 20/4000 20/4000";
		Assert.Equal(ear + " " + ear, string.Join(" ", replays));
		Assert.Equal(30, tones);
	}
	
	[Fact]
	public void MissesRaiseFiveAndTwoResponsesAtOneLevelSetTheScore()
	{
		TestLogicController c = new TestLogicController(db);
		c.setupListeningDeviceType(ListeningType.Earbuds);
		// Heard at 60, missed at 50 and 55, heard at 60 again.
		List<string> replays = Run(c, n => n == 1 || n == 4, () => db.Table<Score>().Count() > 0);
		c.stop();
		Assert.Equal("50/1000 55/1000 60/1000", string.Join(" ", replays));
		Assert.Equal("1000/1/60", Scores(db.QueryScores(c.currentTest)));
	}
	
	[Fact]
	public void ThreeMissesAtTheCeilingStoreTheCeiling()
	{
		TestLogicController c = new TestLogicController(db);
		c.setupListeningDeviceType(ListeningType.Earbuds);
		List<string> replays = Run(c, n => false, () => db.Table<Score>().Count() > 0);
		c.stop();
		Assert.Equal("65/1000 70/1000 75/1000 80/1000 80/1000 80/1000", string.Join(" ", replays));
		Assert.Equal("1000/1/80", Scores(db.QueryScores(c.currentTest)));
	}
	
	[Fact]
	public void DbTablesInterpolateBetweenRows()
	{
		AudioDbTable table = new EarBudsDbTable();
		Assert.True(table.minDBLevelForFrequency(4000) <= 20 && table.maxDBLevelForFrequency(4000) >= 80);
		Assert.Equal(0.04f, table.interpolateValue(50, 1000), 4);
		Assert.Equal(0.014f, table.interpolateValue(20, 1000), 4);
		Assert.Equal(0.4722f, table.interpolateValue(70, 2000), 4);
		Assert.Equal(1f, table.interpolateValue(120, 1000), 4);
	}
	
	[Fact]
	public void ResultsGiveDbHlAudiogramAveragesAndVerdict()
	{
		TestResultsController.setDataBase(db);
		Test test = AddTest(DateTime.Now, 40, 30, 35, 50, 35, 30, 33, 33);
		Audiogram right = TestResultsController.audiogramForSide(Side.Right, test);
		Assert.Equal(new[] {34.25f, 30f, 32.25f, 47.25f}, Hz.Select(h => right.ValueAtFrequency(h)));
		Assert.Equal(35.9375f, TestResultsController.averageHearingLevelForSide(Side.Right, test));
		Assert.Equal(34.25f, TestResultsController.averageHearingLevelForBand(FrequencyBand.Low, Side.Right, test));
		Assert.Equal(31.125f, TestResultsController.averageHearingLevelForBand(FrequencyBand.Medium, Side.Right, test));
		Assert.Equal(30.25f, TestResultsController.averageHearingLevelForBand(FrequencyBand.High, Side.Left, test));
		// Left averages 29.9375 dB HL, just under the 30 dB verdict.
		Assert.True(TestResultsController.hasHearingLossForSide(Side.Right, test));
		Assert.False(TestResultsController.hasHearingLossForSide(Side.Left, test));
		Assert.True(TestResultsController.hasHearingLossForTest(test));
		Assert.False(TestResultsController.hasHearingLossForTest(AddTest(DateTime.Now, 35, 30, 33, 33, 35, 30, 33, 33)));
	}
	
	[Fact]
	public void DataBaseListsFinishedTestsNewestFirst()
	{
		DateTime now = DateTime.Now;
		Test old = AddTest(now.AddHours(-2), 20, 20, 20, 20, 20, 20, 20, 20);
		Test part = AddTest(now.AddHours(-1), 20, 20, 20, 20, 20, 20, 20);
		Test last = AddTest(now, 25, 30, 35, 40, 45, 50, 55, 60, 65);
		Assert.Equal(new[] {last.Id, old.Id}, db.QueryAllTests().Select(t => t.Id));
		Assert.Equal(now.AddHours(-1), db.QueryTest(part.Id).Time);
		Assert.Null(db.QueryTest(last.Id + 1));
		Assert.Equal(7, db.QueryScores(part).Count());
		Assert.Equal(25, db.QueryLatestScore(last).dBLevel);
		
		// Null adds store placeholders dated 1950-01-01.
		DateTime placeholder = new DateTime(1950, 1, 1);
		db.AddTest(null);
		db.AddScore(null);
		Test blank = db.QueryTest(last.Id + 1);
		Assert.Equal(placeholder.ToString() + " " + placeholder, blank.Title + " " + blank.Time);
		Assert.Null(db.QueryLatestScore(blank));
		Score score = db.QueryLatestScore(new Test());
		Assert.Equal("0 0 " + placeholder, score.Hertz + " " + score.dBLevel + " " + score.Time);
	}
}
