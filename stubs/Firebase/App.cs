// Stand-in for the Firebase SDK's App (the SDK and its server can't be had here).
namespace Firebase {
	public class App {
		public AppOptions Options;

		public static App Create(AppOptions options) {
			return new App { Options = options };
		}
	}
}
