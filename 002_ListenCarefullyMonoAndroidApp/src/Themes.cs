namespace ListenCarefullyMono.AndroidApp
{
    /// <summary>
    /// The theme that screens set before their views are made.
    /// </summary>
    public static class Themes
    {
        public const int ThemeId = Resource.Style.ThemeListenCarefully;
    }
}
