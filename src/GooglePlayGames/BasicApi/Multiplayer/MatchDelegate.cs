namespace GooglePlayGames.BasicApi.Multiplayer
{
    /*
    * Match-related delegates.
    */
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
