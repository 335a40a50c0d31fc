/*
 * Wraps a RewardsState so it can round-trip through JSON. SerializeJson writes the enum name
 * through Utils.EncodeNonAsciiCharacters. DeserializeJson decodes and parses it back, falling back
 * to RewardsState.None on an empty or unknown name. IsReceived tests only for
 * RewardsState.Received.
 */
using System;
using Boomlagoon.JSON;
using UnityEngine;

public class RewardsStatus {

	public RewardsState state;

	public static RewardsStatus Deserialize(string s) {
		return DeserializeJson (JsonObject.Parse (s));
	}
	
	public RewardsStatus() {
	}

	public static RewardsStatus DeserializeJson(JsonObject source) {
		if (source == null) {
			return null;
		}
		var res = new RewardsStatus();
		res.state = RewardsState.None;
		try {
			var state = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("state"));
			if (state != string.Empty) {
				res.state = (RewardsState)Enum.Parse(typeof(RewardsState), state);
			}
		} catch (Exception e) {
			Debug.LogError("Enum parse error " + e);
		}
		return res;
	}

	public string Serialize() {
		return SerializeJson().ToString();
	}

	/// <summary>
	/// state is always written, including None, unlike the stat classes that skip default values.
	/// </summary>
	public JsonObject SerializeJson() {
		return new JsonObject() {
			{"_t", "RewardsStatus"},
			{"state", Utils.EncodeNonAsciiCharacters(state.ToString())},
		};
	}

	public bool IsReceived() {
		return state == RewardsState.Received;
	}

	public static RewardsStatus GetEmpty() {
		var res = new RewardsStatus ();
		res.state = RewardsState.None;
		return res;
	}
}
