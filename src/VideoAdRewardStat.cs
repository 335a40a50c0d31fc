/*
 * Records a reward granted for a video ad. Report turns the VideoAdsPlace and RewardType enums
 * into their names and stores them with the amount and reward name. It then adds the stat to
 * StatisticCollector and flushes. SerializeJson emits the set fields and the inherited GameStat
 * fields under the tag "VideoAdRewardStat".
 */
using UnityEngine;
using Boomlagoon.JSON;
public class VideoAdRewardStat: GameStat {
	public string place;
	public string rewardType;
	public int rewardAmount;
	public string rewardName;

	public override string Serialize() {
		return SerializeJson().ToString();
	}

	public override JsonObject SerializeJson() {
		var res = new JsonObject ();
		res.Add("_t", "VideoAdRewardStat");
		if (place != null) {
			res.Add("place", place);
		}
		if (rewardType != null) {
			res.Add("rewardType", rewardType);
		}
		if (rewardAmount != 0) {
			res.Add("rewardAmount", rewardAmount);
		}
		if (rewardName != null) {
			res.Add("rewardName", rewardName);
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

	public static void Report(VideoAdsPlace place, RewardType rewardType, int rewardAmount, string rewardName) {
		// An enum's ToString always returns a name string, so place and rewardType are never null
		// here and both keys always appear in the JSON.
		var stat = new VideoAdRewardStat () {
			place = place.ToString (),
			rewardType = rewardType.ToString (),
			rewardName = rewardName,
			rewardAmount = rewardAmount

		};
		StatisticCollector.Add (stat);
		StatisticCollector.Flush ();
	}
}
