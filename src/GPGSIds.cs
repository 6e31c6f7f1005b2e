/// <summary>
/// Holds string identifiers for five achievements and three ranking leaderboards (easy, normal and
/// hard) as compile-time constants, so other code can name each one by a field instead of repeating
/// the literal.
/// </summary>
public static class GPGSIds {
    public const string achievement_test5 = "YOUR_ACHIEVEMENT_TEST5_ID"; // <GPGS_ID>
    public const string leaderboard_ranking__easy = "YOUR_LEADERBOARD_EASY_ID"; // <GPGS_ID>
    public const string leaderboard_ranking__hard = "YOUR_LEADERBOARD_HARD_ID"; // <GPGS_ID>
    public const string leaderboard_ranking__normal = "YOUR_LEADERBOARD_NORMAL_ID"; // <GPGS_ID>
    public const string achievement_test1 = "YOUR_ACHIEVEMENT_TEST1_ID"; // <GPGS_ID>
    public const string achievement_test2 = "YOUR_ACHIEVEMENT_TEST2_ID"; // <GPGS_ID>
    public const string achievement_test3 = "YOUR_ACHIEVEMENT_TEST3_ID"; // <GPGS_ID>
    public const string achievement_test4 = "YOUR_ACHIEVEMENT_TEST4_ID"; // <GPGS_ID>
}
