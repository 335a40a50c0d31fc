// Stand-in for Firebase Analytics (there is no server here): while it is initialised and enabled,
// each logged event is printed and kept in Logged, as "name(key=value, ...)".
using System;
using System.Collections.Generic;
using System.Linq;

namespace Firebase {
	public class Analytics {
		public const string EventEcommercePurchase = "ecommerce_purchase";

		public static App app;
		private static bool collectionEnabled;
		public static readonly List<string> Logged = new List<string>();

		public class Parameter {
			public readonly string Name;
			public readonly string Value;

			public Parameter(string name, string value) {
				Name = name;
				Value = value;
			}
		}

		public static void Initialize(App firebaseApp) {
			app = firebaseApp;
		}

		public static void SetAnalyticsCollectionEnabled(bool enabled) {
			collectionEnabled = enabled;
		}

		public static void LogEvent(string name, params Parameter[] parameters) {
			if (app == null || !collectionEnabled) {
				return;
			}
			string logged = name + "(" + string.Join(", ", parameters.Select(p => p.Name + "=" + p.Value)) + ")";
			Console.WriteLine("Firebase event " + logged);
			Logged.Add(logged);
		}

		public static void Terminate() {
			app = null;
		}
	}
}
