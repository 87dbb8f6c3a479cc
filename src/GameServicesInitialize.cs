/*
 * Starts the Google Play connection if it is not already up. It then polls the state every frame
 * and loads achievements once, on the first frame the connection is reported as connected.
 */
using UnityEngine;

public class GameServicesInitialize : MonoBehaviour {

    public static bool loadMe=true;

	private void Start () {
        if (GooglePlayConnection.CheckState() != true) 
        {

			GooglePlayConnection.instance.connect ();

        }
	}

	private void Update () {
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED && loadMe)
        {
            GooglePlayManager.instance.LoadAchievements();
            // loadMe is static, so the achievement load is not repeated when this scene reloads
            // within the same run.
            loadMe = false;
        }
	}
}
