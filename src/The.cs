/// <summary>
/// The game's shared objects.
/// </summary>
public static class The {
	public static Config config = new Config();
	public static GameLogic gameLogic;
	public static LevelConfig level;
}
