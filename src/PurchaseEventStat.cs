/*
 * Records a purchase as an analytics event. PurchaseStat copies its arguments into a new instance,
 * adds it to StatisticCollector and flushes. SerializeJson emits a JSON object tagged
 * "PurchaseEventStat": first the product, order, level, amount and price fields, then the
 * inherited GameStat fields. Null strings and zero numbers are omitted.
 */
using UnityEngine;
using Boomlagoon.JSON;
public class PurchaseEventStat: GameStat {
	public string productId;
	public string orderId;
	public int maxLevelIndex;
	public int startAmount;
	public int deltaAmount;
	public int finalAmount;
	public string localizedPrice;
	public string isoCurrencySymbol;
	public string priceInLocalCurrency;

	public override string Serialize() {
		return SerializeJson().ToString();
	}

	public override JsonObject SerializeJson() {
		var res = new JsonObject ();
		res.Add("_t", "PurchaseEventStat");
		if (productId != null) {
			res.Add("productId", productId);
		}
		if (orderId != null) {
			res.Add("orderId", orderId);
		}
		// A maxLevelIndex of 0 is dropped like any other zero, so index 0 looks the same as no
		// index in the output.
		if (maxLevelIndex != 0) {
			res.Add("maxLevelIndex", maxLevelIndex);
		}
		if (startAmount != 0) {
			res.Add("startAmount", startAmount);
		}
		if (deltaAmount != 0) {
			res.Add("deltaAmount", deltaAmount);
		}
		if (finalAmount != 0) {
			res.Add("finalAmount", finalAmount);
		}
		if (localizedPrice != null) {
			res.Add("localizedPrice", localizedPrice);
		}
		if (isoCurrencySymbol != null) {
			res.Add("isoCurrencySymbol", isoCurrencySymbol);
		}
		if (priceInLocalCurrency != null) {
			res.Add("priceInLocalCurrency", priceInLocalCurrency);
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
	/// The argument named item fills productId. The parameter order also differs from the field
	/// order, so callers must match positions carefully.
	/// </summary>
	public static void PurchaseStat(string item, string orderId, string localizedPrice, int maxLevelIndex, int startAmount, int deltaAmount, int finalAmount, 
		string isoCurrencySymbol, string priceInLocalCurrency) {
			var purchaseStat = new PurchaseEventStat {
				productId = item,
				maxLevelIndex = maxLevelIndex,
				startAmount = startAmount,
				deltaAmount = deltaAmount,
				finalAmount = finalAmount,
				orderId = orderId,
				localizedPrice = localizedPrice,
				isoCurrencySymbol = isoCurrencySymbol,
				priceInLocalCurrency = priceInLocalCurrency
			};
		// Each purchase is flushed right after it is added.
		StatisticCollector.Add (purchaseStat);
		StatisticCollector.Flush ();
	}
}
