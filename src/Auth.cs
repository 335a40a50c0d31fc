using System;

public static class Auth {
	private static string clientUid;

	/// <summary>
	/// This client's id, made once and kept for the run.
	/// </summary>
	public static string GetClientUid() {
		if (clientUid == null) {
			clientUid = Guid.NewGuid().ToString();
		}
		return clientUid;
	}
}
