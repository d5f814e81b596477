/*
 * Bridges analytics calls to the Java EasyTracker through Unity's JNI wrappers. The constructor
 * looks up the current activity and the EasyTracker singleton. Init starts the session and fetches
 * the tracker that the three log methods use, so Init must run before any of them. Stop ends the
 * session.
 */
using UnityEngine;

public class GoogleAnalyticsAndroid : GoogleAnalytics 
{
	private AndroidJavaObject EasyTrackerInstance;
	private AndroidJavaObject easyTracker;
	
	// access to the Unity Activity instance:
	AndroidJavaClass unityPlayerClass = null;
	AndroidJavaClass EasyTrackerClass = null;
	AndroidJavaObject currentActivity = null;
	
	public GoogleAnalyticsAndroid()
	{
		unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// The activity is kept so that Init and Stop pass the same instance to activityStart and
		// activityStop.
		currentActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
		EasyTrackerClass = new AndroidJavaClass("com.google.analytics.tracking.android.EasyTracker");
		EasyTrackerInstance = EasyTrackerClass.CallStatic<AndroidJavaObject>("getInstance");
	}

	public void Init() 
	{
		// This guard and the one in Stop make both calls do nothing off Android; the log methods
		// have no such check.
		if (Application.platform != RuntimePlatform.Android) return;
		// Start a new session.
		EasyTrackerInstance.Call("activityStart", new object[]{currentActivity});
		easyTracker = EasyTrackerClass.CallStatic<AndroidJavaObject>("getTracker");
	}
	
	public void LogEvent(string category, string action, string label, long opt_value) 
	{
		AndroidJavaObject tmpObj = new AndroidJavaObject("java.lang.Long",opt_value); // for primitive int values its necessary to use new object types like Long
		// Send the event
		easyTracker.Call("trackEvent", new object[]{category, action, label, tmpObj});
	}
	
	public void LogScreen(string screen)
	{
		easyTracker.Call("trackView", new object[]{screen});
	}
	
	public void LogException(string message, bool fatal)
	{
		easyTracker.Call("trackException", new object[]{message, fatal});
	}
	
	public void Stop() 
	{
		if (Application.platform != RuntimePlatform.Android) return;
		EasyTrackerInstance.Call("activityStop", new object[]{currentActivity});
	}
}
