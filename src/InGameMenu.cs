/*
 * Holds the pause-menu button handlers and routes the Escape key. Escape restarts after a loss,
 * advances after a win, and otherwise pauses.
 */
using UnityEngine;

public class InGameMenu : MonoBehaviour {

	public void TekrarDene () {
        // Time.timeScale persists across scene loads, so it is set back to 1 before leaving a
        // possibly paused scene.
        Time.timeScale = 1f;
		Application.LoadLevel (Application.loadedLevel);
	}
	
	public void Cikis () {
        Application.LoadLevel(0);
		Application.Quit();
	}
	
	public void AnaMenu () {
        Time.timeScale = 1f;
        Application.LoadLevel(0);
	}

    public void Devam()
    {
        Time.timeScale = 1f;
        PauseButton.notPaused();
    }

    void Update(){

        if (Input.GetKeyDown(KeyCode.Escape)){

            // FindGameObjectWithTag returns only active objects, so each panel is found only while
            // it is shown.
            GameObject tempLose = GameObject.FindGameObjectWithTag("lose");
            GameObject tempWin = GameObject.FindGameObjectWithTag("win");

            if (tempLose != null && tempLose.activeSelf)
            {
                Time.timeScale = 1F;
                Application.LoadLevel(Application.loadedLevel);
            }
            else if (tempWin != null && tempWin.activeSelf)
            {
                // Random.Range with int arguments excludes the upper bound.
                int tempTry = Random.Range(0, 1);
                Time.timeScale = 1F;
                if (tempTry != 0 && CarAccident.loadedAds){
                    GoogleMobileAd.ShowInterstitialAd();
                }
                Application.LoadLevel(Application.loadedLevel + 1);

            }
            else{
                PauseButton.keyPause();
            }
        }
    }

}
