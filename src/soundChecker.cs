/*
 * Keeps one sound manager across scene loads and applies two PlayerPrefs switches, gameSound and
 * gameEffect, each created as 1 (on) if absent. changeSoundStatus reads the stored value for the
 * key it is given: music on the GameSound-tagged object is muted or set to volume 0.12, while
 * every GameEffect-tagged source is muted or set to volume 1, and the selected car's CarSound is
 * enabled to match. Start applies music once; each level load reapplies effects.
 */
using UnityEngine;

public class soundChecker : MonoBehaviour {
    public static soundChecker Instance { get; private set; }
	private int gameSound;
	private int gameEffect;
    //Singleton

    void Awake()
    {
        // The first instance becomes Instance and survives scene loads; later copies are
        // destroyed.
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
            Destroy(this);
        }

		// These defaults are still written by a copy being destroyed, since Destroy is deferred.
		if(!PlayerPrefs.HasKey("gameSound")){
			PlayerPrefs.SetInt("gameSound", 1);
		}

		if(!PlayerPrefs.HasKey("gameEffect")){
			PlayerPrefs.SetInt("gameEffect", 1);
		}
    }

	void Update () {

			if(InGameCarChooser.selectedCar != null){
			}
		
	}


	/// <summary>
	/// Any key other than the two names changes nothing.
	/// </summary>
	public static void changeSoundStatus(string playerPrefs){
		if(playerPrefs == "gameSound"){
            if (GameObject.FindGameObjectWithTag("GameSound") != null)
            {
                GameObject source = GameObject.FindGameObjectWithTag("GameSound");


                // Only a stored 0 mutes; any other value unmutes at volume 0.12.
                if (PlayerPrefs.GetInt(playerPrefs) == 0)
                {
                    source.GetComponent<AudioSource>().mute = true;
                }
                else
                {
                    source.GetComponent<AudioSource>().mute = false;
                    source.GetComponent<AudioSource>().volume = 0.12f;
                }
            }
		}

		if(playerPrefs == "gameEffect"){
			// engineSound and muteEffects are always set opposite to each other.
			bool engineSound = false;
			bool muteEffects = false;
			if(PlayerPrefs.GetInt(playerPrefs) == 0){
				engineSound = false;
				muteEffects = true;
			}


			else{
				engineSound = true;
				muteEffects = false;
			}

			// With no selected car, only the engine toggle is skipped; effect sources are still
			// updated.
			if(InGameCarChooser.selectedCar != null){
				InGameCarChooser.selectedCar.GetComponent<CarSound>().enabled = engineSound;
			}

			GameObject[] sources;
			sources = GameObject.FindGameObjectsWithTag("GameEffect");
			
			for(int i=0; i<sources.Length; i++){
				sources[i].GetComponent<AudioSource>().mute = muteEffects;
				sources[i].GetComponent<AudioSource>().volume = 1;
			}

		}





	}

	void Start(){
		changeSoundStatus("gameSound");
	}

	void OnLevelWasLoaded(int level){
		changeSoundStatus("gameEffect");
	}







}
