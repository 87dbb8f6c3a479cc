using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pauses and resumes the level from its Button or from InGameMenu; _pauseStatus is static so the
/// wheel and pedals can read it.
/// </summary>
public class PauseButton : MonoBehaviour {

	public static bool _pauseStatus;
	public GameObject pauseMenu;
	static PauseButton current;

	void Awake () {
		current = this;
	}

	void Start () {
		// A level starts unpaused, whatever the last one left.
		notPaused();
		GetComponent<Button>().onClick.AddListener(delegate{
			keyPause();
		});
	}

	public static void keyPause () {
		if (_pauseStatus) {
			Time.timeScale = 1f;
			notPaused();
		} else {
			Time.timeScale = 0f;
			_pauseStatus = true;
			current.pauseMenu.SetActive(true);
		}
	}

	public static void notPaused () {
		_pauseStatus = false;
		current.pauseMenu.SetActive(false);
	}
}
