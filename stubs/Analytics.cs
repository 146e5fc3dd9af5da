// Stand-in for the analytics service: nothing is sent anywhere; each call prints one line.
using UnityEngine;

public static class Analytics
{
	public static void init()
	{
		Debug.Log("[analytics] initialised");
	}

	public static void LogEvent(string eventName, string category, int value)
	{
		Debug.Log("[analytics] " + eventName + " (" + category + ", " + value + ")");
	}
}
