// Stand-in for the Boomlagoon.JSON library: a JSON object that keeps its keys in insertion order,
// with a small parser, written from the game's calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Boomlagoon.JSON {
	public class JsonObject : IEnumerable<KeyValuePair<string, JsonValue>> {
		private readonly List<KeyValuePair<string, JsonValue>> pairs = new List<KeyValuePair<string, JsonValue>>();

		public void Add(string key, JsonValue value) {
			pairs.RemoveAll(p => p.Key == key);
			pairs.Add(new KeyValuePair<string, JsonValue>(key, value));
		}

		private JsonValue Get(string key) {
			return pairs.FirstOrDefault(p => p.Key == key).Value;
		}

		public string GetString(string key) {
			var v = Get(key);
			return v != null && v.Type == JsonValueType.String ? v.Str : string.Empty;
		}

		public long GetLong(string key) {
			var v = Get(key);
			return v != null && v.Type == JsonValueType.Number ? v.AsLong() : 0;
		}

		public JsonObject GetObject(string key) {
			var v = Get(key);
			return v != null ? v.Obj : null;
		}

		public IEnumerator<KeyValuePair<string, JsonValue>> GetEnumerator() {
			return pairs.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}

		public override string ToString() {
			return "{" + string.Join(",", pairs.Select(p => JsonValue.Quote(p.Key) + ":" + p.Value.ToJson())) + "}";
		}

		/// <summary>
		/// The object written in text, or null when the text is not one JSON object.
		/// </summary>
		public static JsonObject Parse(string text) {
			if (text == null) {
				return null;
			}
			var parser = new Parser { text = text };
			try {
				var value = parser.Value();
				parser.Space();
				return parser.pos == text.Length && value.Type == JsonValueType.Object ? value.Obj : null;
			} catch (System.FormatException) {
				return null;
			}
		}

		private class Parser {
			public string text;
			public int pos;

			public void Space() {
				while (pos < text.Length && char.IsWhiteSpace(text[pos])) {
					pos++;
				}
			}

			private char Next() {
				Space();
				if (pos >= text.Length) {
					throw new System.FormatException("Unexpected end of JSON");
				}
				return text[pos];
			}

			private void Expect(char c) {
				if (Next() != c) {
					throw new System.FormatException("Expected " + c + " at " + pos);
				}
				pos++;
			}

			private bool Word(string word) {
				if (string.CompareOrdinal(text, pos, word, 0, word.Length) != 0) {
					return false;
				}
				pos += word.Length;
				return true;
			}

			public JsonValue Value() {
				char c = Next();
				if (c == '{') {
					pos++;
					var obj = new JsonObject();
					if (Next() == '}') {
						pos++;
						return obj;
					}
					do {
						string key = String();
						Expect(':');
						obj.Add(key, Value());
					} while (Comma());
					Expect('}');
					return obj;
				}
				if (c == '[') {
					pos++;
					var array = new JsonArray();
					if (Next() == ']') {
						pos++;
						return array;
					}
					do {
						array.Add(Value());
					} while (Comma());
					Expect(']');
					return array;
				}
				if (c == '"') {
					return String();
				}
				if (Word("true")) {
					return true;
				}
				if (Word("false")) {
					return false;
				}
				if (Word("null")) {
					return new JsonValue { Type = JsonValueType.Null };
				}
				int start = pos;
				while (pos < text.Length && "+-.eE0123456789".IndexOf(text[pos]) >= 0) {
					pos++;
				}
				double number;
				string numberText = text.Substring(start, pos - start);
				if (!double.TryParse(numberText, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number)) {
					throw new System.FormatException("Bad value at " + start);
				}
				return JsonValue.Number(numberText);
			}

			private bool Comma() {
				if (Next() != ',') {
					return false;
				}
				pos++;
				return true;
			}

			private string String() {
				Expect('"');
				var sb = new StringBuilder();
				while (true) {
					if (pos >= text.Length) {
						throw new System.FormatException("Unterminated string");
					}
					char c = text[pos++];
					if (c == '"') {
						return sb.ToString();
					}
					if (c != '\\') {
						sb.Append(c);
						continue;
					}
					char e = pos < text.Length ? text[pos++] : '"';
					switch (e) {
						case 'n': sb.Append('\n'); break;
						case 'r': sb.Append('\r'); break;
						case 't': sb.Append('\t'); break;
						case 'b': sb.Append('\b'); break;
						case 'f': sb.Append('\f'); break;
						case 'u':
							if (pos + 4 > text.Length) {
								throw new System.FormatException("Bad escape");
							}
							sb.Append((char)System.Convert.ToInt32(text.Substring(pos, 4), 16));
							pos += 4;
							break;
						default: sb.Append(e); break;
					}
				}
			}
		}
	}
}
