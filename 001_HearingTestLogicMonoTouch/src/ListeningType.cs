namespace HearingTestLogic_MonoTouch
{
    public enum ListeningType
    {
        /// <summary>
        /// No explicit values, so Earbuds is 0 and Headphones is 1.
        /// </summary>
        Earbuds,
        Headphones
    }
}
