// A stand-in for the ad plugin: a banner's size, named by the banner client.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}
}
