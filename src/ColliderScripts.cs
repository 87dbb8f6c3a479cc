/*
 * Detects that the car has crossed both finish markers of a level, then records the win. Each
 * instance is either the front trigger (onCollider true) watching tag on, or the rear one watching
 * arka. Each sets its own flag in the static levelPass, so the two instances share that state.
 * Once both flags are set, Update acts once per instance, guarded by passed. Only the front
 * instance saves the next level as unlocked, hides pause, grants the achievement and schedules
 * Tebrikler.
 */
using UnityEngine;

public class ColliderScripts : MonoBehaviour {
	public bool onCollider;
	public GameObject pauseButton;
	bool passed;
	int levelID;
	private string levelNameToOpen;
		
	public GameObject win;
	public GameObject banner;
	public bool canInput;
	private CarAccident carAcc;

	void Awake(){
		canInput = true; 
		// Levels follow the build index, so in scene 3 the next level is saved under the key
		// Level_4 with value 1.
		levelID = Application.loadedLevel + 1;
		levelNameToOpen = "Level_" + levelID.ToString();
		win = GameObject.FindGameObjectWithTag("win");
		banner = BannerScript.Instance.gameObject;
	}
	
	// Use this for initialization
	void Start () {
		carAcc = InGameCarChooser.selectedCar.GetComponent<CarAccident>();
		win.gameObject.SetActive(false);
	}
	
	void OnTriggerEnter(Collider other) {
		if(!onCollider){
			if(other.gameObject.tag == "arka"){
				levelPass.arkaYes = true;
			}
		}
		else if(onCollider){
			if(other.gameObject.tag == "on"){
				levelPass.onYes = true;
			}
		}
		Debug.Log(levelPass.onYes);
		Debug.Log(levelPass.arkaYes);
		
	}
	void Update(){
		if(levelPass.onYes == true && levelPass.arkaYes == true && passed == false)
		{
			GoogleMobileAd.ShowInterstitialAd();
			passed = true;
			if(onCollider){
				PlayerPrefs.SetInt(levelNameToOpen,1);
				pauseButton.SetActive(false);
				////////////////////////////////////////////////ACHIEVEMENTS/////////////////////////////////////////////////////////
				
				UnlockAch();
				
				////////////////////////////////////////////////ACHIEVEMENTS/////////////////////////////////////////////////////////
				GoogleMobileAd.ShowInterstitialAd();
				Invoke("Tebrikler" , 0.1f);
				
			}
		}
	}
	

	public void Tebrikler(){	
		// The static flags are cleared here, after the delay, so the next run starts with neither
		// marker crossed; Tebrikler then blocks car input and shows the win panel and banner.
		levelPass.onYes = false;
		levelPass.arkaYes = false;
		carAcc.setInput();

		
		win.SetActive(true);
		banner.GetComponent<BannerScript>().ToEnable();
		
	}
	private void passLevelFunc(){
			if(CarAccident.loadedAds)
				GoogleMobileAd.ShowInterstitialAd();
		}
	
	private void UnlockAch(){
		
		
		// The achievement follows the current build index; any index outside 1 to 20 unlocks
		// nothing.
		if(Application.loadedLevel == 1)
			StaticAchievements.UnlockAch_1();
		
		else if(Application.loadedLevel == 2)
			StaticAchievements.UnlockAch_2();
		
		else if(Application.loadedLevel == 3)
			StaticAchievements.UnlockAch_3();
		
		else if(Application.loadedLevel == 4)
			StaticAchievements.UnlockAch_4();
		
		else if(Application.loadedLevel == 5)
			StaticAchievements.UnlockAch_5();
		
		else if(Application.loadedLevel == 6)
			StaticAchievements.UnlockAch_6();
		
		else if(Application.loadedLevel == 7)
			StaticAchievements.UnlockAch_7();
		
		else if(Application.loadedLevel == 8)
			StaticAchievements.UnlockAch_8();
		
		else if(Application.loadedLevel == 9)
			StaticAchievements.UnlockAch_9();
		
		else if(Application.loadedLevel == 10)
			StaticAchievements.UnlockAch_10();
		
		else if(Application.loadedLevel == 11)
			StaticAchievements.UnlockAch_11();
		
		else if(Application.loadedLevel == 12)
			StaticAchievements.UnlockAch_12();
		
		else if(Application.loadedLevel == 13)
			StaticAchievements.UnlockAch_13();
		
		else if(Application.loadedLevel == 14)
			StaticAchievements.UnlockAch_14();
		
		else if(Application.loadedLevel == 15)
			StaticAchievements.UnlockAch_15();
		
		else if(Application.loadedLevel == 16)
			StaticAchievements.UnlockAch_16();
		
		else if(Application.loadedLevel == 17)
			StaticAchievements.UnlockAch_17();
		
		else if(Application.loadedLevel == 18)
			StaticAchievements.UnlockAch_18();
		
		else if(Application.loadedLevel == 19)
			StaticAchievements.UnlockAch_19();
		
		else if(Application.loadedLevel == 20)
			StaticAchievements.UnlockAch_20();
		
	}
}
