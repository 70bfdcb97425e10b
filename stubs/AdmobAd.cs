// Stand-in for the game's ad plug-in (AdmobAd), an ad service that is not rebuilt here: it shows no ad
// and only says, in one line, that an interstitial ad was requested.
using System;

public class AdmobAd
{
	static readonly AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance() => instance;

	public void LoadInterstitialAd() => Console.WriteLine("AdmobAd: interstitial ad requested");
}
