/// <summary>
/// The player's state, shared by every screen; these are the values a new game starts with.
/// </summary>
public static class Player
{
	public static int Score = 0;
	public static int OutOf = 0;
	public static bool InPlay = false;
	public static bool TTS = false;
	public static bool CardUp = false;
	public static bool CrossTickOn = false;
	public static int Health = 100;
	public static int Level = 1;
	public static int LevelLength = 10;
	public static int Distance = 0;
}
