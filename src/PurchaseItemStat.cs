/*
 * Records an item purchase as an analytics event. ReportPurchaseItem fills the item name, level,
 * item amounts and ruby amounts, adds the instance to StatisticCollector and flushes.
 * SerializeJson produces a JSON object tagged "PurchaseItemStat": the set fields first, then the
 * inherited GameStat ones.
 */
using UnityEngine;
using Boomlagoon.JSON;
public class PurchaseItemStat: GameStat {
	public string item;
	public int level;
	public int deltaAmount;
	public int finalAmount;
	public int startRubies;
	public int deltaRubies;
	public int finalRubies;

	public override string Serialize() {
		return SerializeJson().ToString();
	}

	/// <summary>
	/// Only an exact zero or null is skipped. A negative deltaAmount or deltaRubies is still
	/// written with its sign.
	/// </summary>
	public override JsonObject SerializeJson() {
		var res = new JsonObject ();
		res.Add("_t", "PurchaseItemStat");
		if (item != null) {
			res.Add("item", item);
		}
		if (level != 0) {
			res.Add("level", level);
		}
		if (deltaAmount != 0) {
			res.Add("deltaAmount", deltaAmount);
		}
		if (finalAmount != 0) {
			res.Add("finalAmount", finalAmount);
		}
		if (startRubies != 0) {
			res.Add("startRubies", startRubies);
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

	/// <summary>
	/// startRubies, deltaRubies and finalRubies are stored as given. Nothing checks that start plus
	/// delta equals final.
	/// </summary>
	public static void ReportPurchaseItem(string item, int level, int deltaAmount, int finalAmount, int startRubies, int deltaRubies, int finalRubies) {
		var itemStat = new PurchaseItemStat {
			item = item,
			level = level,
			deltaAmount = deltaAmount,
			finalAmount = finalAmount,
			startRubies = startRubies,
			deltaRubies = deltaRubies,
			finalRubies = finalRubies
		};
		StatisticCollector.Add (itemStat);
		StatisticCollector.Flush ();
	}
}
