/// <summary>
/// Reward kinds; RUBIES is the zero value, so a new Reward starts with it.
/// </summary>
public enum RewardType {
	RUBIES
}
