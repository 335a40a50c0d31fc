/*
 * Checks the game's data types: a challenge built from a timed event and its JSON round trip, the
 * rewards status, campaign level lookups, the bonus table and which spells stack. The attribute
 * below stops parallel runs for every test class, since the other test classes change shared
 * static settings.
 */
using System;
using System.Collections.Generic;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameDataTests {
	/// <summary>
	/// Unix milliseconds h hours from now; Hours(-1) is the current Utils.UnixTimeMillis() minus
	/// 3,600,000.
	/// </summary>
	private static long Hours(double h) {
		return Utils.UnixTimeMillis() + (long)TimeSpan.FromHours(h).TotalMilliseconds;
	}

	/// <summary>
	/// Two seconds of slack either way, because DateTime.Now is read after the dates were made;
	/// comparing with DateTime.Now also means the dates are expected in local time.
	/// </summary>
	private static void Near(DateTime expected, DateTime actual) {
		Assert.InRange((actual - expected).TotalSeconds, -2, 2);
	}

	[Fact]
	public void ChallengeFromEventRoundTripsThroughJson() {
		// Activation is expected at startFrom, an hour back, but expiry three hours from now, not
		// three hours after startFrom.
		var ev = new ChallengeEvent { id = 7, rewardType = RewardType.RUBIES, rewardAmount = 50, startFrom = Hours(-1), startTo = Hours(10), durationHours = 3 };
		var challenge = new Challenge(Campaign.Campaign2, 3, ev);
		Near(DateTime.Now.AddHours(-1), challenge.activationDate);
		Near(DateTime.Now.AddHours(3), challenge.expirationDate);
		Assert.False(challenge.IsExpired());
		Assert.False(challenge.NotStarted());

		var back = Challenge.Deserialize(challenge.Serialize());
		Assert.Equal(7, back.id);
		Assert.Equal(Campaign.Campaign2, back.campaign);
		Assert.Equal(3, back.targetLevel);
		Assert.Equal(RewardType.RUBIES, back.reward.type);
		Assert.Equal(50, back.reward.amount);
		Near(challenge.activationDate, back.activationDate);
		Near(challenge.expirationDate, back.expirationDate);
	}

	[Fact]
	public void ChallengeDurationDefaultsToAnHourAndStopsAtStartTo() {
		// A durationHours left at 0 is expected to mean an expiry one hour from now.
		var noDuration = new Challenge(Campaign.Campaign1, 1, new ChallengeEvent { startFrom = Hours(1), startTo = Hours(10) });
		Near(DateTime.Now.AddHours(1), noDuration.expirationDate);
		Assert.True(noDuration.NotStarted());
		// Now plus five hours would pass startTo, which is an hour back, so expiry is expected at
		// startTo, already past.
		var capped = new Challenge(Campaign.Campaign1, 1, new ChallengeEvent { startFrom = Hours(-2), startTo = Hours(-1), durationHours = 5 });
		Near(DateTime.Now.AddHours(-1), capped.expirationDate);
		Assert.True(capped.IsExpired());
	}

	[Fact]
	public void ChallengeReadsUnknownCampaignAsNoneAndRejectsText() {
		// An unknown campaign name reads as None while the other fields still load; text that is
		// not JSON gives null, not an exception.
		var challenge = Challenge.Deserialize("{\"campaign\":\"Nowhere\",\"targetLevel\":2}");
		Assert.Equal(Campaign.None, challenge.campaign);
		Assert.Equal(2, challenge.targetLevel);
		Assert.Null(Challenge.Deserialize("not json"));
	}

	[Fact]
	public void RewardsStatusRoundTripsAndFallsBackToNone() {
		var status = new RewardsStatus { state = RewardsState.Received };
		Assert.True(RewardsStatus.Deserialize(status.Serialize()).IsReceived());
		// A missing state and an unknown state name both read as None.
		Assert.Equal(RewardsState.None, RewardsStatus.Deserialize("{}").state);
		Assert.Equal(RewardsState.None, RewardsStatus.Deserialize("{\"state\":\"Lost\"}").state);
		Assert.False(RewardsStatus.GetEmpty().IsReceived());
	}

	[Fact]
	public void CampaignConfigLooksUpLevelsAndCampaigns() {
		var first = CampaignConfig.GetCampaign(Campaign.Campaign1);
		string name = first.GetLevelName(2);
		Assert.Equal(2, first.GetLevelIndex(name));
		Assert.Same(first.GetLevelByIndex(2), first.GetLevelByName(name));
		// Out-of-range or unknown input gives "None", 0 or null rather than throwing.
		Assert.Equal("None", first.GetLevelName(9));
		Assert.Equal(0, first.GetLevelIndex("Nowhere"));
		Assert.Null(first.GetLevelByName("Nowhere"));
		Assert.Null(first.GetLevelByIndex(9));
		Assert.True(first.IsUnlockedByDefault());
		Assert.False(CampaignConfig.GetCampaign(Campaign.Campaign2).IsUnlockedByDefault());

		var empty = CampaignConfig.GetCampaign(Campaign.None);
		Assert.Empty(empty.Levels);
		Assert.Equal("None", empty.GetLevelName(1));
	}

	[Fact]
	public void BonusSetupGivesTheTableBonuses() {
		var setup = new BonusSetup();
		var vip = (VipBonus)setup.GetBonus(BonusKind.VipBonusRubies);
		Assert.Equal("vipBonusRubies", vip.name);
		Assert.Equal(100, vip.reward.amount);
		var chained = (ChainedBonus)setup.GetBonus(BonusKind.ChainedBonus);
		Assert.Equal(7, chained.chainLength);
		Assert.Equal(new[] { 5, 10, 15, 20, 25, 30, 50 }, chained.rewards.ConvertAll(r => r.amount));
		var registration = (OneTimeBonus)setup.GetBonus(BonusKind.RegistrationBonus);
		Assert.Equal("registrationBonus", registration.name);
		Assert.Equal(10, registration.reward.amount);
		// A kind not in the table throws instead of giving null.
		Assert.Throws<KeyNotFoundException>(() => setup.GetBonus((BonusKind)99));
	}

	[Fact]
	public void OnlyMovesAndTimeDoNotStack() {
		Assert.False(SpellKind.AddMoves.Stackable());
		Assert.False(SpellKind.AddTime.Stackable());
		// The kind with value 2 is expected to stack.
		Assert.True(((SpellKind)2).Stackable());
	}
}
