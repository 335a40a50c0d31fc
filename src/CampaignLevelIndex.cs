using System;

/// <summary>
/// A level of a campaign.
/// </summary>
public class CampaignLevelIndex {
	public Campaign campaign;
	public int level;

	public CampaignLevelIndex(Campaign campaign, int level) {
		this.campaign = campaign;
		this.level = level;
	}

	/// <summary>
	/// The level counted across all campaigns: those before this one, in Campaign order, then it.
	/// </summary>
	public int GetTotalIndex() {
		int total = level;
		foreach (Campaign c in Enum.GetValues(typeof(Campaign))) {
			if (c < campaign) {
				total += CampaignConfig.GetCampaign(c).GetLevelCount();
			}
		}
		return total;
	}
}
