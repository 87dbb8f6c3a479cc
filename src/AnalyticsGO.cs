using UnityEngine;

public class AnalyticsGO : MonoBehaviour {


	// Use this for initialization
	void Awake () {
		// Tracking starts in Awake of every instance placed in a scene.
		GoogleAnalytics.StartTracking();
	}
	
}
