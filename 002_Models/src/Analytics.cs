/*
 * Forwards analytics calls to a tracker chosen once by platform. On Android that is the Android
 * wrapper; on any other platform the field stays null, so every public method does nothing.
 */
using UnityEngine;

namespace Assets.Plugins.Analytics;

public class Analytics
{
	private static readonly GoogleAnalytics googleAnalytics;
	
	/// <summary>
	/// Runs once before the class is first used, so the platform check and the Java lookups in the
	/// wrapper happen a single time.
	/// </summary>
	static Analytics()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			googleAnalytics = new GoogleAnalyticsAndroid();
		}
	}
	
	public static void Init()
	{
		if (googleAnalytics != null)
		{
			googleAnalytics.Init();
		}
	}
	
	public static void LogEvent(string category, string action, string label, long opt_value)
	{
		if (googleAnalytics != null)
		{
			googleAnalytics.LogEvent(category, action, label, opt_value);
		}
	}
	
	public static void LogException(string message, bool fatal)
	{
		if (googleAnalytics != null)
		{
			googleAnalytics.LogException(message, fatal);
		}
	}
	
	public static void LogScreen(string screen)
	{
		if (googleAnalytics != null)
		{
			googleAnalytics.LogScreen(screen);
		}
	}
	
	public static void Stop()
	{
		if (googleAnalytics != null)
		{
			googleAnalytics.Stop();
		}
	}
}
