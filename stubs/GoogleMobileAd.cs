// Stand-in for the Google Mobile Ads plug-in: no ad server. An interstitial loads at once and is
// counted when shown; a banner is loaded at once and on screen only after Show().
using System;
using System.Collections.Generic;
using LormeVel.FLE;
using UnityEngine;

public static class GoogleMobileAd {
	public static bool IsInited { get; private set; }
	public static int InterstitialsShown { get; private set; }
	public static event Action OnInterstitialLoaded;
	static bool interstitialLoaded;
	static readonly Dictionary<string, EventHandlerFunction> listeners = new Dictionary<string, EventHandlerFunction>();
	static readonly List<GoogleMobileAdBanner> banners = new List<GoogleMobileAdBanner>();

	public static void Init() {
		IsInited = true;
	}

	public static void addEventListener(string eventName, EventHandlerFunction handler) {
		EventHandlerFunction existing;
		listeners.TryGetValue(eventName, out existing);
		listeners[eventName] = existing + handler;
	}

	public static void LoadInterstitialAd() {
		interstitialLoaded = true;
		Dispatch("on_interstitial_ad_loaded");
		if (OnInterstitialLoaded != null)
			OnInterstitialLoaded();
	}

	// Shows only a loaded interstitial, which it uses up.
	public static void ShowInterstitialAd() {
		if (!interstitialLoaded)
			return;
		interstitialLoaded = false;
		InterstitialsShown++;
		Dispatch("on_interstitial_ad_opened");
	}

	public static GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) {
		GoogleMobileAdBanner banner = new GoogleMobileAdBanner();
		banners.Add(banner);
		return banner;
	}

	public static List<GoogleMobileAdBanner> getBanners() {
		return banners;
	}

	// A fresh start of the plug-in, as at a new run of the app.
	public static void Reset() {
		IsInited = false;
		InterstitialsShown = 0;
		interstitialLoaded = false;
		OnInterstitialLoaded = null;
		listeners.Clear();
		banners.Clear();
	}

	static void Dispatch(string eventName) {
		EventHandlerFunction handler;
		if (listeners.TryGetValue(eventName, out handler))
			handler();
	}
}

public class GoogleMobileAdBanner {
	public bool ShowOnLoad = true;
	public bool IsLoaded { get; private set; } = true;
	public bool IsOnScreen { get; private set; }

	public void Show() {
		IsOnScreen = IsLoaded;
	}

	public void Hide() {
		IsOnScreen = false;
	}

	public void Refresh() {
		IsLoaded = true;
	}
}
