/// <summary>
/// An invite event; it serializes with only GameStat's fields.
/// </summary>
public class InviteFriendStat : GameStat {
}
