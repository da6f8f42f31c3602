// Stand-ins for the two ad plug-ins (ad services, not rebuilt): each call prints its name and its
// string arguments, and no ad is shown.

public static class Chartboost {
	public static void init(string appId, string appSignature, string iosAppId, string iosAppSignature, bool shouldRequestInterstitialsInFirstSession) {
		UnityEngine.Debug.Log("Chartboost.init " + appId + " " + appSignature + " " + iosAppId + " " + iosAppSignature);
	}

	public static void cacheInterstitial(string location) { UnityEngine.Debug.Log("Chartboost.cacheInterstitial " + location); }

	public static void showInterstitial(string location) { UnityEngine.Debug.Log("Chartboost.showInterstitial " + location); }
}

public static class AppLovin {
	public static void ShowAd() { UnityEngine.Debug.Log("AppLovin.ShowAd"); }

	public static void HideAd() { UnityEngine.Debug.Log("AppLovin.HideAd"); }
}
