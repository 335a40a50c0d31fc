/*
 * Records one booster activation as an analytics event. The static CollectBoosterStat fills a new
 * instance, hands it to StatisticCollector and flushes. SerializeJson turns the own fields and the
 * shared ones inherited from GameStat into a JSON object tagged "_t": "ActivateBooster". Zero
 * numbers and null strings are left out, so the JSON cannot tell a zero value apart from a missing
 * one.
 */
using UnityEngine;
using Boomlagoon.JSON;
public class ActivateBooster: GameStat {
	public int indexTotal;
	public string boosterName;
	public int usedAmount;
	public int finalAmount;
	public int score;
	public int startingRubies;
	public int deltaRubies;
	public int finalRubies;

	public override string Serialize() {
		return SerializeJson().ToString();
	}

	/// <summary>
	/// The own fields are written first, then the inherited evnt, levelName, time, date, sceneTime,
	/// platform and rubies, each under its own name.
	/// </summary>
	public override JsonObject SerializeJson() {
		var res = new JsonObject ();
		res.Add("_t", "ActivateBooster");
		if (indexTotal != 0) {
			res.Add("indexTotal", indexTotal);
		}
		if (boosterName != null) {
			res.Add("boosterName", boosterName);
		}
		if (usedAmount != 0) {
			res.Add("usedAmount", usedAmount);
		}
		if (finalAmount != 0) {
			res.Add("finalAmount", finalAmount);
		}
		if (score != 0) {
			res.Add("score", score);
		}
		if (startingRubies != 0) {
			res.Add("startingRubies", startingRubies);
		}
		if (deltaRubies != 0) {
			res.Add("deltaRubies", deltaRubies);
		}
		if (finalRubies != 0) {
			res.Add("finalRubies", finalRubies);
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

	public static void CollectBoosterStat (int indexTotal, string boosterName, int usedAmount, int finalAmount, int score,
		int startingRubies, int deltaRubies, int finalRubies) {
		var boosterStat = new ActivateBooster {
			indexTotal = indexTotal,
			boosterName = boosterName,
			score = score,
			usedAmount = usedAmount,
			finalAmount = finalAmount,
			startingRubies = startingRubies,
			deltaRubies = deltaRubies,
			finalRubies = finalRubies
		};
		// Add is followed by Flush on every call. Unlike InstallRefererEventStat, this method does
		// not check StatisticsSetup before adding.
		StatisticCollector.Add (boosterStat);
		StatisticCollector.Flush ();
	}
}
