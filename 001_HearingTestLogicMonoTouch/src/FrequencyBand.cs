/*
 * Names three frequency bands with fixed values, Low 0 through High 2.
 */
namespace HearingTestLogic_MonoTouch

{
    public enum FrequencyBand
    {
        Low = 0,
        Medium = 1,
        High = 2
    }
}
