// Plain stand-in for the Chartboost ad SDK: it prints what was asked and shows no ad.
using UnityEngine;

public static class ChartBoostAndroid
{
	public static void init(string appId, string appSignature) => Engine.Print("[ad] Chartboost init " + appId + " " + appSignature);

	public static void onStart() => Engine.Print("[ad] Chartboost onStart");

	public static void showInterstitial(string location) => Engine.Print("[ad] Chartboost showInterstitial " + location + " (no ad shown)");
}
