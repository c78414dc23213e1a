namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Quality rises from SD at 0 to FullHD at 3, and -1 means unknown.
    /// </summary>
    public enum VideoQualityLevel
    {
        Unknown = -1,
        /* Be aware that this entry must be first!!! */
        SD = 0,
        HD = 1,
        XHD = 2,
        FullHD = 3
    }
}
