/// <summary>
/// Holds a constant identifier string for a single achievement.
/// </summary>
public static class GPGSIds
{
	public const string acheivement_welcome = "ACHIEVEMENT_ID_PLACEHOLDER";
}
