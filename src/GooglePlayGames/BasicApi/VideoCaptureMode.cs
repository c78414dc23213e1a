namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Unknown = -1 keeps the valid modes at 0 and 1.
    /// </summary>
    public enum VideoCaptureMode
    {
        Unknown = -1, /* Be aware that this entry must be first!!! */
        File = 0,
        Stream = 1
    }
}
