/// <summary>
/// A statistics event type with no fields beyond GameStat.
/// </summary>
public class GameInit : GameStat {
}
