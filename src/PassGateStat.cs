/// <summary>
/// A gate event type with no fields of its own.
/// </summary>
public class PassGateStat : GameStat {
}
