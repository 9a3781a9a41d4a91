// Stand-ins for the ad SDKs: they reach no ad network; each ad call prints a line.
using static System.Console;

namespace AppAdvisory.Ads {
	public class AdsManager {
		public static AdsManager instance = new();
		public void ShowVideoAds() => WriteLine("AdsManager.ShowVideoAds");
		public void ShowInterstitial() => WriteLine("AdsManager.ShowInterstitial");
	}
}

namespace ChartboostSDK {
	public enum CBLocation { Default }
	public static class Chartboost {
		public static void cacheInterstitial(CBLocation location) => WriteLine($"Chartboost.cacheInterstitial {location}");
		public static void cacheMoreApps(CBLocation location) => WriteLine($"Chartboost.cacheMoreApps {location}");
		public static void showInterstitial(CBLocation location) => WriteLine($"Chartboost.showInterstitial {location}");
		public static void showMoreApps(CBLocation location) => WriteLine($"Chartboost.showMoreApps {location}");
	}
}

public static class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;
	public static void start(string publisherId, int flags) => WriteLine($"HeyzapAds.start {publisherId} {flags}");
}
public static class HZInterstitialAd { public static void show(string tag) => WriteLine($"HZInterstitialAd.show {tag}"); }
public static class HZVideoAd {
	static string fetched;
	public static void fetch(string tag) { fetched = tag; WriteLine($"HZVideoAd.fetch {tag}"); }
	public static bool isAvailable(string tag) => fetched == tag;
	public static void show(string tag) { fetched = null; WriteLine($"HZVideoAd.show {tag}"); }
}
