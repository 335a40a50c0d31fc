/// <summary>
/// Partner platforms; PartnerSetup starts at None, the zero value.
/// </summary>
public enum PartnerKind {
	None,
	Ok,
	OkAndroid
}
