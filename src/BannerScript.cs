/*
 * Keeps one banner-ad holder alive across scene loads, and later copies destroy themselves.
 * createBanner builds a hidden top-centre banner only once, and after that ToDisable and ToEnable
 * hide or show it only when it has loaded.
 */
using UnityEngine;

public class BannerScript : MonoBehaviour {
	public static BannerScript Instance { get; private set; }
	public GoogleMobileAdBanner banner;
	public bool createdBanner;
	void Awake()
	{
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
		createdBanner = false;
	}
	public GoogleAnalyticsV3 googleAnalytics;
	
	public void createBanner(){
		
		GoogleMobileAd.getBanners();
		if(createdBanner == false){
			banner = GoogleMobileAd.CreateAdBanner(TextAnchor.UpperCenter , GADBannerSize.BANNER);
			banner.ShowOnLoad = false;
			createdBanner = true;
		}
		if(banner.IsLoaded && banner.IsOnScreen){
			banner.Refresh();
			banner.Hide();
		}
	}
	public void ToDisable(){
		// createdBanner is tested first so that banner is not read before createBanner has made
		// it.
		if(createdBanner && banner.IsLoaded && banner.IsOnScreen){
			banner.Refresh();
			banner.Hide();
		}

	}

	public void ToEnable(){
		if(createdBanner && banner.IsLoaded && !banner.IsOnScreen){
			banner.Show();			
		}
	}
}
