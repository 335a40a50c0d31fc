/// <summary>
/// A level event type; the JSON "_t" field gives its name.
/// </summary>
public class LevelStat : GameStat {
}
