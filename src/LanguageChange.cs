using UnityEngine;

public class LanguageChange : MonoBehaviour {

	/// <summary>
	/// Stores the chosen controller set and loads scene 23 by build index.
	/// </summary>
	public void LanguageClickEnglish () 
	{
		PlayerPrefs.SetInt ("controllerSet",0);
		Application.LoadLevel (23);
	}
	
	public void LanguageClickTurkish () 
	{
		PlayerPrefs.SetInt ("controllerSet",1);
		Application.LoadLevel (23);
	}
}
