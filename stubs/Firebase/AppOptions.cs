// Stand-in for the Firebase SDK's AppOptions.
namespace Firebase {
	public class AppOptions {
		public string APIKey;
		public string DatabaseURL;
		public string AppID;
		public string MessageSenderID;
	}
}
