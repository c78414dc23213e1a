#if (!UNITY_IPHONE || NATIVE_ACHIEVEMENT_EVENT_CALLBACKS) && !UNITY_WEBGL


namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility
    {
        Hidden = 1,
        Revealed = 2
    }
}
#endif
