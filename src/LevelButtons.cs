using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A level select button shows the locked or unlocked sprite from the PlayerPrefs key equal to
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
		// Keys are bare numbers, as seeded by LevelInfo; 1 means unlocked.
		if (PlayerPrefs.GetInt (levelID.ToString()) == 0) 
		{
			image.sprite = sprites[0];
		}else if (PlayerPrefs.GetInt (levelID.ToString()) == 1)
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
