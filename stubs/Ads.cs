// Stand-ins for the ad services (not rebuilt, nothing is shown): the banner calls of the mobile ads
// demo script and the Android interstitial plug-in that AdmobInterstitial reaches by class name.
public class GoogleMobileAdsDemoScript
{
	public static bool banner;
	public static void ShowBanner() { banner = true; }
	public static void HideBanner() { banner = false; }
}

namespace com.example.googleplayplugin
{
	public class playads
	{
		public static bool fill = true; // whether the ad network has an interstitial to hand out
		public static int shown;
		bool loaded;
		public void playintads(string unitId) { loaded = fill; }
		public bool isInterstitialLoaded() { return loaded; }
		public void displayInterstitial() { if (loaded) shown++; loaded = false; }
	}
}
