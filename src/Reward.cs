/*
 * Holds an amount of one RewardType and converts it to and from JSON. The type name is written
 * with non-ASCII characters escaped by Utils.
 */
using System;
using Boomlagoon.JSON;
using UnityEngine;

/// <summary>
/// An amount of one kind of reward.
/// </summary>
public class Reward {
	public RewardType type;
	public int amount;

	public Reward() {
	}

	public Reward(RewardType type, int amount) {
		this.type = type;
		this.amount = amount;
	}

	public static Reward DeserializeJson(JsonObject source) {
		if (source == null) {
			return null;
		}
		var res = new Reward();
		try {
			// Enum.Parse throws on an empty or unknown name. An empty name is skipped, and an
			// unknown one is caught and logged. In both cases type stays at its zero value,
			// RUBIES, and amount is still read.
			var type = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("type"));
			if (type != string.Empty) {
				res.type = (RewardType)Enum.Parse(typeof(RewardType), type);
			}
		} catch (Exception e) {
			Debug.LogError("Enum parse error " + e);
		}
		res.amount = (int)source.GetLong("amount");
		return res;
	}

	public JsonObject SerializeJson() {
		var res = new JsonObject();
		res.Add("_t", "Reward");
		res.Add("type", Utils.EncodeNonAsciiCharacters(type.ToString()));
		// A zero amount is left out of the JSON.
		if (amount != 0) {
			res.Add("amount", amount);
		}
		return res;
	}

	public override string ToString() {
		return String.Format("Reward({0} x{1})", type, amount);
	}
}
