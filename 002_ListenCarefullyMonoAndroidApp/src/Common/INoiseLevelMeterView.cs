namespace SoundCheckMono.Common
{
    /// <summary>
    /// A view that shows the measured noise level, its category and whether it is too loud.
    /// </summary>
    public interface INoiseLevelMeterView
    {
        void DisplayCurrentLevel(int currentLevel);
        void DisplayNoiseLevelCategory(NoiseLevelCategory category);
        void DisplayNoiseLevelIsTooLoud(bool isTooLoud);
    }

    /// <summary>
    /// The noise level step of the hearing check.
    /// </summary>
    public interface IHearingCheckNoiseLevelScreen : INoiseLevelMeterView
    {
    }

    /// <summary>
    /// The noise exposure of the day, kept by the host of the noise check.
    /// </summary>
    public interface INoiseExposure
    {
        void ScheduleNoiseExposureAlert();
        bool NotificationScheduled { get; set; }
        float NoiseExposureAmount { get; set; }
    }
}
