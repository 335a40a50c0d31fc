/// <summary>
/// The build's partner, None unless code changes the field.
/// </summary>
public static class PartnerSetup {
	public static PartnerKind partner = PartnerKind.None;
}
