namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Valid overlay states start at 1, and -1 means no known state.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        Unknown = -1, /* Be aware that this entry must be first!!! */

        Shown = 1,
        Started = 2,
        Stopped = 3,
        Dismissed = 4
    }
}
