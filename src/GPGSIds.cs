/// <summary>
/// Holds string identifiers for achievements and a leaderboard as compile-time constants, so every
/// reference to them has the literal value copied in at build time and changing one requires
/// recompiling the code that uses it.
/// </summary>
public static class GPGSIds
{
    public const string achievement_first_car = "YOUR_ACHIEVEMENT_FIRST_CAR_ID";
    public const string achievement_1000_ft = "YOUR_ACHIEVEMENT_1000_FT_ID";
    public const string achievement_1000_mc = "YOUR_ACHIEVEMENT_1000_MC_ID";
    public const string leaderboard_best_score = "YOUR_LEADERBOARD_BEST_SCORE_ID";
    public const string achievement_yeah_g63_6x6 = "YOUR_ACHIEVEMENT_YEAH_G63_6X6_ID";
    public const string achievement_10000_ft_really = "YOUR_ACHIEVEMENT_10000_FT_REALLY_ID";
}
