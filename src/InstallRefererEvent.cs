/*
 * An analytics event that carries the utm_* campaign parameters of an install referrer.
 * InstallRefererEventStat queues it only when the statistic level is 2 or higher and statistics
 * are enabled, then calls Apply. Each property only reads and writes its matching field. As a
 * result, SerializeJson writes each non-null value twice: once under the snake_case field name and
 * once under the Pascal-case property name.
 */
using Boomlagoon.JSON;
using UnityEngine;

public class InstallRefererEvent : GameStat {

	public string UtmSource {
		get {
			return utm_source;
		}
		set {
			utm_source = value;
		}
	}

	public string UtmMedium {
		get {
			return utm_medium;
		}
		set {
			utm_medium = value;
		}
	}

	public string UtmTerm {
		get {
			return utm_term;
		}
		set {
			utm_term = value;
		}
	}

	public string UtmContent {
		get {
			return utm_content;
		}
		set {
			utm_content = value;
		}
	}

	public string UtmCampaign {
		get {
			return utm_campaign;
		}
		set {
			utm_campaign = value;
		}
	}

	public InstallRefererEvent () {
	}

	/// <summary>
	/// The int parameter is never read. It only selects this overload, which passes the event name
	/// to the GameStat base constructor.
	/// </summary>
	public InstallRefererEvent (int dummy) : base ("InstallRefererEvent") {
	}

	public string utm_source;
	public string utm_medium;
	public string utm_term;
	public string utm_content;
	public string utm_campaign;

	public override string Serialize() {
		return SerializeJson().ToString();
	}

	public override JsonObject SerializeJson() {
		var res = new JsonObject ();
		res.Add("_t", "InstallRefererEvent");
		if (utm_source != null) {
			res.Add("utm_source", utm_source);
		}
		if (utm_medium != null) {
			res.Add("utm_medium", utm_medium);
		}
		if (utm_term != null) {
			res.Add("utm_term", utm_term);
		}
		if (utm_content != null) {
			res.Add("utm_content", utm_content);
		}
		if (utm_campaign != null) {
			res.Add("utm_campaign", utm_campaign);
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
		// These properties return the same fields written above, so each non-null utm value
		// appears under two keys.
		if (UtmSource != null) {
			res.Add("UtmSource", UtmSource);
		}
		if (UtmMedium != null) {
			res.Add("UtmMedium", UtmMedium);
		}
		if (UtmTerm != null) {
			res.Add("UtmTerm", UtmTerm);
		}
		if (UtmContent != null) {
			res.Add("UtmContent", UtmContent);
		}
		if (UtmCampaign != null) {
			res.Add("UtmCampaign", UtmCampaign);
		}
		return res;
	}

	public static void InstallRefererEventStat(InstallRefererEvent installEvent) {
		// Levels below 2 return before the enabled flag is checked. Both conditions must pass for
		// the event to be added.
		if (StatisticsSetup.levelOfStatistic < 2) {
			return;
		}
		if (StatisticsSetup.statisticEnabled) {
			StatisticCollector.Add(installEvent);
			// Apply is called here, where the other stat reporters call Flush.
			StatisticCollector.Apply();
		}
	}
}
