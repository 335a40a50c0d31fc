/// <summary>
/// Video ad placements; None is the only value.
/// </summary>
public enum VideoAdsPlace {
	None
}
