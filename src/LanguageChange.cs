using UnityEngine;

public class LanguageChange : MonoBehaviour {

	/// <summary>
	/// Stores the chosen Language (0 English, 1 Turkish) and loads scene 23 by build index.
	/// </summary>
	public void LanguageClickEnglish () 
	{
		PlayerPrefs.SetInt ("Language",0);
		Application.LoadLevel (23);
	}
	
	public void LanguageClickTurkish () 
	{
		PlayerPrefs.SetInt ("Language",1);
		Application.LoadLevel (23);
	}
}
