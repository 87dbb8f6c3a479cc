/*
 * Drives an on/off quality toggle image: the PlayerPrefs key named in playerPrefs holds 1 for
 * quality level 1 or anything else for level 0. Start chooses the sprite pair from the stored
 * Language value, then applies the saved state; changeMe flips and saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class qualityChanger : MonoBehaviour {
	public Sprite onSprite_en;
	public Sprite 	offSprite_en;
	public Sprite onSprite_tr;
	public Sprite 	offSprite_tr;
	
	public string playerPrefs;
	Sprite onSprite;
	Sprite offSprite;
	
	
	void Start(){
		// Language values other than 0 or 1 leave both sprites null, so the Image is given no
		// sprite.
		if(PlayerPrefs.GetInt("Language") == 0){//en
			onSprite = onSprite_en;
			offSprite = offSprite_en;
		}
		
		else if(PlayerPrefs.GetInt("Language") == 1){//tr
			onSprite = onSprite_tr;
			offSprite = offSprite_tr;
		}
		
		
		// A missing key reads as 0, so by default the off sprite and quality level 0 apply.
		if(PlayerPrefs.GetInt(playerPrefs) == 1){
			GetComponent<Image>().sprite = onSprite;
			QualitySettings.SetQualityLevel(1, true);
		}
		
		else{
			GetComponent<Image>().sprite = offSprite;
			QualitySettings.SetQualityLevel(0, true);
		}
	}
	
	
	/// <summary>
	/// Uses the sprites chosen in Start, so it must run after Start.
	/// </summary>
	public void changeMe(){
		if(PlayerPrefs.GetInt(playerPrefs) == 1){
			PlayerPrefs.SetInt(playerPrefs, 0);
			GetComponent<Image>().sprite = offSprite;
			QualitySettings.SetQualityLevel(0, true);
		}
		
		else{
			PlayerPrefs.SetInt(playerPrefs, 1);
			GetComponent<Image>().sprite = onSprite;
			QualitySettings.SetQualityLevel(1, true);
		}
	}
}
