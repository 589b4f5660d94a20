/*
 * Builds per-side audiograms from a test's stored scores and derives averages and a hearing-loss
 * verdict from them. Without setDataBase or a test, audiogramForSide returns null and every
 * average reads 0.
 */
using System.Collections.Generic;

namespace HearingTestLogic_MonoTouch
{
	public static class TestResultsController
    {
        private static TestScoresDataBase testScoresDataBase;
			
        private static float NormalHearingThreshold = 30.0f;
        
		public static void setDataBase(TestScoresDataBase db)
		{
			testScoresDataBase = db;
		}
		
        public static float normalHearingThreshold()
        {
            return NormalHearingThreshold;
        }
        public static bool hasHearingLossForTest(Test test)
        {
            // A loss on either side makes the whole test count as a loss.
            bool result = hasHearingLossForSide(Side.Left, test) || hasHearingLossForSide(Side.Right, test);
            return result;
        }

        public static bool hasHearingLossForSide(Side side, Test test)
        {
			float averageLevel = averageHearingLevelForSide(side, test);
			// Strictly greater, so an average of exactly 30 is not a loss.
			bool result = averageLevel > normalHearingThreshold();
			
            return result;
        }

        public static float averageHearingLevelForSide(Side side, Test test)
        {
            float avgHearingLevel = 0;
			Audiogram audiogram = audiogramForSide(side, test);
			if (audiogram != null)
			{
            	// Frequencies with no score add 0, but the sum is still divided by 4: levels of
            	// 30, 20, 40 and 10 average 25.
            	avgHearingLevel = (audiogram.ValueAtFrequency(500) + audiogram.ValueAtFrequency(1000) +
                    audiogram.ValueAtFrequency(2000) + audiogram.ValueAtFrequency(4000))/4;
			}
            return avgHearingLevel;
        }

        public static Audiogram audiogramForSide(Side side, Test test)
        {
            Audiogram audiogram = null;
            
            if (testScoresDataBase != null && test != null)
            {
				audiogram = new Audiogram();
            	IEnumerable<Score> scores = testScoresDataBase.QueryScores (test);
				
				foreach (Score score in scores)
				{
					if(side == Side.Right)
					{
						// Pan above 0 is kept for Right, and 0 or below for any other side.
						if(score.Pan <= 0)
						{
							continue;
						}
					}
					else
					{
						if(score.Pan > 0)
						{
							continue;
						}
					}
					
					int frequency = score.Hertz;
					float db = (float)score.dBLevel;
					float dbhl = dbhlFromDbspl(db, frequency);
					// SetValue overwrites, so when several scores share a frequency on one side,
					// the last one the query yields wins.
					audiogram.SetValue(dbhl, frequency);
				}
			}
			return audiogram;
        }

		public static float averageHearingLevelForBand(FrequencyBand band, Side side, Test test)
        {
            float avgHearingLevel = 0;
			Audiogram audiogram = audiogramForSide (side, test);
			if (audiogram != null)
			{
				// Low reads 500 Hz, Medium averages 1000 and 2000, and High reads 4000; any other
				// band stays 0.
				switch (band) {
				case FrequencyBand.Low:
					avgHearingLevel = audiogram.ValueAtFrequency (500);
					break;
				case FrequencyBand.Medium:
					avgHearingLevel = (audiogram.ValueAtFrequency (1000) + audiogram.ValueAtFrequency (2000)) / 2;
					break;
				case FrequencyBand.High:
					avgHearingLevel = (audiogram.ValueAtFrequency (4000));
					break;
				}
			}
            return avgHearingLevel;
        }
		
		public static float dbhlFromDbspl(float dbspl, int frequency)
		{
			float hz_correction = 0;
			// Frequencies not listed subtract nothing: 60 at 500 gives 54.25, and 60 at 1000 stays
			// 60.
			switch (frequency) {
			case 250:
				hz_correction = 14.25f;
				break;
			case 500: 
				hz_correction = 5.75f;
				break;
			case 1000: 
				hz_correction = 0f;
				break;
			case 2000: 
				hz_correction = 2.75f;
				break;
			case 4000: 
				hz_correction = 2.75f;
				break;
			case 6000: 
				hz_correction = -0.25f;
				break;
			} 
			return dbspl-hz_correction;
		}
    }
}
