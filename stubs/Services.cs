// Stand-ins for the ad and share services, which are not rebuilt: Heyzap's interstitials, the
// device's share sheet, and the two Google Mobile Ads types that the banner client's interface names.
// No network: a shown ad or a share is one printed line.
using System;
using System.Collections.Generic;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;
	internal static bool started;

	public static void start(string publisherId, int flags) { started = true; }
}

public static class HZInterstitialAd
{
	static readonly HashSet<string> fetched = new HashSet<string>();

	public static void fetch(string tag = "default") { fetched.Add(tag); }

	/// <summary>Once the ads are started and one was fetched for the tag, shows it and uses it up.</summary>
	public static void show(string tag = "default")
	{
		if (HeyzapAds.started && fetched.Remove(tag))
			Console.WriteLine("interstitial ad shown: " + tag);
	}
}

public static class SocialNetworks
{
	public static void ShareURL(string title, string url) { Console.WriteLine("share: " + title + " " + url); }
}

namespace GoogleMobileAds.Api
{
	public class AdSize { }
	public class AdRequest { }
}
