// Stand-in for the Boomlagoon.JSON library (not served by any package registry): a value of a
// JSON document, written from the game's calls.
using System.Globalization;

namespace Boomlagoon.JSON {
	internal enum JsonValueType { String, Number, Object, Array, Boolean, Null }

	public class JsonValue {
		internal JsonValueType Type;
		internal string Str;
		internal JsonObject Obj;
		internal JsonArray Array;
		internal bool Boolean;

		public static implicit operator JsonValue(string s) {
			return s == null ? new JsonValue { Type = JsonValueType.Null } : new JsonValue { Type = JsonValueType.String, Str = s };
		}
		public static implicit operator JsonValue(int n) { return Number(n.ToString(CultureInfo.InvariantCulture)); }
		public static implicit operator JsonValue(long n) { return Number(n.ToString(CultureInfo.InvariantCulture)); }
		public static implicit operator JsonValue(float n) { return Number(n.ToString("R", CultureInfo.InvariantCulture)); }
		public static implicit operator JsonValue(bool b) { return new JsonValue { Type = JsonValueType.Boolean, Boolean = b }; }
		public static implicit operator JsonValue(JsonObject o) { return new JsonValue { Type = JsonValueType.Object, Obj = o }; }
		public static implicit operator JsonValue(JsonArray a) { return new JsonValue { Type = JsonValueType.Array, Array = a }; }

		internal static JsonValue Number(string text) {
			return new JsonValue { Type = JsonValueType.Number, Str = text };
		}

		internal long AsLong() {
			long n;
			if (long.TryParse(Str, NumberStyles.Integer, CultureInfo.InvariantCulture, out n)) {
				return n;
			}
			return (long)double.Parse(Str, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A string gives its own text, unquoted; anything else its JSON text.
		/// </summary>
		public override string ToString() {
			return Type == JsonValueType.String ? Str : ToJson();
		}

		internal string ToJson() {
			switch (Type) {
				case JsonValueType.String: return Quote(Str);
				case JsonValueType.Number: return Str;
				case JsonValueType.Object: return Obj.ToString();
				case JsonValueType.Array: return Array.ToString();
				case JsonValueType.Boolean: return Boolean ? "true" : "false";
				default: return "null";
			}
		}

		internal static string Quote(string s) {
			var sb = new System.Text.StringBuilder("\"");
			foreach (char c in s) {
				switch (c) {
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if (c < ' ') {
							sb.Append("\\u").Append(((int)c).ToString("x4"));
						} else {
							sb.Append(c);
						}
						break;
				}
			}
			return sb.Append('"').ToString();
		}
	}
}
