/// <summary>
/// Groups string constants for two leaderboards and five achievements, named for levels reached and
/// zombie heads collected (50, 100, 150), so each identifier is written only once.
/// </summary>
public static class KillZombies
{
	public const string leaderboard_level = "LEADERBOARD_LEVEL_ID";
	public const string achievement_level_2 = "ACHIEVEMENT_LEVEL_2_ID";
	public const string achievement_150_zombie_head = "ACHIEVEMENT_150_ZOMBIE_HEAD_ID";
	public const string achievement_level_5 = "ACHIEVEMENT_LEVEL_5_ID";
	public const string achievement_50_zombie_head = "ACHIEVEMENT_50_ZOMBIE_HEAD_ID";
	public const string leaderboard_zombie_head = "LEADERBOARD_ZOMBIE_HEAD_ID";
	public const string achievement_100_zombie_head = "ACHIEVEMENT_100_ZOMBIE_HEAD_ID";
}
