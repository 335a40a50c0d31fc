// Stand-in for UnityEngine.WWW: a real HTTP GET through System.Net.Http, waited for at once. A
// failed request keeps its error and never throws. The response is released at once, so Dispose has
// nothing left to free.
using System;
using System.Net.Http;

namespace UnityEngine {
	public class WWW : IDisposable {
		private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		public string text;
		public string error;

		public WWW(string url) {
			try {
				using (var response = client.GetAsync(url).GetAwaiter().GetResult()) {
					text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
					if (!response.IsSuccessStatusCode) {
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			} catch (Exception e) {
				error = e.Message;
			}
			Console.WriteLine("WWW GET " + url + " -> " + (error ?? "OK"));
		}

		public void Dispose() {
		}

		public static string EscapeURL(string value) {
			return Uri.EscapeDataString(value);
		}
	}
}
