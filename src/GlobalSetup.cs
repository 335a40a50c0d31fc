using System.Collections.Generic;

public static class GlobalSetup {
	public static bool allowFullScreen = true;
	public static bool allowScreenShots = true;

	/// <summary>
	/// The campaigns this build offers.
	/// </summary>
	public static List<Campaign> AllowedCampaigns = new List<Campaign> { Campaign.Campaign1, Campaign.Campaign2 };
}
