using System;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Utils {
	private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// Unix milliseconds as local time, to compare with DateTime.Now.
	/// </summary>
	public static DateTime FromUnixTime(long milliseconds) {
		// AddMilliseconds works on the UTC epoch; ToLocalTime then shifts the result into the
		// machine's time zone.
		return epoch.AddMilliseconds(milliseconds).ToLocalTime();
	}

	public static long UnixTimeMillis() {
		// The cast truncates any fraction of a millisecond.
		return (long)(DateTime.UtcNow - epoch).TotalMilliseconds;
	}

	/// <summary>
	/// Writes each character above 127 as \uXXXX.
	/// </summary>
	public static string EncodeNonAsciiCharacters(string value) {
		var sb = new StringBuilder();
		foreach (char c in value) {
			if (c > 127) {
				sb.Append("\\u").Append(((int)c).ToString("x4"));
			} else {
				sb.Append(c);
			}
		}
		return sb.ToString();
	}

	public static string DecodeEncodedNonAsciiCharacters(string value) {
		return Regex.Replace(value, @"\\u([0-9a-fA-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
	}

	public static bool BackButtonWasPressed() {
		return Input.GetKeyDown(KeyCode.Escape);
	}

	public static void OpenURL(string url) {
		Application.OpenURL(url);
	}

	public static void ToggleFullscreen() {
		Screen.fullScreen = !Screen.fullScreen;
	}

	public static bool IsFullscreen() {
		return Screen.fullScreen;
	}
}
