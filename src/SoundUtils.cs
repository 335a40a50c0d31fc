/// <summary>
/// Keeps separate music and sound mute flags for the run. Both start unmuted, and each Toggle flips
/// its flag.
/// </summary>
public static class SoundUtils {
	private static bool musicMuted;
	private static bool soundMuted;

	public static void ToggleMusic() {
		musicMuted = !musicMuted;
	}

	public static void ToggleSound() {
		soundMuted = !soundMuted;
	}

	public static bool IsMusicMuted() {
		return musicMuted;
	}

	public static bool IsSoundMuted() {
		return soundMuted;
	}
}
