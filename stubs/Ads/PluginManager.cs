// Plain stand-in for the Leadbolt ad SDK: it prints what was asked and shows no ad.
using UnityEngine;

public static class PluginManager
{
	public static void InitializeLeadBoldAdForUnity(string sectionId) => Engine.Print("[ad] Leadbolt " + sectionId + " (no ad shown)");
}
