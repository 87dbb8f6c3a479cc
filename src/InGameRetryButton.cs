/*
 * Makes the attached UI Button reload the current scene. It also resets the time scale as soon as
 * the button starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGameRetryButton : MonoBehaviour {

	void Start () {
        Time.timeScale = 1F;
        GetComponent<Button>().onClick.AddListener(delegate{ 
		
			Application.LoadLevel(Application.loadedLevel);

            });
	
	}
}
