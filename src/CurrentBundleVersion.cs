/// <summary>
/// The build's version, shown on the menu, Pause and About screens.
/// </summary>
public static class CurrentBundleVersion
{
	public static string version = "1.0";
}
