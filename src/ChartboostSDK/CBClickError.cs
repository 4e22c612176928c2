/*
 * Lists the reasons a click can fail in ChartboostSDK.
 */
namespace ChartboostSDK
{
	public enum CBClickError
	{
			UriInvalid,
			UriUnrecognized,
			AgeGateFailure,
			Internal
	}
}
