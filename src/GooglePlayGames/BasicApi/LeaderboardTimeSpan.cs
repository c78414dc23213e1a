/*
 * Leaderboard time window selector with explicit values from Daily = 1 to AllTime = 3.
 */
namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardTimeSpan
    {
        Daily = 1, Weekly = 2, AllTime = 3
    }
}
