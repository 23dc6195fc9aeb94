// Stand-ins for the device's services: analytics, ads, the store and developer pages, the share
// sheet and the toast. Each prints what it would log or show.
using UnityEngine;

public class GoogleAnalyticsV3
{
	private static readonly GoogleAnalyticsV3 _instance = new GoogleAnalyticsV3();
	public static GoogleAnalyticsV3 getInstance() { return _instance; }
	public void LogEvent(string category, string action, string label, long value) { Debug.Log("analytics: " + category + " " + action + " " + label); }
}

public class AdmobManager
{
	public static readonly AdmobManager Instance = new AdmobManager();
	public void hideMiddle() { Debug.Log("ads: hide middle"); }
	public void showBanner() { Debug.Log("ads: show banner"); }
}

public static class Plugins
{
	public static void DevPage() { Debug.Log("store: developer page"); }
	public static void MoregamesGame(string packageName) { Debug.Log("store: " + packageName); }
	public static void youtubePage() { Debug.Log("video page"); }
}

public static class Share
{
	public static void Show(string title, string url) { Debug.Log("share: " + title + " " + url); }
}

public static class Toast
{
	public static void Message(string text) { Debug.Log("toast: " + text); }
}
