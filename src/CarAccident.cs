/*
 * Ends a run when the car hits an object tagged accident, or a child of one. On a crash, steering
 * input is blocked, the pause button is hidden, the lose panel is shown and an interstitial is
 * requested. Start keeps the shared banner hidden during play, and it is shown only 0.1 s after
 * the crash by bannerOn. Ad events set and clear the static loadedAds flag, which bannerOn and
 * other scripts read.
 */
using UnityEngine;

public class CarAccident : MonoBehaviour {
	
	public GameObject pauseButton;
	public GameObject lose;
	public GameObject banner;
	public bool canInput;
	public static bool loadedAds;
	public static int adsShow;

	void Awake(){
		canInput = true;
		pauseButton = GameObject.FindGameObjectWithTag("pauseButton");
		lose = GameObject.FindGameObjectWithTag("lose");
		// The surviving BannerScript, not a scene duplicate that destroys itself.
		banner = BannerScript.Instance.gameObject;
		loadedAds = false;

		if(!GoogleMobileAd.IsInited)
			GoogleMobileAd.Init();

		
		GoogleMobileAd.addEventListener("on_interstitial_ad_loaded",OnInterstisialsLoaded);
		GoogleMobileAd.addEventListener("on_interstitial_ad_opened",OnInterstisialsOpen);
		GoogleMobileAd.OnInterstitialLoaded+=OnInterstisialsLoaded2;
	}

	public void setInput(){
		canInput = false;
	}

	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes the upper bound, so adsShow is 0 to 4, and four of the
		// five values preload an interstitial.
		adsShow = Random.Range(0,5);
		lose.gameObject.SetActive(false);
		if(adsShow != 0)
			GoogleMobileAd.LoadInterstitialAd();
		banner.GetComponent<BannerScript>().createBanner();
		banner.GetComponent<BannerScript>().ToDisable();
	}

	void OnCollisionEnter (Collision other) {
		// Once input is blocked (a crash or a win) further hits change nothing.
		if (!canInput)
			return;
		if (other.gameObject.tag == "accident") {
			pauseButton.SetActive(false);
			canInput = false;
			GoogleMobileAd.ShowInterstitialAd();
			Yazi();
		}
		else if (other.gameObject.transform.parent != null){
			if(other.gameObject.transform.parent.tag == "accident"){
				pauseButton.SetActive(false);
				canInput = false;
				Yazi();
				GoogleMobileAd.ShowInterstitialAd();
			}	
		}
		else{
			return;
		}
	}
	private void Yazi(){
		// bannerOn runs after 0.1 s: it shows an interstitial only if one has reported loaded,
		// then shows the banner.
		Invoke("bannerOn" , 0.1f);
		lose.gameObject.SetActive(true);

	}


	
	
	private void OnInterstisialsLoaded2() {
		
		Debug.Log("OnInterstitialLoaded catched with C# Actions usage");
	}
	
	private void OnInterstisialsOpen() {
		loadedAds = false;
	}
	
	private void OnInterstisialsLoaded() {
		loadedAds = true;
	}


	private void bannerOn(){
		if(loadedAds){
			GoogleMobileAd.ShowInterstitialAd();
		}
		banner.GetComponent<BannerScript>().ToEnable();
		}
}
