using System.Collections.Generic;
using Boomlagoon.JSON;

/// <summary>
/// The batch of stats handed to a reporter at once.
/// </summary>
public class GameUpdate {
	public List<GameStat> stats = new List<GameStat>();

	public string Serialize() {
		var array = new JsonArray();
		foreach (var stat in stats) {
			array.Add(stat.SerializeJson());
		}
		var res = new JsonObject();
		res.Add("_t", "GameUpdate");
		res.Add("stats", array);
		return res.ToString();
	}
}
