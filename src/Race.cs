/// <summary>
/// Races; None is the only value and therefore the default.
/// </summary>
public enum Race {
	None
}
