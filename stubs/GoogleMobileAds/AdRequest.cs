// A stand-in for the ad plugin: what an ad is asked for with.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}
}
