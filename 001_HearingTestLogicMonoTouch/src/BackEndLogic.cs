using SQLite;

namespace HearingTestLogic_MonoTouch
{
    /// <summary>
    /// Used to signify whether the test is currently in progress
    /// </summary>
    enum TestStatus
    {
        /// <summary>
        /// Paused and Stopped sit between InProgress and Complete, so code that compares these
        /// values by number depends on this order.
        /// </summary>
        InProgress=0,
        Paused=1,
        Stopped=2,
        Complete=3,
    };
    /// <summary>
    /// Used to signify whether the test button has been pressed
    /// </summary>
    enum TouchStatus
    {
        NotDetected=0,
        Detected=1,
    };
    /// <summary>
    /// Used to signify whether the test is complete for each of the eight different tones
    /// </summary>
    enum ToneTestStatus
    {
        /// <summary>
        /// Tracked separately for each of the eight tones.
        /// </summary>
        NotComplete=0,
        Complete=1,
    };
    
    /// <summary>
    /// Used to signify whether the sound is panned to the left or to the right
    /// </summary>
    enum TonePan
    {
        /// <summary>
        /// The values are signed so that Left is -1 and Right is +1.
        /// </summary>
        Left=-1,
        Right=1,
    };

}
