/*
 * Holds the results of one test in four groups. Each group is set as a whole by its Set method,
 * which builds a new details object and replaces any earlier one. ToJson serialises the model with
 * Json.NET. With default settings, every public field and every public property is written under
 * its own name, and a group that was never set is written as null. Renaming a field, property or
 * nested member therefore changes the JSON.
 */
using Newtonsoft.Json;

namespace AndroidTest
{
    /// <summary>
    /// The results of one test with their labels, as the results page shows them; ToJson gives
    /// the data that is inserted into that page.
    /// </summary>
    public class TestResultsModel
    {
        /// <summary>
        /// Labels shared by all the result sections.
        /// </summary>
        public class CommonDetails
        {
            public string NoRecommendedLabel;
            public string FollowupActionLabel;
            public string AnalysisLabel;
            public string RecommendedLabel;
        }

        /// <summary>
        /// The articulation result: outcome text, an average for each ear and a flag for normal
        /// hearing.
        /// </summary>
        public class ArticulationDetails
        {
            public string Outcome;
            public string Note;
            public bool HasNormalHearing;
            public float LeftAverage;
            public float RightAverage;
            public string Description;
        }

        /// <summary>
        /// The frequency result: one value for each ear at low, mid and high pitch, with their
        /// labels.
        /// </summary>
        public class FrequencyDetails
        {
            public string Title;
            public string ClassificationsLabel;
            public string LowPitchLabel;
            public string MidPitchLabel;
            public string HighPitchLabel;
            public float LowLeft;
            public float LowRight;
            public float MidLeft;
            public float MidRight;
            public float HighLeft;
            public float HighRight;
            public string Footer;
        }

        /// <summary>
        /// The audiogram: a level for each ear at each test frequency, with its chart labels.
        /// </summary>
        public class AudiogramDetails
        {
            public string Title;
            public string ClassificationsLabel;
            public string SoundLevelsLabel;
            public string NormalLabel;
            public string YourHearingLevelLabel;
            public string ActualHearingLevelLabel;
            /// <summary>
            /// dB HL at 500, 1000, 2000 and 4000 Hz.
            /// </summary>
            public double[] LeftLevels;
            /// <summary>
            /// In the same frequency order as LeftLevels. Both arrays are stored as passed, so
            /// later changes to the caller's arrays show up in the JSON.
            /// </summary>
            public double[] RightLevels;
            public string Footer;
        }

        /// <summary>
        /// The setters are private, so these groups change only through the Set methods; Json.NET
        /// still writes them because their getters are public.
        /// </summary>
        public CommonDetails Common { get; private set; }
        public ArticulationDetails ArticulationResult { get; private set; }
        public FrequencyDetails FrequencyResult { get; private set; }
        public AudiogramDetails AudiogramResult { get; private set; }

        /// <summary>
        /// Each Set call replaces its whole group, so all of the group's values must be passed
        /// together.
        /// </summary>
        public void SetCommonDetails(string noRecommendedLabel, string followupActionLabel, string analysisLabel, string recommendedLabel)
        {
            Common = new CommonDetails { NoRecommendedLabel = noRecommendedLabel, FollowupActionLabel = followupActionLabel,
                AnalysisLabel = analysisLabel, RecommendedLabel = recommendedLabel };
        }

        public void SetArticulationDetails(string outcome, string note, bool hasNormalHearing, float leftAverage, float rightAverage, string description)
        {
            ArticulationResult = new ArticulationDetails { Outcome = outcome, Note = note, HasNormalHearing = hasNormalHearing,
                LeftAverage = leftAverage, RightAverage = rightAverage, Description = description };
        }

        public void SetFrequencyDetails(string title, string classificationsLabel, string lowPitchLabel, string midPitchLabel, string highPitchLabel,
                                        float lowLeft, float lowRight, float midLeft, float midRight, float highLeft, float highRight, string footer)
        {
            FrequencyResult = new FrequencyDetails { Title = title, ClassificationsLabel = classificationsLabel,
                LowPitchLabel = lowPitchLabel, MidPitchLabel = midPitchLabel, HighPitchLabel = highPitchLabel,
                LowLeft = lowLeft, LowRight = lowRight, MidLeft = midLeft, MidRight = midRight, HighLeft = highLeft, HighRight = highRight,
                Footer = footer };
        }

        public void SetAudiogramDetails(string title, string classificationsLabel, string soundLevelsLabel, string normalLabel,
                                        string yourHearingLevelLabel, string actualHearingLevelLabel, double[] leftLevels, double[] rightLevels, string footer)
        {
            AudiogramResult = new AudiogramDetails { Title = title, ClassificationsLabel = classificationsLabel,
                SoundLevelsLabel = soundLevelsLabel, NormalLabel = normalLabel, YourHearingLevelLabel = yourHearingLevelLabel,
                ActualHearingLevelLabel = actualHearingLevelLabel, LeftLevels = leftLevels, RightLevels = rightLevels, Footer = footer };
        }

        public string ToJson()
        {
            // Writes the nested groups as JSON objects and the level arrays as JSON arrays.
            return JsonConvert.SerializeObject(this);
        }
    }
}
