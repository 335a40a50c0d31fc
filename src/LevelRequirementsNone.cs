/// <summary>
/// No requirement: every campaign fits.
/// </summary>
public class LevelRequirementsNone : LevelRequirements {
	public override bool Fits(Campaign campaign) {
		return true;
	}
}
