/*
 * Records the start of a level as an analytics event, with lives and gold amounts and the highest
 * unlocked level. ReportLevelStart builds it, adds it to StatisticCollector and flushes.
 * SerializeJson writes the non-zero own fields and the set inherited GameStat fields under the tag
 * "StartLevelStat".
 */
using UnityEngine;
using Boomlagoon.JSON;

public class StartLevelStat : GameStat {
	public int level;
	public int maxLevel;
	public int livesCount;
	public int livesDelta;
	public int goldStart;
	public int goldDelta;
	public int goldFinal;

	public override string Serialize() {
		return SerializeJson().ToString();
	}

	public override JsonObject SerializeJson() {
		var res = new JsonObject ();
		res.Add("_t", "StartLevelStat");
		if (level != 0) {
			res.Add("level", level);
		}
		if (maxLevel != 0) {
			res.Add("maxLevel", maxLevel);
		}
		if (livesCount != 0) {
			res.Add("livesCount", livesCount);
		}
		// The delta fields keep their sign. Only an exact zero is dropped.
		if (livesDelta != 0) {
			res.Add("livesDelta", livesDelta);
		}
		if (goldStart != 0) {
			res.Add("goldStart", goldStart);
		}
		if (goldDelta != 0) {
			res.Add("goldDelta", goldDelta);
		}
		if (goldFinal != 0) {
			res.Add("goldFinal", goldFinal);
		}
		if (evnt != null) { 
			res.Add("evnt", evnt);
		}
		if (levelName != null) { 
			res.Add("levelName", levelName);
		}
		if (time != 0) { 
			res.Add("time", time);
		}
		if (date != null) { 
			res.Add("date", date);
		}
		if (sceneTime != 0) { 
			res.Add("sceneTime", sceneTime);
		}
		if (platform != null) { 
			res.Add("platform", platform);
		}
		if (rubies != 0) { 
			res.Add("rubies", rubies);
		}
		return res;
	}

	public static void ReportLevelStart(int level, int livesCount, int livesDelta, int goldStart, int goldDelta, int goldFinal) {
		// maxLevel is the total index of the highest unlocked campaign level. When ProgressLogic
		// returns null it becomes 0, which SerializeJson then leaves out entirely.
		CampaignLevelIndex maxLevel = ProgressLogic.GetMaxUnlockedLevelAndCampaign ();
		var stat = new StartLevelStat () {
			level = level,
			maxLevel = maxLevel != null ? maxLevel.GetTotalIndex() : 0,
			livesCount = livesCount,
			livesDelta = livesDelta,
			goldStart = goldStart,
			goldDelta = goldDelta,
			goldFinal = goldFinal 
		};
		StatisticCollector.Add (stat);
		StatisticCollector.Flush ();
	}
}
