// Stand-in for the Boomlagoon.JSON library: a JSON array, written from the game's calls.
using System.Collections.Generic;
using System.Linq;

namespace Boomlagoon.JSON {
	public class JsonArray {
		private readonly List<JsonValue> values = new List<JsonValue>();

		public void Add(JsonValue value) {
			values.Add(value);
		}

		public override string ToString() {
			return "[" + string.Join(",", values.Select(v => v.ToJson())) + "]";
		}
	}
}
