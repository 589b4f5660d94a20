namespace SoundCheckMono.Common
{
    /// <summary>
    /// Noise level categories in rising loudness.
    /// </summary>
    public enum NoiseLevelCategory
    {
        BackgroundNoise,
        NormalNoise,
        LoudNoise,
        VeryLoudNoise,
        RockConcert,
        Jackhammer,
        Siren,
        Loud80Decibels
    }

    /// <summary>
    /// The noise level thresholds, in dB, used by the hearing check and the noise check.
    /// </summary>
    public static class NoiseLevels
    {
        /// <summary>
        /// Above this level the room is too loud for the hearing test.
        /// </summary>
        public const float TooLoudForTest = 50f;

        /// <summary>
        /// The upper bound of each category but the last, in the order of NoiseLevelCategory:
        /// below 40 dB is background noise, from 120 dB on it is the loudest category.
        /// </summary>
        static readonly float[] CategoryUpperBounds = { 40f, 60f, 70f, 85f, 100f, 110f, 120f };

        public static NoiseLevelCategory CategoryFor(float level)
        {
            int category = 0;
            while (category < CategoryUpperBounds.Length && level >= CategoryUpperBounds[category])
            {
                category++;
            }
            return (NoiseLevelCategory)category;
        }
    }
}
