using System.Collections.Generic;

public static class GlobalSetup {
	/// <summary>
	/// The campaigns this build offers.
	/// </summary>
	public static List<Campaign> AllowedCampaigns = new List<Campaign> { Campaign.Campaign1, Campaign.Campaign2 };
}
