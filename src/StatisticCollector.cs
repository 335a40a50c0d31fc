using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Queues stats and hands them, as one GameUpdate, to the reporter that StatisticsSetup names. The
/// reporter is made and initialised on first use and shut down when the application quits.
/// </summary>
public static class StatisticCollector {
	private static List<GameStat> queue = new List<GameStat>();
	private static AbstractStatisticReporter reporter;

	static StatisticCollector() {
		Application.quitting += Shutdown;
	}

	public static void Add(GameStat stat) {
		queue.Add(stat);
	}

	public static void Flush() {
		if (queue.Count == 0) {
			return;
		}
		var update = new GameUpdate { stats = queue };
		queue = new List<GameStat>();
		GetReporter().Write(update);
	}

	public static void Apply() {
		Flush();
	}

	/// <summary>
	/// The next use makes a new reporter from the settings then in force.
	/// </summary>
	public static void Shutdown() {
		if (reporter != null) {
			reporter.Shutdown();
			reporter = null;
		}
	}

	private static AbstractStatisticReporter GetReporter() {
		if (reporter == null) {
			if (StatisticsSetup.statisticsKind == StatisticsKind.Firebase) {
				reporter = new FirebaseReporter();
			} else {
				reporter = new PhpReporter();
			}
			reporter.Init();
		}
		return reporter;
	}
}
