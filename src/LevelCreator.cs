/*
 * Seeds the unlock flags Level_1 to Level_20 on first run, the keys LevelButtons reads. Level_1
 * starts unlocked at 1 and the others start locked at 0.
 */
using UnityEngine;

public class LevelCreator : MonoBehaviour {
	void Awake () {
		
		// Each key is written only if it is missing, so progress already saved is never reset to
		// locked.
		if(!PlayerPrefs.HasKey("Level_1")){
			PlayerPrefs.SetInt("Level_1",1);
		}
		if(!PlayerPrefs.HasKey("Level_2")){
			PlayerPrefs.SetInt("Level_2",0);
		}
		if(!PlayerPrefs.HasKey("Level_3")){
			PlayerPrefs.SetInt("Level_3",0);
		}
		if(!PlayerPrefs.HasKey("Level_4")){
			PlayerPrefs.SetInt("Level_4",0);
		}
		if(!PlayerPrefs.HasKey("Level_5")){
			PlayerPrefs.SetInt("Level_5",0);
		}
		if(!PlayerPrefs.HasKey("Level_6")){
			PlayerPrefs.SetInt("Level_6",0);
		}
		if(!PlayerPrefs.HasKey("Level_7")){
			PlayerPrefs.SetInt("Level_7",0);
		}
		if(!PlayerPrefs.HasKey("Level_8")){
			PlayerPrefs.SetInt("Level_8",0);
		}
		if(!PlayerPrefs.HasKey("Level_9")){
			PlayerPrefs.SetInt("Level_9",0);
		}
		if(!PlayerPrefs.HasKey("Level_10")){
			PlayerPrefs.SetInt("Level_10",0);
		}
		if(!PlayerPrefs.HasKey("Level_11")){
			PlayerPrefs.SetInt("Level_11",0);
		}
		if(!PlayerPrefs.HasKey("Level_12")){
			PlayerPrefs.SetInt("Level_12",0);
		}
		if(!PlayerPrefs.HasKey("Level_13")){
			PlayerPrefs.SetInt("Level_13",0);
		}
		if(!PlayerPrefs.HasKey("Level_14")){
			PlayerPrefs.SetInt("Level_14",0);
		}
		if(!PlayerPrefs.HasKey("Level_15")){
			PlayerPrefs.SetInt("Level_15",0);
		}
		if(!PlayerPrefs.HasKey("Level_16")){
			PlayerPrefs.SetInt("Level_16",0);
		}
		if(!PlayerPrefs.HasKey("Level_17")){
			PlayerPrefs.SetInt("Level_17",0);
		}
		if(!PlayerPrefs.HasKey("Level_18")){
			PlayerPrefs.SetInt("Level_18",0);
		}
		if(!PlayerPrefs.HasKey("Level_19")){
			PlayerPrefs.SetInt("Level_19",0);
		}
		if(!PlayerPrefs.HasKey("Level_20")){
			PlayerPrefs.SetInt("Level_20",0);
		}

	}
}
