/// <summary>
/// Holds mutable static settings for statistics logging: an on/off flag, a level, the backend kind,
/// a Splunk host and port, and a PHP endpoint.
/// </summary>
public static class StatisticsSetup
{
	public static int levelOfStatistic = 0;
	public static bool statisticEnabled = true;
	public static StatisticsKind statisticsKind = StatisticsKind.PHP;
	public static string ignoreIp = "x";
	public static string splunkDomain = "logger.example";
	public static int splunkPort = 8044;
	public static string PhpUrl = "http://stats.example/codlog/log.php";
}
