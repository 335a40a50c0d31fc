/*
 * Reports an unregister event that carries a max level and a gold amount. ReportUnregisterStat
 * fills both fields, adds the stat to StatisticCollector and flushes. SerializeJson emits the two
 * fields when they are non-zero, together with the inherited GameStat fields, under the tag
 * "UnregisterStat".
 */
using UnityEngine;
using Boomlagoon.JSON;
public class UnregisterStat: GameStat {
	public int maxLevel;
	public int goldAmount;

	public override string Serialize() {
		return SerializeJson().ToString();
	}

	public override JsonObject SerializeJson() {
		var res = new JsonObject ();
		res.Add("_t", "UnregisterStat");
		if (maxLevel != 0) {
			res.Add("maxLevel", maxLevel);
		}
		if (goldAmount != 0) {
			res.Add("goldAmount", goldAmount);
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

	public static void ReportUnregisterStat(int maxLevel, int goldAmount) {
		var stat = new UnregisterStat () {
			maxLevel = maxLevel,
			goldAmount = goldAmount
		};
		// Flushes right after adding, as the other reporters in these files do.
		StatisticCollector.Add (stat);
		StatisticCollector.Flush ();
	}
}
