/// <summary>
/// Admob banner size.
/// </summary>
public enum AdmobBannerSize
{
	/// <summary>
	/// Each member has a fixed number, so reordering members changes no value.
	/// </summary>
	Banner = 0,
	MediumRectangle = 1,
	IABBanner = 2,
	Leaderboard = 3,
	SmartBanner = 4
}
