/*
 * Runs an adaptive tone test at 1000, 500, 2000 and 4000 Hz, first on the right pan and then on
 * the left, saving one Score per frequency. The end of a tone, signalled through the player's
 * static toneDonePlaying hook, opens a two-second response window. heardItButtonPressed records a
 * response during the tone or that window, and invalidateTimer, when the window closes, picks the
 * next level and schedules the next tone after a random delay. setupListeningDeviceType must run
 * before start, since it builds the level table and the tracker that the rest reads.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SoundCheckAudio;
using System.Timers;

namespace HearingTestLogic_MonoTouch
{
	/// <summary>
	/// Carries the finished test's Id to testComplete handlers; it stays 0 when no test row was
	/// created.
	/// </summary>
	public class TestCompleteEventArgs : EventArgs
	{
		public int Id{get;set;}
	}
	
	public class TestLogicController
	{
		//Tone Constants
		private const int testdBFloor = 20;
		private const int testdBCeiling = 80;
		private const int initialTestdBLevel = 60;
		private const int dBNextFrequencyOffset = 10;
		private const int dBDeltaDown = 10;
		private const int dbDeltaUp = 5;
		private static int toneDuration = 250;
		private static int silenceDuration = 200;
		private static int pulses = 4;
		
		public delegate void ToneDidFinishDelegate();
		public delegate void UpdateTestProgress();
		public delegate void UpdateToneLabels(int db, int fq);
		
		private TouchStatus touchStatus;
		private TestStatus status;
		private ToneTestStatus toneTestStatus;
		private TonePan pan;
		
		private int currentToneIndex;
		/// <summary>
		/// Counts unheard presentations at the ceiling level for the current frequency; the third
		/// moves the test on, and only a frequency change resets it.
		/// </summary>
		private int playCount;
		private int dBLevel;
		private float[] frequencyArray = {1000, 500, 2000, 4000};
		
		AudioDbTable dBTable;
		/// <summary>
		/// Maps each level on the current frequency's 5 dB grid to the number of responses heard at
		/// it; a second response at one level ends the frequency.
		/// </summary>
		private Dictionary<float, float> tracker;
		public FMODAudioPlayer audioPlayer;
		
		private TestScoresDataBase testScoreDataBase;
		public Test currentTest;
		
		private Timer toneResponseDelayTimer;
		private Timer tonePlayTimer;
		private Timer toneReplayTimer;
		
		//callbacks to the view
		private ToneDidFinishDelegate toneFinishedDelegate;
		public UpdateTestProgress updateTestProgress;
		public UpdateToneLabels updateToneLabels;
		
		
		public EventHandler<TestCompleteEventArgs> testComplete;
		
		
		private const float maxResponseTime = 2.0f;
		private const float maxDelayBetweenTones = 4.0f;
		private const float delayTimeResolution = 0.5f;
		
		public TestLogicController (TestScoresDataBase db)
		{
			toneResponseDelayTimer = new Timer(maxResponseTime *1000);
			toneResponseDelayTimer.Elapsed += invalidateTimer;
			toneResponseDelayTimer.AutoReset = false;
			
			
			tonePlayTimer = new Timer();
			tonePlayTimer.Elapsed += playFrequencyDone;
			tonePlayTimer.AutoReset = false;
			
			toneReplayTimer = new Timer();
			toneReplayTimer.Elapsed += replayFrequency;
			toneReplayTimer.AutoReset = false;
			
			toneFinishedDelegate = new ToneDidFinishDelegate(toneDidFinishPlaying);
			
			audioPlayer = new FMODAudioPlayer();
			audioPlayer.Initialize();
			FMODAudioPlayer.toneDonePlaying = toneDidFinishPlaying;
			
			testScoreDataBase = db;
		}
		
		public void updateFMODsystem()
		{
			if (audioPlayer != null)
			{
				audioPlayer.SystemUpdate();
			}
		}
		
		private void createTestDbObject()
		{
			currentTest = new Test();
			currentTest.Title = "Untitled Test";
			currentTest.Time = DateTime.Now;
			testScoreDataBase.AddTest (currentTest);
		}
		
		public void start(){
			status = TestStatus.InProgress;
			playFrequency();
			createTestDbObject();
		}
		
		public void play(){
			status = TestStatus.InProgress;
			// A response from before the pause, such as the one that ended a frequency, does not
			// count for the tone played now.
			resetResponse();
			touchStatus = TouchStatus.NotDetected;
			playToneWithDefaultSettings ();
		}
		
		public void pause(){
			status = TestStatus.Paused;
			stop();
		}
		
		/// <summary>
		/// Resets all per-test state: it picks the level table, with any type other than Earbuds
		/// getting the headphone table, then sets the right pan and 60 dB and builds the tracker
		/// for the first frequency.
		/// </summary>
		public void setupListeningDeviceType(ListeningType type)
		{
			playCount = 0;
			currentToneIndex = 0;
			status = TestStatus.Stopped;
			toneTestStatus = ToneTestStatus.NotComplete;
			touchStatus = TouchStatus.NotDetected;
			pan = TonePan.Right;
			
			if(type == ListeningType.Earbuds)
			{
				dBTable = new EarBudsDbTable();
			}
			else
			{
				dBTable = new HeadPhonesDbTable();
			}
			
			dBLevel = initialTestdBLevel;
			tracker = new Dictionary<float, float>();
			populateTrackerDictionaryWithFrequency(currentToneFrequency());
		}
		
		/// <summary>
		/// Rebuilds the tracker with a zero count per 5 dB step; a floor of 20 and a ceiling of 80
		/// give 13 keys, 20 through 80.
		/// </summary>
		private void populateTrackerDictionaryWithFrequency(float freq)
		{
			int floor = mindBLevelForFrequency(freq);
			int ceiling = maxdBLevelForFrequency(freq);
			tracker.Clear();
			for (int i = floor; i <= ceiling; i+=5)
			{
				tracker.Add(i, 0);
			}
		}
		
		private void resetTrackerDictionary()
		{
			foreach (KeyValuePair<float, float> kv in tracker)
			{
				tracker[kv.Key] = 0;
			}
		}
		
		private void resetResponse()
		{
			toneTestStatus = ToneTestStatus.NotComplete;
		}
		
		private int currentToneFrequency()
		{
			return (int)getFrequencyAtIndex(currentToneIndex);
		}
		
		private float getFrequencyAtIndex(int index)
		{
			if (index < 0 || index >= frequencyArray.Length)
			{
				return 0;
			}
			return frequencyArray[index];
		}
		/// <summary>
		/// Runs once the response window after a tone has closed; it decides the next level and
		/// when to play again.
		/// Timer callbacks run on pool threads and the button on the UI thread, so this and
		/// heardItButtonPressed run one at a time.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		private void invalidateTimer(System.Object sender, ElapsedEventArgs e)
		{
			if (status != TestStatus.InProgress)
			{
				return;
			}
			
			toneResponseDelayTimer.Enabled = false;
			
			float maxWaitTime = maxResponseTime;
			// steps = 1 + (int)(2.0 / 0.5 + 0.5) = 5, and Next(1, 5) returns 1 to 4, so the delay
			// is 0.5, 1, 1.5 or 2 seconds.
			int steps = 1+(int)((maxWaitTime/delayTimeResolution)+0.5f);
			Random rnd = new Random();
			float randomDelayTime = rnd.Next(1, steps)*delayTimeResolution;
			
			// Complete means a response already finished the frequency, so tonePlayTimer starts
			// the new one; otherwise the level is adjusted and the same frequency is replayed
			// through toneReplayTimer.
			if (toneTestStatus == ToneTestStatus.NotComplete)
			{
				if (touchStatus == TouchStatus.NotDetected)
				{
					// Only misses at the ceiling count toward playCount; a miss below it raises
					// the level 5 dB, clamped, so 75 under a ceiling of 80 becomes 80.
					if (dBLevel == maxdBLevelForFrequency(currentToneFrequency()))
					{
						playCount++;
						if (playCount == 3)
						{
							moveToNextFrequency ();	
							
							tonePlayTimer.Interval = randomDelayTime * 1000;	
							tonePlayTimer.Enabled = true;						
							touchStatus = TouchStatus.NotDetected;
							return;
						}
					}
					dBLevel = clampdBLevel (dBLevel+dbDeltaUp, currentToneFrequency());	
				}
				else
				{
					// A response lowers the level 10 dB, held at the floor: 25 with a floor of 20
					// becomes 20.
					dBLevel = clampdBLevel (dBLevel - dBDeltaDown, currentToneFrequency());
				}
				
				toneReplayTimer.Interval = randomDelayTime * 1000;
				toneReplayTimer.Enabled = true;				
				
			}
			else
			{
				resetResponse();
				tonePlayTimer.Interval = randomDelayTime * 1000;	
				tonePlayTimer.Enabled = true;
			}
			
			touchStatus = TouchStatus.NotDetected;
		}
		
		private int maxdBLevelForFrequency(float frequency)
		{
			// Table maximum rounded down to a multiple of 5 and capped at 80: 93 gives 90, then
			// 80; 73 gives 70.
			int maxTableLevel = roundDownToMulitpleOf(5, dBTable.maxDBLevelForFrequency((int)frequency));
			return Math.Min(testdBCeiling, maxTableLevel);
		}
		
		private int mindBLevelForFrequency(float frequency)
		{
			// Table minimum rounded up to a multiple of 5 and raised to at least 20: 17 gives 20,
			// and 33 gives 35.
			int minTableLevel = roundUpToMulitpleOf(5, dBTable.minDBLevelForFrequency((int)frequency));
			return Math.Max(testdBFloor, minTableLevel);
		}
		
		private int roundDownToMulitpleOf( int multiple, int value)
		{
			return value - (value % multiple);
		}
		
		private int roundUpToMulitpleOf( int multiple, int value)
		{
			return ((value + (multiple - 1)) / multiple) * multiple;
		}
		
		private int clampdBLevel(int dbLevel, float frequency)
		{
			int min = mindBLevelForFrequency(frequency);
			int max = maxdBLevelForFrequency(frequency);
			
			if (dbLevel < min)
			{
				return min;
			}
			if (dbLevel > max)
			{
				return max;
			}
			else
				return dbLevel;
		}
		
		private void moveToNextFrequency()
		{	
			// Must come before the index moves on, so the Score records the frequency and level
			// just finished.
			createAndSaveNewScore();
			resetResponse();
			currentToneIndex++;
			playCount = 0;
			// Checked before the right-side test because index 4 satisfies both; only the pan
			// tells a finished side from a finished test.
			if (isEndOfTest())
			{
				finishTest ();
				return;
			}
			
			if (isEndOfTestForRightSide())
			{
				// The left side starts over at 1000 Hz and 60 dB; within a side each new frequency
				// starts 10 dB above the saved level, so 60 becomes 70.
				currentToneIndex = 0;
				dBLevel = initialTestdBLevel;
				pan = TonePan.Left;
			}
			else
			{
				dBLevel = clampdBLevel(dBLevel + dBNextFrequencyOffset, currentToneFrequency());
			}
			
			populateTrackerDictionaryWithFrequency(currentToneFrequency());
			
			updateTestProgress ();
			
			toneTestStatus = ToneTestStatus.NotComplete;
		}
		
		private bool isEndOfTestForRightSide()
		{
			int frequencyCount = frequencyArray.Length;
			bool completeForRightSide = currentToneIndex >= frequencyCount;
			return completeForRightSide;
		}
		
		private bool isEndOfTest()
		{
			int frequencyCount = frequencyArray.Length;
			bool completeForLeftSide = currentToneIndex >= frequencyCount && pan == TonePan.Left;
			return completeForLeftSide;
		}
		
		private void finishTest()
		{
			status = TestStatus.Complete;
			stop();
			cleanUp();
			TestCompleteEventArgs args = new TestCompleteEventArgs();
			if (currentTest != null)
			{
				args.Id = currentTest.Id;
			}
			testComplete(this, args);
		}
		
		// sets the audio player to none so that the fmod system will properly close
		public void cleanUp()
		{
			audioPlayer = null;
		}
		
		public void stop()
		{
			tonePlayTimer.Enabled = false;
			toneReplayTimer.Enabled = false;
			toneResponseDelayTimer.Enabled = false;
			
			if (audioPlayer != null && audioPlayer.isPlaying())
			{
				audioPlayer.stopTone();	
			}
		}
		
		private void createAndSaveNewScore()
		{
			Score score = new Score ();
			score.dBLevel = dBLevel;
			score.Hertz = currentToneFrequency ();
			score.Pan = (int)pan;
			score.TestId = currentTest.Id;
			score.Time = DateTime.Now;
			testScoreDataBase.AddScore (score);
		}
		
		/// <summary>
		/// Starts a tone only when none is playing; on the left side after its last frequency it
		/// ends the test instead.
		/// </summary>
		private void playFrequency()
		{
			if (status == TestStatus.InProgress)
			{ 
				if (!isEndOfTest())
				{
					if (!audioPlayer.isPlaying())
					{			
						playToneWithDefaultSettings ();			
					}
				}
				else
				{
					finishTest ();
				}
			}
		}
		
		private void playFrequencyDone(System.Object sender, ElapsedEventArgs e)
		{
			if (status != TestStatus.InProgress)
			{
				return;
			}
			
			tonePlayTimer.Enabled = false;
			playFrequency();
		}
		
		/// <summary>
		/// Unlike playFrequency, this path refreshes the view labels before replaying the same
		/// frequency at the adjusted level.
		/// </summary>
		private void replayFrequency(System.Object sender, ElapsedEventArgs e)
		{
			if (status != TestStatus.InProgress)
			{
				return;
			}
			
			toneReplayTimer.Enabled = false;
			updateToneLabels(dBLevel, currentToneFrequency());
			playToneWithDefaultSettings();
		}
		
		private void toneDidFinishPlaying()
		{
			toneResponseDelayTimer.Enabled = true;
		}
	
		private void playToneWithDefaultSettings()
		{
			int freq = currentToneFrequency();
			float db = dBTable.interpolateValue(dBLevel, freq);
			audioPlayer.PlayTone(freq, pulses, toneDuration, silenceDuration, db, (int)pan);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void heardItButtonPressed()
		{
			// Only the first press per presentation counts, and presses outside the tone and its
			// response window are ignored.
			if (touchStatus != TouchStatus.Detected)
			{
				if (audioPlayer.isPlaying() || toneResponseDelayTimer.Enabled)
				{
					touchStatus = TouchStatus.Detected;
				
					// Requires dBLevel to be a tracker key, which the 5 dB steps keep it on. Heard
					// at 60, down to 50, missed, 55, missed, 60, heard: the count reaches 2 and 60
					// is saved.
					int buttonPressCount = (int)tracker[dBLevel];
					if ((buttonPressCount + 1) == 2) 
					{
						moveToNextFrequency ();
						// Set after moveToNextFrequency, which resets it to NotComplete, so
						// invalidateTimer takes the new-frequency branch.
						toneTestStatus = ToneTestStatus.Complete;
					} 
					else 
					{
						tracker[dBLevel] = buttonPressCount + 1;
						toneTestStatus = ToneTestStatus.NotComplete;
					}
				}
			}
		}
		
		public void HandleInterruption()
		{
			audioPlayer = null;
		}
	
		public void HandleResumeFromInterruption()
		{
			audioPlayer = new FMODAudioPlayer();
			audioPlayer.Initialize();
		}
	}
}
