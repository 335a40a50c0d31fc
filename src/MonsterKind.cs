/// <summary>
/// Monster kinds; None is the only value defined.
/// </summary>
public enum MonsterKind {
	None
}
