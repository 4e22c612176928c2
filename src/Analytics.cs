/// <summary>
/// Analytics.
/// </summary>
public enum Analytics
{
	/// <summary>
	/// Providers are numbered 16 and 17; NoAnalytics at 0 is the default.
	/// </summary>
	NoAnalytics = 0,
	Google = 16,
	Flurry = 17
}
