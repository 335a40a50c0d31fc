/// <summary>
/// Decides whether a campaign's levels may be played.
/// </summary>
public abstract class LevelRequirements {
	public abstract bool Fits(Campaign campaign);
}
