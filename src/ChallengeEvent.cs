/// <summary>
/// A challenge as the server announces it; startFrom and startTo are unix milliseconds.
/// </summary>
public class ChallengeEvent {
	public long id;
	public RewardType rewardType;
	public int rewardAmount;
	public long startFrom;
	public long startTo;
	public int durationHours;
}
