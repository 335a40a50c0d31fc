/// <summary>
/// The player's progress.
/// </summary>
public static class ProgressLogic {
	/// <summary>
	/// The farthest unlocked level, null while nothing is unlocked; progress code sets it.
	/// </summary>
	public static CampaignLevelIndex maxUnlockedLevel;

	public static CampaignLevelIndex GetMaxUnlockedLevelAndCampaign() {
		return maxUnlockedLevel;
	}
}
