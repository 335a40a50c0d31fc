using System.Collections.Generic;

/// <summary>
/// The languages the game knows and the one in use.
/// </summary>
public static class CustomLocalization {
	public static List<string> knownLanguages = new List<string> { "English", "Russian" };
	public static string language;

	/// <summary>
	/// Makes the first known language current when none is.
	/// </summary>
	public static void Check() {
		if (language == null) {
			language = knownLanguages[0];
		}
	}
}
