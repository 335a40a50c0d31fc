/*
 * Builds the static campaign table: each campaign gets three levels indexed 1 to 3 and named from
 * a prefix, for example Forest1 to Forest3. Campaign2 lists Campaign1 as its requirement.
 */
using System.Collections.Generic;

/// <summary>
/// The campaign table: two campaigns of three levels, the second requiring the first.
/// </summary>
public static class CampaignSetup {
	public static Dictionary<Campaign, CampaignConfig> Campaigns = new Dictionary<Campaign, CampaignConfig> {
		{ Campaign.Campaign1, Make(Campaign.Campaign1, new List<Campaign>(), "Forest") },
		{ Campaign.Campaign2, Make(Campaign.Campaign2, new List<Campaign> { Campaign.Campaign1 }, "Desert") }
	};

	/// <summary>
	/// LevelCount is copied from the list when the config is made.
	/// </summary>
	private static CampaignConfig Make(Campaign campaign, List<Campaign> requirements, string levelPrefix) {
		var levels = new List<LevelConfig>();
		for (int i = 1; i <= 3; i++) {
			levels.Add(new LevelConfig { Index = i, Name = levelPrefix + i });
		}
		return new CampaignConfig {
			Campaign = campaign,
			Requirements = requirements,
			Levels = levels,
			LevelCount = levels.Count,
			MusicTrack = new List<MusicTrackKind>(),
			OutroScene = string.Empty
		};
	}
}
