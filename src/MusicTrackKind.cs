/// <summary>
/// Music track kinds; each campaign's MusicTrack list starts empty.
/// </summary>
public enum MusicTrackKind {
	None
}
