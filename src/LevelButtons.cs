using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A level select button shows the locked or unlocked sprite from the PlayerPrefs key "Level_" +
/// levelID.
/// </summary>
public class LevelButtons : MonoBehaviour 
{
	public Sprite[] sprites;

	public int levelID;
	bool click = false;
	Image image;
	void Awake () {
		image = GetComponent<Image> ();
	}

	void Start () {
		// Keys are Level_N, as seeded by LevelCreator and unlocked by ColliderScripts; 1 means unlocked.
		if (PlayerPrefs.GetInt ("Level_" + levelID) == 0) 
		{
			image.sprite = sprites[0];
		}else if (PlayerPrefs.GetInt ("Level_" + levelID) == 1)
		{
			image.sprite = sprites[1];
			click = true;
		}
	}

	public void GoToLevel (int id) 
	{
		// Clicks on locked levels do nothing.
		if (click)
						Application.LoadLevel (id);
	}
}
