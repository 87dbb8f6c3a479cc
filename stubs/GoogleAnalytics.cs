// Stand-in for the Google Analytics plug-in: no analytics server; StartTracking records that
// tracking runs.
using UnityEngine;

public static class GoogleAnalytics {
	public static bool IsTracking { get; private set; }

	public static void StartTracking() {
		IsTracking = true;
	}

	// A fresh start of the plug-in, as at a new run of the app.
	public static void Reset() {
		IsTracking = false;
	}
}

public class GoogleAnalyticsV3 : MonoBehaviour {
}
