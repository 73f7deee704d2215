// Stand-ins for the Google Mobile Ads and AdColony plug-ins: no network, all is done at once.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { public class Builder { public AdRequest Build() => new AdRequest(); } }

	public class InterstitialAd
	{
		bool loaded;
		public InterstitialAd(string unitId) { }
		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;
		public void Show() => Console.WriteLine("interstitial shown");
	}

	public class BannerView
	{
		public BannerView(string unitId) { }
		public void LoadAd(AdRequest request) => Console.WriteLine("banner shown");
		public void Hide() => Console.WriteLine("banner hidden");
	}
}

public static class AdColony
{
	public static Action OnVideoStarted;
	public static Action<bool> OnVideoFinished;
	static string zone;
	public static void Configure(string appVersion, string appId, string zoneId) => zone = zoneId;
	public static bool IsVideoAvailable(string zoneId) => zoneId == zone;
	/// <summary>
	/// Calls both callbacks at once and reports success, where the plug-in raises them as a video
	/// starts and ends.
	/// </summary>
	public static void ShowV4VC(bool popup) { OnVideoStarted(); OnVideoFinished(true); }
}
