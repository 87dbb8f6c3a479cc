using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	// Each test starts as a fresh run of the app, at the main menu.
	public GameTests() {
		// Static flags in levelPass and GameServicesInitialize would otherwise carry over from the
		// previous test. loadMe is set back to true so the service start-up runs again.
		EngineHost.Reset();
		GoogleMobileAd.Reset();
		GoogleAnalytics.Reset();
		GooglePlayConnection.Reset();
		GooglePlayManager.Reset();
		levelPass.onYes = false;
		levelPass.arkaYes = false;
		GameServicesInitialize.loadMe = true;
	}

	static void Boot() {
		// The first scene is built here, and the single frame lets its start-up code run. Prefs
		// seeded before Boot are therefore already read when Boot returns.
		Program.Boot();
		Run("frames 1");
	}

	static void Level(int level) {
		Boot();
		// Jumps straight from the menu to a play scene. The eight frames cover the pending load
		// and the scene's first updates, before any input is sent.
		Application.LoadLevel(level);
		Run("frames 8");
	}

	static void Run(params string[] lines) {
		foreach (string line in lines)
			Program.Run(line);
	}

	static GameObject Find(string name) {
		return Program.Find(name);
	}

	static bool IsActive(string name) {
		// True when any object returned by FindObjectsOfType has this name. The method relies on
		// that list holding only active objects, as in Unity.
		return ((GameObject[])Object.FindObjectsOfType(typeof(GameObject))).Any(go => go.name == name);
	}

	static CarControl Car() {
		// The stub CarControl only stores the last steer, motor, brake and gear the game sent, so
		// reading it shows what the controls produced.
		return InGameCarChooser.selectedCar.GetComponent<CarControl>();
	}

	static bool CanInput() {
		return InGameCarChooser.selectedCar.GetComponent<CarAccident>().canInput;
	}

	static string Sprite(string name) {
		// Sprites are nameless placeholders with no art, so tests compare the sprite names the
		// game assigns.
		return Find(name).GetComponent<Image>().sprite.name;
	}

	[Fact]
	public void MainMenuPlayShowsLoadingAndOpensLevelSelect() {
		Boot();
		Run("call MainMenu MoreGamesButton", "call MainMenu AchievementsButton", "call MainMenu PlayButton");
		// The loading screen shows before any frame runs, because the level change is still
		// pending at this point.
		Assert.True(IsActive("Loading"));
		Run("frames 1");
		Assert.Equal(21, Application.loadedLevel);
		// Two of the three menu calls opened a Play Store page.
		Assert.Equal(2, EngineHost.OpenedUrls.Count(url => url.StartsWith("https://play.google.com/store/apps/details")));
		Assert.False(EngineHost.QuitCalled);
		// A second Boot returns to a fresh menu, since PlayButton left it.
		Boot();
		Run("call MainMenu ExitButton");
		Assert.True(EngineHost.QuitCalled);
	}

	[Fact]
	public void TurkishChangesMenuLanguageAndKeepsTheWheel() {
		Boot();
		Run("call MainMenu LanguageButton", "frames 1");
		Assert.Equal(22, Application.loadedLevel);
		Run("call Language LanguageClickTurkish", "frames 2");
		Assert.Equal(23, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("Language"));
		// Scene 23, reached after picking Turkish, shows the Turkish title and the tr sprites;
		// pref value 1 stands for Turkish.
		Assert.Equal("Arabayi park et", Find("Title").GetComponent<Text>().text);
		Assert.Equal("logo_tr", Sprite("Logo"));
		Assert.Equal("quality_off_tr", Sprite("Quality"));
		// Loading level 1 after the language change checks that the steering wheel still appears.
		Application.LoadLevel(1);
		Run("frames 8");
		Assert.True(IsActive("Wheel"));
	}

	[Fact]
	public void FirstRunSeedsFlagsKeepsEarnedOnesAndOneOfEachSingleton() {
		// An earned level stored before the first run must survive the first-run seeding of
		// Level_1.
		EngineHost.Prefs["Level_5"] = 1;
		Boot();
		Assert.Equal(1, PlayerPrefs.GetInt("Level_1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level_2"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_5"));
		Assert.Equal(1, PlayerPrefs.GetInt("gameEffect"));
		// Held across a trip to level select and back, to prove that reloading the menu keeps the
		// same LevelInfo.
		LevelInfo levelInfo = LevelInfo.Instance;
		Run("call MainMenu PlayButton", "frames 1", "key escape", "frames 2");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Same(levelInfo, LevelInfo.Instance);
		// After returning to the menu, each persistent object must exist exactly once, not once
		// per menu load.
		foreach (string name in new[] { "LevelInfo", "Sound", "Keeper", "Banner" })
			Assert.Single(((GameObject[])Object.FindObjectsOfType(typeof(GameObject))).Where(go => go.name == name));
	}

	[Fact]
	public void LevelSelectOpensUnlockedLevelsOnly() {
		Boot();
		Run("call MainMenu PlayButton", "frames 2");
		Assert.Equal("unlocked", Sprite("Level1"));
		Assert.Equal("locked", Sprite("Level2"));
		// A locked level does nothing, so the scene stays at level select (21).
		Run("call Level2 GoToLevel 2", "frames 1");
		Assert.Equal(21, Application.loadedLevel);
		Run("call Level1 GoToLevel 1", "frames 1");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void WinningLevelOneUnlocksLevelTwoInTheSelect() {
		Level(1);
		// Ten frames let the win panel appear before its Next button is clicked.
		Run("enter FrontZone Front", "enter RearZone Rear", "frames 10", "click Next", "frames 1");
		Assert.Equal(2, Application.loadedLevel);
		Application.LoadLevel(21);
		Run("frames 2");
		Assert.Equal("unlocked", Sprite("Level2"));
		Run("call Level2 GoToLevel 2", "frames 1");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void CarChooserActivatesTheSavedCarOrFallsBackToCarZero() {
		EngineHost.Prefs["SelectedCar"] = 1;
		Level(1);
		Assert.True(IsActive("Car1"));
		Assert.False(IsActive("Car0"));
		Assert.Same(Find("Car1").transform.FindChild("CoM"), Find("Camera").GetComponent<CamSmoothFollow>().target);
		// Car 7 does not exist, so the chooser falls back to Car0 and the camera follows Car0's
		// CoM.
		PlayerPrefs.SetInt("SelectedCar", 7);
		Application.LoadLevel(1);
		Run("frames 1");
		Assert.Equal("Car0", InGameCarChooser.selectedCar.name);
		Assert.Same(Find("Car0").transform.FindChild("CoM"), Find("Camera").GetComponent<CamSmoothFollow>().target);
	}

	[Fact]
	public void WheelSteersTheCarClampsAndReturnsToCentre() {
		Level(1);
		// The wheel's centre is at (243.4, 210.4) in touch space; a quarter turn to the right.
		Run("touch 0 243 350 began", "frames 1", "touch 0 383 210 moved", "frames 1");
		// The finger went from straight below the centre to straight right of it, a 90 degree
		// turn.
		Assert.InRange(Car().steerInput, 0.17f, 0.19f);
		Assert.InRange(EngineHost.Drawn.Single(d => d.texture.name == "wheel").rotation, 85f, 95f);
		// With the limit lowered to 45, moving to (383, 70) adds about 45 degrees more, 135 in
		// all. That is past the limit, so steer clamps at 1.
		Find("Wheel").GetComponent<GUI_ControlScript>().maximumAngle = 45;
		Run("touch 0 383 70 moved", "frames 1");
		Assert.Equal(1f, Car().steerInput);
		// After release, fifteen frames are enough for the wheel to spin back and steer to reach
		// 0.
		Run("touch 0 383 70 ended", "frames 15");
		Assert.Equal(0f, Car().steerInput);
		// A new finger makes the same quarter turn to the left; 90 degrees exceeds the 45 limit,
		// so steer is -1.
		Run("touch 1 243 350 began", "frames 1", "touch 1 103 210 moved", "frames 1");
		Assert.Equal(-1f, Car().steerInput);
	}

	[Fact]
	public void WheelIsHiddenWithTheOtherControllerSet() {
		EngineHost.Prefs["controllerSet"] = 1;
		Level(1);
		Assert.False(IsActive("Wheel"));
	}

	[Fact]
	public void PedalsDriveBrakeAndShiftOnlyWhenStill() {
		Level(1);
		Run("touch 0 1160 180 began", "frames 1");
		// The touch at (1160, 180) lands on the accelerator. Releasing it and touching (975, 124)
		// swaps throttle for full brake.
		Assert.Equal(1f, Car().motorInput);
		Run("touch 0 1160 180 ended", "touch 1 975 124 began", "frames 1");
		Assert.Equal(0f, Car().motorInput);
		Assert.Equal(1f, Car().brakeInput);
		// At speed 3 the gear touch is ignored. At speed 0.1 the car counts as still, so the same
		// touch selects reverse and the reverse texture is drawn.
		Run("velocity 0 0 3", "frames 1", "touch 2 1139 421 began", "frames 1");
		Assert.Equal((int)Gear.Forward, Car().gearInput);
		Run("velocity 0 0 0.1", "frames 1", "touch 2 1139 421 began", "frames 1");
		Assert.Equal((int)Gear.Reverse, Car().gearInput);
		Assert.Contains(EngineHost.Drawn, d => d.texture.name == "gear_reverse");
	}

	[Fact]
	public void CrashShowsLosePanelBlocksInputThenShowsAdAndBanner() {
		Level(1);
		Run("touch 0 1160 180 began", "frames 1", "hit Wall");
		Assert.True(IsActive("Lose"));
		Assert.False(IsActive("Pause"));
		// The interstitial is shown at once, but the banner only appears after ten more frames.
		Assert.Equal(1, GoogleMobileAd.InterstitialsShown);
		Assert.False(GoogleMobileAd.getBanners()[0].IsOnScreen);
		Run("frames 10");
		Assert.True(GoogleMobileAd.getBanners()[0].IsOnScreen);
		// Once the car has crashed, the controls are overridden: throttle is 0, brake is full and
		// no control textures are drawn.
		Assert.Equal(0f, Car().motorInput);
		Assert.Equal(1f, Car().brakeInput);
		Assert.Empty(EngineHost.Drawn);
	}

	[Fact]
	public void CrashCountsOnAChildOfAnAccidentObjectOnly() {
		Level(1);
		// Hits on Mesh and CoM leave input on; only the Brick hit ends the run.
		Run("hit Mesh", "hit CoM");
		Assert.True(CanInput());
		Run("hit Brick");
		Assert.False(CanInput());
		Assert.True(IsActive("Lose"));
	}

	[Fact]
	public void ParkingInBothZonesWinsAndUnlocksTheNextLevel() {
		Level(3);
		Run("enter FrontZone Front", "enter RearZone Rear", "frames 10");
		Assert.True(IsActive("Win"));
		// Winning level 3 unlocks Level_4 and the level's achievement, and clears both zone flags.
		Assert.Equal(1, PlayerPrefs.GetInt("Level_4"));
		Assert.Equal(new[] { "achievement_level_3" }, GooglePlayManager.instance.UnlockedAchievements);
		Assert.False(CanInput());
		Assert.True(GoogleMobileAd.getBanners()[0].IsOnScreen);
		Assert.False(levelPass.onYes || levelPass.arkaYes);
	}

	[Fact]
	public void ParkingNeedsBothZonesAndOnlyTheFrontZoneSaves() {
		Level(3);
		// A part in the wrong zone does not count, and the front zone alone does not win.
		Run("enter FrontZone Rear", "enter RearZone Front", "enter FrontZone Front", "frames 10");
		Assert.False(IsActive("Win"));
		// With FrontZone disabled, finishing the rear zone saves nothing, unlocks nothing and
		// leaves input on.
		Find("FrontZone").SetActive(false);
		Run("enter RearZone Rear", "frames 10");
		Assert.Equal(0, PlayerPrefs.GetInt("Level_4"));
		Assert.Empty(GooglePlayManager.instance.UnlockedAchievements);
		Assert.True(CanInput());
	}

	[Fact]
	public void ParkingOutsideLevelsOneToTwentyUnlocksNoAchievement() {
		Boot();
		// Scene 24 is built with level 1's layout so the zones exist. The win still saves
		// Level_25, but no achievement is unlocked.
		EngineHost.SceneBuilder = scene => Program.Build(1);
		Application.LoadLevel(24);
		Run("frames 8", "enter FrontZone Front", "enter RearZone Rear", "frames 10");
		Assert.True(IsActive("Win"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_25"));
		Assert.Empty(GooglePlayManager.instance.UnlockedAchievements);
	}

	[Fact]
	public void PauseStopsTimeAndTheMenuContinuesRetriesOrLeaves() {
		Level(2);
		// Escape pauses the game: time stops, the pause menu shows and no controls are drawn.
		Run("key escape", "frames 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(IsActive("PauseMenu"));
		Assert.True(PauseButton._pauseStatus);
		Assert.Empty(EngineHost.Drawn);
		Run("call InGame Devam", "frames 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(IsActive("PauseMenu"));
		// Two clicks on Pause toggle it off again.
		Run("click Pause", "frames 1", "click Pause", "frames 1");
		Assert.False(PauseButton._pauseStatus);
		// Retry from the pause menu reloads level 2 with time running again. The pause flag clears
		// a frame later.
		Run("click Pause", "call InGame TekrarDene", "frames 1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Run("frames 1");
		Assert.False(PauseButton._pauseStatus);
		Run("call InGame AnaMenu", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
		Application.LoadLevel(2);
		// Cikis from a level goes back to scene 0 and also quits.
		Run("frames 2", "call InGame Cikis", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(EngineHost.QuitCalled);
	}

	[Fact]
	public void EscapeRetriesOnTheLosePanelAndGoesOnFromTheWinPanel() {
		Level(2);
		// Escape on the lose panel reloads the same level. After a win, escape moves on to level
		// 3.
		Run("hit Wall", "frames 1", "key escape", "frames 2");
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(IsActive("Lose"));
		Run("frames 8", "enter FrontZone Front", "enter RearZone Rear", "frames 10", "key escape", "frames 1");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void PanelButtonsRetryOrGoToMenu() {
		Level(2);
		Run("hit Wall", "frames 2", "click Retry", "frames 2");
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(IsActive("Lose"));
		Run("frames 8", "hit Wall", "frames 2", "click Menu", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void QualityButtonFlipsItsFlagSpriteAndLevel() {
		Boot();
		// Each call flips the pref, the sprite and the engine quality level together, between 0
		// and 1.
		Run("call Quality changeMe");
		Assert.Equal(1, PlayerPrefs.GetInt("quality"));
		Assert.Equal("quality_on_en", Sprite("Quality"));
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Run("call Quality changeMe");
		Assert.Equal(0, PlayerPrefs.GetInt("quality"));
		Assert.Equal("quality_off_en", Sprite("Quality"));
		Assert.Equal(0, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void StoredSoundFlagsMuteMusicEffectsAndCarSound() {
		// Both sound flags at 0 mute the music at boot and, in a level, the effects source and the
		// car's engine sound.
		EngineHost.Prefs["gameSound"] = 0;
		EngineHost.Prefs["gameEffect"] = 0;
		Boot();
		Assert.True(Find("Music").GetComponent<AudioSource>().mute);
		Application.LoadLevel(1);
		Run("frames 1");
		Assert.True(Find("Effects").GetComponent<AudioSource>().mute);
		Assert.False(InGameCarChooser.selectedCar.GetComponent<CarSound>().enabled);
		// Setting the effects flag back to 1 turns the effects source and the car sound on at the
		// next load.
		PlayerPrefs.SetInt("gameEffect", 1);
		Application.LoadLevel(1);
		Run("frames 1");
		Assert.False(Find("Effects").GetComponent<AudioSource>().mute);
		Assert.True(InGameCarChooser.selectedCar.GetComponent<CarSound>().enabled);
	}

	[Fact]
	public void ColourPanelPaintsThePixelUnderTheMouseWithYFlipped() {
		Boot();
		Run("call MainMenu PlayButton", "frames 1", "mouse 300 400", "frames 1");
		// (300, 400) is (45, 145) into the 255 px panel: pixel (90, 220) of the 510 px texture.
		Color expected = Program.Palette.GetPixel(90, 220);
		Assert.Equal(expected.r, Program.CarPaint.color.r);
		Assert.Equal(expected.g, Program.CarPaint.color.g);
	}

	[Fact]
	public void ServicesStartOnceAcrossScenes() {
		Boot();
		Run("frames 1");
		Assert.True(GoogleAnalytics.IsTracking);
		Assert.True(GooglePlayConnection.CheckState());
		// Achievements load once at start and are not reloaded by the later scene changes. Only
		// one banner exists, and it is hidden again in level 2.
		Assert.Equal(1, GooglePlayManager.instance.AchievementLoads);
		Application.LoadLevel(1);
		Run("frames 8");
		Application.LoadLevel(0);
		Run("frames 2");
		Application.LoadLevel(2);
		Run("frames 8");
		Assert.Equal(1, GooglePlayManager.instance.AchievementLoads);
		Assert.Single(GoogleMobileAd.getBanners());
		Assert.False(GoogleMobileAd.getBanners()[0].IsOnScreen);
	}

	[Fact]
	public void VertexCounterLogsCountsAndLabelTakesItsColour() {
		Boot();
		// The label's material colour is already set once boot is done.
		Assert.Equal(0.5f, Find("Label").GetComponent<GUIText>().material.color.g);
		StringWriter log = new StringWriter();
		TextWriter console = System.Console.Out;
		System.Console.SetOut(log);
		try {
			Level(1);
		} finally {
			System.Console.SetOut(console);
		}
		// The vertex and triangle counts for the level 1 meshes are logged during the level load.
		Assert.Contains("Vertex count: 8 triangle count:12", log.ToString());
	}
}
