/// <summary>
/// Sends the collected stats somewhere. StatisticCollector makes one from StatisticsSetup.
/// </summary>
public abstract class AbstractStatisticReporter {
	public abstract void Init();
	public abstract void Write(GameUpdate gameUpdate);
	public abstract void Shutdown();
}
