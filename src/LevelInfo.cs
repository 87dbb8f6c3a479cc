/*
 * Keeps one LevelInfo alive across scenes and seeds the unlock keys "1" to "8" when they are
 * missing.
 */
using UnityEngine;

public class LevelInfo : MonoBehaviour {

	public static LevelInfo Instance{get;private set;}

	void Awake () {
		if( Instance == null ) {
			Instance = this;
			// The first instance survives scene loads, and later copies destroy themselves.
			DontDestroyOnLoad( gameObject );
		} else {
			// Destroy takes effect at the end of the frame, so a duplicate still runs the seeding
			// below. This has no effect, because each key is written only when absent.
			Destroy( gameObject );
			Destroy(this);
		}
		// Keys "1" to "8"; level 1 starts unlocked. LevelButtons reads the Level_N keys instead.
		if(!PlayerPrefs.HasKey("1")){
			PlayerPrefs.SetInt("1",1);
		}
		if(!PlayerPrefs.HasKey("2")){
			PlayerPrefs.SetInt("2",0);
		}
		if(!PlayerPrefs.HasKey("3")){
			PlayerPrefs.SetInt("3",0);
		}
		if(!PlayerPrefs.HasKey("4")){
			PlayerPrefs.SetInt("4",0);
		}
		if(!PlayerPrefs.HasKey("5")){
			PlayerPrefs.SetInt("5",0);
		}
		if(!PlayerPrefs.HasKey("6")){
			PlayerPrefs.SetInt("6",0);
		}
		if(!PlayerPrefs.HasKey("7")){
			PlayerPrefs.SetInt("7",0);
		}
		if(!PlayerPrefs.HasKey("8")){
			PlayerPrefs.SetInt("8",0);
		}
	}

}
