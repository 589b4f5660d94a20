/*
 * Names the two sides, Left and Right, with implicit values 0 and 1.
 */
namespace HearingTestLogic_MonoTouch
{
    public enum Side
    {
        Left,
        Right
    }
}
