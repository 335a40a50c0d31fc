using Boomlagoon.JSON;

/// <summary>
/// The base of every statistics event: the common fields, left out of the JSON when zero or null.
/// </summary>
public class GameStat {
	public string evnt;
	public string levelName;
	public long time;
	public string date;
	public float sceneTime;
	public string platform;
	public int rubies;

	public GameStat() {
	}

	public GameStat(string evnt) {
		this.evnt = evnt;
	}

	public virtual string Serialize() {
		return SerializeJson().ToString();
	}

	public virtual JsonObject SerializeJson() {
		var res = new JsonObject ();
		res.Add("_t", GetType().Name);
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
}
