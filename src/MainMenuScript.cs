/*
 * Holds the main-menu button handlers. Play and Language show a loading image, then load scene 21
 * or 22 by build index. The two store buttons open a URL, and Exit quits the app.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour {

	public GameObject loadingImage;

	public void PlayButton()
	{
		// The loading image is shown before LoadLevel, which blocks until the new scene is ready.
		loadingImage.SetActive (true);
		Application.LoadLevel (21);
	}

	public void MoreGamesButton()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.parkinggame");
	}

	public void LanguageButton()
	{
		loadingImage.SetActive (true);
		Application.LoadLevel (22);
	}

	public void AchievementsButton()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.parkinggame");
	}

	public void ExitButton()
	{
		Application.Quit ();
	}
}
