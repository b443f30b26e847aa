/// <summary>
/// The game's tunes, by name.
/// </summary>
public enum Music {
	tone
}
