/// <summary>
/// Two spell kinds; AddMoves is the zero value and the default.
/// </summary>
public enum SpellKind {
	AddMoves,
	AddTime
}
