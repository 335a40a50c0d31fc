using System.Collections.Generic;

/// <summary>
/// A bonus given day after day, one reward of the chain each time.
/// </summary>
public class ChainedBonus : Bonus {
	public List<Reward> rewards;
	public int chainLength;

	public ChainedBonus(string name, List<Reward> rewards, int chainLength) : base(name) {
		this.rewards = rewards;
		this.chainLength = chainLength;
	}
}
