/// <summary>
/// The build's settings that the reporters read. No real keys here.
/// </summary>
public class Config {
	public string firebaseAPIKey = "api-key";
	public string firebaseDatabaseURL = "https://match3.example";
	public string googleAppId = "app-id";
	public string gcmSenderId = "sender-id";
	public string bundleID = "com.example.match3";
	public string Version = "1.0";
}
