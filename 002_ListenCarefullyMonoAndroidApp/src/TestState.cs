/*
 * Numbers the stages of a test run from zero to five.
 */
namespace ListenCarefullyMono.AndroidApp
{
    enum TestState
    {
        Instructions = 0,
		Starting = 1,
        Testing = 2,
        Paused = 3,
        Canceling = 4,
        Complete = 5
    }
}
