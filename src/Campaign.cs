/// <summary>
/// Campaigns in the order GetTotalIndex sums their level counts.
/// </summary>
public enum Campaign {
	None,
	Campaign1,
	Campaign2
}
