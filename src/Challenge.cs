/*
 * Holds a timed challenge: reach a target level of a campaign before a deadline to earn a reward.
 * There are two ways to get one. It can be built from a ChallengeEvent, where the activation and
 * expiry times are computed. It can also be read back from JSON by Deserialize and
 * DeserializeJson, which mirror SerializeJson. IsExpired and NotStarted then compare the two times
 * with the local clock. Parse failures for the campaign or the dates are logged and leave default
 * values rather than throwing.
 */
using System;
using Boomlagoon.JSON;
using UnityEngine;

public class Challenge {
	public long id;

	/*
	 * Required, never null, local campaign
	 */
	public Campaign campaign;

	/*
	* Required, index of the target level within campaign
	*/
	public int targetLevel;

	/*
	* Required, reward for completing the challenge
	*/
	public Reward reward;

	/*
	* Required, datetime, when challenge expires
	*/
	public DateTime expirationDate;
	/*
	* Required, datetime, when challenge can be started
	*/
	public DateTime activationDate;

	public bool valid = true;

	/// <summary>
	/// One hour in milliseconds (3,600,000). The constructor uses it when the event gives no
	/// positive duration.
	/// </summary>
	private long defaultDuration = (long)TimeSpan.FromHours(1).TotalMilliseconds;

	public Challenge() {
	}

	public Challenge(Campaign campaign, int targetLevel, ChallengeEvent challengeEvent) {
		id = challengeEvent.id;
		this.campaign = campaign;
		this.targetLevel = targetLevel;
		reward = new Reward(challengeEvent.rewardType, challengeEvent.rewardAmount);

		activationDate = Utils.FromUnixTime(challengeEvent.startFrom);
		// Example: durationHours = 2 gives 7,200,000 ms. A value of 0 or less falls back to
		// defaultDuration.
		long duration = challengeEvent.durationHours > 0 ? (long)TimeSpan.FromHours(challengeEvent.durationHours).TotalMilliseconds : defaultDuration;
		// The expiry is now plus the duration, capped at the event's startTo, so a challenge built
		// here never ends after its event window. For example, if now + 1 h is later than startTo,
		// startTo is used.
		expirationDate = Utils.FromUnixTime(Math.Min(Utils.UnixTimeMillis() + duration, challengeEvent.startTo));
	}

	public static Challenge Deserialize(string s) {
		return DeserializeJson (JsonObject.Parse (s));
	}

	public static Challenge DeserializeJson(JsonObject source) {
		if (source == null) {
			return null;
		}
		var res = new Challenge();
		res.id = source.GetLong("id");

		// Campaign.None is kept when the decoded string is empty or when Enum.Parse throws on an
		// unknown name.
		res.campaign = Campaign.None;
		try {
			var campaign = Utils.DecodeEncodedNonAsciiCharacters (source.GetString("campaign"));
			if (campaign != string.Empty) {
				res.campaign = (Campaign)Enum.Parse(typeof(Campaign), campaign);
			}
		} catch (Exception e) {
			Debug.LogError("Enum parse error " + e);
		}
		res.targetLevel = (int)source.GetLong("targetLevel");
		JsonObject reward = source.GetObject("reward");
		if (reward != null) {
			res.reward = Reward.DeserializeJson (reward);
		}
		// Dates are written with DateTime.ToString() and read with DateTime.Parse, both in the
		// current culture's format. A FormatException is only logged, and the field keeps
		// DateTime's default value.
		if (!string.IsNullOrEmpty(source.GetString("expirationDate"))) {
			try {
				res.expirationDate = DateTime.Parse(source.GetString("expirationDate"));
			} catch (FormatException) {
				Debug.Log("Wrong date format: " + source.GetString("expirationDate"));
			}
		}
		if (!string.IsNullOrEmpty(source.GetString("activationDate"))) {
			try {
				res.activationDate = DateTime.Parse(source.GetString("activationDate"));
			} catch (FormatException) {
				Debug.Log("Wrong date format: " + source.GetString("activationDate"));
			}
		}
		return res;
	}
	
	public string Serialize() {
		return SerializeJson().ToString();
	}

	public JsonObject SerializeJson() {
		var res = new JsonObject ();
		res.Add("_t", "Challenge");
		if (id != 0) {
			res.Add("id", id);
		}
		// campaign is written even when it is Campaign.None, while the other fields are skipped at
		// their default.
		res.Add("campaign", Utils.EncodeNonAsciiCharacters (campaign.ToString ()));
		if (targetLevel != 0) {
			res.Add("targetLevel", targetLevel);
		}
		if (reward != null) { 
			res.Add("reward", reward.SerializeJson());
		}
		// new DateTime() is the unset value, so an unset date is left out. On reading, the
		// IsNullOrEmpty check then leaves it at that same default.
		if (expirationDate != new DateTime ()) { 
			res.Add("expirationDate", expirationDate.ToString());
		}
		if (activationDate != new DateTime ()) { 
			res.Add("activationDate", activationDate.ToString());
		}
		return res;
	}

	/// <summary>
	/// Compares with DateTime.Now, the device's local time.
	/// </summary>
	public bool IsExpired() {
		return expirationDate < DateTime.Now;
	}

	public bool NotStarted() {
		return activationDate > DateTime.Now;
	}

	public override string ToString() {
		return String.Format("Challenge({0}-{1} -> {2})", campaign, targetLevel, reward);
	}
}
