/*
 * Maps each BonusKind to one statically built Bonus with its ruby rewards, and GetBonus returns
 * that stored instance for the kind asked.
 */
using System.Collections.Generic;
using UnityEngine;

public class BonusSetup : BonusSetupAbstract
{
	/// <summary>
	/// Static, so every BonusSetup instance hands out these same Bonus objects.
	/// </summary>
	private static Dictionary<BonusKind, Bonus> bonuses = new Dictionary<BonusKind, Bonus>()
	{
		{
			BonusKind.VipBonusRubies, 
			new VipBonus(
				"vipBonusRubies",
				new Reward(RewardType.RUBIES, 100)
			)
		},
		{
			BonusKind.ChainedBonus, 
			new ChainedBonus(
				"chainedBonus",
				new List<Reward>()
				{
					new Reward(RewardType.RUBIES, 5),
					new Reward(RewardType.RUBIES, 10),
					new Reward(RewardType.RUBIES, 15),
					new Reward(RewardType.RUBIES, 20),
					new Reward(RewardType.RUBIES, 25),
					new Reward(RewardType.RUBIES, 30),
					new Reward(RewardType.RUBIES, 50)
				},
				7
			)
		},
		{
			BonusKind.RegistrationBonus,
			new OneTimeBonus(
				"registrationBonus",
				new Reward(RewardType.RUBIES, 10)
			)
		}
	};

	public override Bonus GetBonus(BonusKind bonusKind)
	{
		// The indexer throws KeyNotFoundException for any kind without an entry here; only three
		// kinds are mapped.
		return bonuses[bonusKind];
	}
}
