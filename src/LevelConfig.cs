/// <summary>
/// One level: its index, 1 to 3 in CampaignSetup, and its name.
/// </summary>
public class LevelConfig {
	public int Index;
	public string Name;
}
