/*
 * Shows an AdMob banner when its scene starts and lets other scripts hide it.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class DynamicAds : MonoBehaviour
{
	private BannerView banner;
	
	void Start ()
	{
		banner = new BannerView("YOUR_ADMOB_BANNER_UNIT_ID");
		banner.LoadAd(new AdRequest.Builder().Build());
	}
	
	public void Hide ()
	{
		banner.Hide();
	}
}
