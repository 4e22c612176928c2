/// <summary>
/// Platform.
/// </summary>
public enum Platform
{
	/// <summary>
	/// Numbered 41 to 43, so a default 0 is no valid platform.
	/// </summary>
	Google = 41, 
	Apple = 42,
	Amazon = 43
}
