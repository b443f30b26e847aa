/// <summary>
/// The game's sounds, by name.
/// </summary>
public enum Sound {
	tone
}
