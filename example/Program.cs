// The console host that does Unity's part: it builds each scene's objects, runs the frames and
// hands in the player's touches, keys, clicks and contacts, read one command a line from stdin.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the host's shared state: a fixed frame step, and the paint and palette that Build hands to
/// the colour panel each time it builds the level select, made once so they outlive scene loads.
/// </summary>
public static class Program {
	/// <summary>
	/// Each frame advances game time by this step times Time.timeScale, so "frames 50" runs one
	/// second of game time at timeScale 1 (50 × 0.02) and none while paused at timeScale 0.
	/// </summary>
	public const float Step = 0.02f;
	// What the colour panel paints, and the panel's texture, whose pixels all differ.
	public static readonly Material CarPaint = new Material();
	public static readonly Texture2D Palette = MakePalette();

	public static void Main() {
		// Set for the whole process so that floats joined into Show's output, such as timeScale or
		// volume, print with a dot whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Boot();
		string line;
		// Stops when stdin ends or once a command has led the game to set QuitCalled, so no line
		// after a quit is run.
		while (!EngineHost.QuitCalled && (line = Console.ReadLine()) != null)
			Run(line);
	}

	// Loads scene 0, as the player does at launch.
	public static void Boot() {
		// A fixed screen size keeps GUI layouts the same from run to run, so the coordinates given
		// to "mouse" and "touch" hit the same controls each time.
		Screen.width = 1280;
		Screen.height = 720;
		// A fixed seed makes Random.Range give the same results in every run.
		UnityEngine.Random.seed = 1;
		// Must be set before any level loads, because EngineHost.Load calls SceneBuilder to create
		// the scene's objects.
		EngineHost.SceneBuilder = Build;
		Application.LoadLevel(0);
		// EngineHost.Frame loads a pending level only at its end, after the Start and Update
		// passes, so the menu's behaviours get Awake and OnLevelWasLoaded here but first Start on
		// the next frame.
		EngineHost.Frame(Step);
	}

	public static void Run(string line) {
		// Empty entries are dropped, so repeated spaces between words are fine and a blank line
		// gives no words and is skipped.
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// A missing word gives an IndexOutOfRangeException and a bad number a FormatException;
		// both are printed by the catch below and the next line is still read.
		try {
			switch (words[0]) {
			case "frames":
				// A count of zero or less runs no frame.
				for (int i = int.Parse(words[1]); i > 0; i--)
					EngineHost.Frame(Step);
				break;
			case "touch":
				// Queued for the next frame only; the phase is parsed ignoring case, so "touch 0
				// 640 360 began" starts finger 0 at the screen's centre.
				EngineHost.Touch(new Touch { fingerId = int.Parse(words[1]), position = new Vector2(Number(words[2]), Number(words[3])),
					phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), words[4], true) });
				break;
			case "key":
				// Escape is the only key that can be sent.
				if (words[1] != "escape")
					throw new ArgumentException("Unknown key: " + words[1]);
				EngineHost.KeyDown(KeyCode.Escape);
				break;
			case "mouse":
				// A GUI point, y down, held for the next frame only; without a new "mouse" line
				// the button counts as released.
				EngineHost.Mouse(new Vector2(Number(words[1]), Number(words[2])));
				break;
			case "click":
				// Runs the Button's onClick listeners directly, such as the one PauseButton.Start
				// adds; an object with no Button gives a NullReferenceException, which is printed.
				Find(words[1]).GetComponent<Button>().onClick.Invoke();
				break;
			case "call":
				// Every word after the method name is parsed as an int, so only methods taking
				// ints or nothing can be called; a wrong count of arguments makes Invoke throw,
				// and the message is printed.
				Call(Find(words[1]), words[2], words.Skip(3).Select(word => (object)int.Parse(word)).ToArray());
				break;
			case "hit":
				// Sends OnCollisionEnter to the selected car's running behaviours with the named
				// object as the other side; outside a level there is no selected car and the
				// resulting error is printed.
				EngineHost.Collide(InGameCarChooser.selectedCar, Find(words[1]));
				break;
			case "enter":
				// Sends OnTriggerEnter to the zone's running behaviours with the second object's
				// Collider, e.g. "enter FrontZone Front".
				EngineHost.Trigger(Find(words[1]), Find(words[2]));
				break;
			case "velocity":
				// Nothing moves the car by physics, so this velocity stays until set again.
				InGameCarChooser.selectedCar.rigidbody.velocity = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
				break;
			case "show":
				Show();
				break;
			default:
				throw new ArgumentException("Unknown command: " + words[0]);
			}
		} catch (TargetInvocationException e) {
			Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
		} catch (Exception e) {
			Console.WriteLine(e.Message);
		}
	}

	public static GameObject Find(string name) {
		// Searches only objects active in the hierarchy, in creation order, so with duplicate
		// names the first wins: in a level, "Front" finds Car0's part, never Car1's.
		GameObject found = Active<GameObject>().FirstOrDefault(go => go.name == name);
		if (found == null)
			throw new ArgumentException("No active object named " + name);
		return found;
	}

	static T[] Active<T>() where T : UnityEngine.Object {
		// The cast holds because FindObjectsOfType builds its array with T as the element type.
		return (T[])UnityEngine.Object.FindObjectsOfType(typeof(T));
	}

	static float Number(string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// A click wired in the scene: a public method of a behaviour on the object.
	static void Call(GameObject target, string method, object[] arguments) {
		// Checks the object's behaviours in the order they were added and calls the first public
		// method of that name; GetMethod throws AmbiguousMatchException if that name is
		// overloaded.
		foreach (MonoBehaviour b in Active<MonoBehaviour>().Where(b => b.gameObject == target)) {
			MethodInfo found = b.GetType().GetMethod(method);
			if (found != null) {
				found.Invoke(b, arguments);
				return;
			}
		}
		throw new ArgumentException("No method " + method + " on " + target.name);
	}

	static void Show() {
		Console.WriteLine("scene " + Application.loadedLevel);
		Console.WriteLine("active " + string.Join(" ", Active<GameObject>().Select(go => go.name)));
		// Sorted by key so the same prefs always print in the same order.
		Console.WriteLine("prefs " + string.Join(" ", EngineHost.Prefs.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value)));
		Console.WriteLine("timeScale " + Time.timeScale);
		Console.WriteLine("quality " + QualitySettings.GetQualityLevel());
		// Only after a level has chosen a car; in menus there is no car line.
		if (InGameCarChooser.selectedCar != null) {
			CarControl car = InGameCarChooser.selectedCar.GetComponent<CarControl>();
			Console.WriteLine("car " + car.gameObject.name + " steer " + car.steerInput + " motor " + car.motorInput + " brake " + car.brakeInput
				+ " gear " + (Gear)car.gearInput + " sound " + (car.GetComponent<CarSound>().enabled ? "on" : "off"));
		}
		// Drawn is cleared every frame, so these are only the textures drawn in the last frame's
		// OnGUI calls.
		foreach (EngineHost.Drawing drawn in EngineHost.Drawn)
			Console.WriteLine("drawn " + drawn.texture.name + " rotation " + drawn.rotation);
		foreach (Image image in Active<Image>())
			Console.WriteLine("image " + image.gameObject.name + " " + (image.sprite == null ? "none" : image.sprite.name));
		foreach (Text text in Active<Text>())
			Console.WriteLine("text " + text.gameObject.name + " " + text.text);
		foreach (GUIText label in Active<GUIText>())
			Console.WriteLine("label " + label.gameObject.name + " " + label.material.color);
		Console.WriteLine("paint " + CarPaint.color);
		foreach (AudioSource source in Active<AudioSource>())
			Console.WriteLine("audio " + source.gameObject.name + " mute " + source.mute + " volume " + source.volume);
		Console.WriteLine("tracking " + GoogleAnalytics.IsTracking);
		Console.WriteLine("signed in " + GooglePlayConnection.CheckState());
		Console.WriteLine("achievements loaded " + GooglePlayManager.instance.AchievementLoads + " unlocked " + string.Join(" ", GooglePlayManager.instance.UnlockedAchievements));
		Console.WriteLine("interstitials shown " + GoogleMobileAd.InterstitialsShown);
		Console.WriteLine("banner on screen " + GoogleMobileAd.getBanners().Exists(banner => banner.IsOnScreen));
		foreach (string url in EngineHost.OpenedUrls)
			Console.WriteLine("url " + url);
		Console.WriteLine("quit " + EngineHost.QuitCalled);
	}

	// Scenes by build index: 0 and 23 the main menu, 1 to 20 the levels, 21 the level select,
	// 22 the language screen.
	public static void Build(int scene) {
		// Build indices 0 and 23 both give the same menu objects.
		if (scene == 0 || scene == 23)
			BuildMenu();
		else if (scene == 21)
			BuildLevelSelect();
		else if (scene == 22)
			BuildLanguage();
		else if (scene >= 1 && scene <= 20)
			BuildLevel();
		else
			Console.WriteLine("No scene " + scene);
	}

	/// <summary>
	/// A parent links the object into the hierarchy, so it is inactive whenever its parent is, and
	/// Find and FindObjectsOfType skip it then.
	/// </summary>
	static GameObject Make(string name, string tag = "Untagged", GameObject parent = null) {
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	static Sprite Art(string name) {
		return new Sprite { name = name };
	}

	static Texture2D Blank(string name) {
		return new Texture2D(1, 1) { name = name };
	}

	/// <summary>
	/// Red follows x and green follows y in steps of 1/509, with blue fixed at 0.5; e.g. pixel
	/// (509, 0) is (1, 0, 0.5) and (0, 509) is (0, 1, 0.5).
	/// </summary>
	static Texture2D MakePalette() {
		Texture2D palette = new Texture2D(510, 510) { name = "palette" };
		for (int x = 0; x < 510; x++)
			for (int y = 0; y < 510; y++)
				palette.SetPixel(x, y, new Color(x / 509f, y / 509f, 0.5f));
		return palette;
	}

	static void BuildMenu() {
		GameObject loading = Make("Loading");
		// Scenes are built with waking held back, so this object's behaviours, if it had any,
		// would wake only when something later calls SetActive(true) on it.
		loading.SetActive(false);
		GameObject mainMenu = Make("MainMenu");
		mainMenu.AddComponent<MainMenuScript>().loadingImage = loading;
		mainMenu.AddComponent<LevelCreator>();
		Make("LevelInfo").AddComponent<LevelInfo>();
		Make("Sound").AddComponent<soundChecker>();
		Make("Keeper").AddComponent<DestroyHandler>();
		Make("Banner", "banner").AddComponent<BannerScript>();
		Make("Analytics").AddComponent<AnalyticsGO>();
		Make("Services").AddComponent<GameServicesInitialize>();
		GameObject quality = Make("Quality");
		quality.AddComponent<Image>();
		qualityChanger changer = quality.AddComponent<qualityChanger>();
		changer.playerPrefs = "quality";
		changer.onSprite_en = Art("quality_on_en");
		changer.offSprite_en = Art("quality_off_en");
		changer.onSprite_tr = Art("quality_on_tr");
		changer.offSprite_tr = Art("quality_off_tr");
		GameObject title = Make("Title");
		title.AddComponent<Text>();
		LanguageChanger titleText = title.AddComponent<LanguageChanger>();
		titleText.langChoser = 1;
		titleText.English_Text = "Park the car";
		titleText.Turkish_Text = "Arabayi park et";
		GameObject logo = Make("Logo");
		logo.AddComponent<Image>();
		LanguageChanger logoSprite = logo.AddComponent<LanguageChanger>();
		logoSprite.English = Art("logo_en");
		logoSprite.Turkish = Art("logo_tr");
		GameObject label = Make("Label");
		label.AddComponent<GUIText>();
		label.AddComponent<GUIText_Color>().labelColor = new Color(1, 0.5f, 0);
		Make("Music", "GameSound").AddComponent<AudioSource>();
	}

	static void BuildLevelSelect() {
		for (int id = 1; id <= 20; id++) {
			GameObject button = Make("Level" + id);
			button.AddComponent<Image>();
			LevelButtons level = button.AddComponent<LevelButtons>();
			level.levelID = id;
			level.sprites = new Sprite[] { Art("locked"), Art("unlocked") };
		}
		Make("Back").AddComponent<BackButton>();
		ColorPick paint = Make("Paint").AddComponent<ColorPick>();
		paint.colorPicker = Palette;
		paint.target = CarPaint;
	}

	static void BuildLanguage() {
		Make("Language").AddComponent<LanguageChange>();
		Make("Back").AddComponent<BackButton>();
	}

	static void BuildLevel() {
		Make("Camera", "MainCamera").AddComponent<CamSmoothFollow>();
		GameObject cars = Make("Cars");
		cars.AddComponent<InGameCarChooser>();
		// Both cars carry children with the same names, CoM, Front (tagged "on") and Rear (tagged
		// "arka"), so Find by name always returns Car0's parts.
		for (int i = 0; i < 2; i++) {
			GameObject car = Make("Car" + i, "Untagged", cars);
			car.AddComponent<CarControl>();
			car.AddComponent<CarAccident>();
			car.AddComponent<CarSound>();
			car.AddComponent<Rigidbody>();
			Make("CoM", "Untagged", car);
			Make("Front", "on", car).AddComponent<Collider>();
			Make("Rear", "arka", car).AddComponent<Collider>();
		}
		GameObject pause = Make("Pause", "pauseButton");
		pause.AddComponent<Button>();
		PauseButton pauseButton = pause.AddComponent<PauseButton>();
		ColliderScripts frontZone = Make("FrontZone").AddComponent<ColliderScripts>();
		// Only FrontZone has onCollider set; RearZone keeps the default false.
		frontZone.onCollider = true;
		frontZone.pauseButton = pause;
		Make("RearZone").AddComponent<ColliderScripts>().pauseButton = pause;
		Make("Brick", "Untagged", Make("Wall", "accident"));
		Make("InGame").AddComponent<InGameMenu>();
		// Assigned after the PauseButton was added, which is fine because no Awake or Start runs
		// until the builder returns.
		pauseButton.pauseMenu = Make("PauseMenu");
		GameObject lose = Make("Lose", "lose");
		GameObject retry = Make("Retry", "Untagged", lose);
		retry.AddComponent<Button>();
		retry.AddComponent<InGameRetryButton>();
		GameObject menu = Make("Menu", "Untagged", lose);
		menu.AddComponent<Button>();
		menu.AddComponent<InGameMenuButton>();
		GameObject next = Make("Next", "Untagged", Make("Win", "win"));
		next.AddComponent<Button>();
		next.AddComponent<InGameNextButton>();
		Make("Wheel").AddComponent<GUI_ControlScript>().wheelTexture = Blank("wheel");
		GUI_GasBrake pedals = Make("Pedals").AddComponent<GUI_GasBrake>();
		pedals.gasTexture = Blank("gas");
		pedals.brakeTexture = Blank("brake");
		pedals.gearTextures = new Texture2D[] { Blank("gear_forward"), Blank("gear_reverse") };
		Make("Effects", "GameEffect").AddComponent<AudioSource>();
		GameObject mesh = Make("Mesh");
		// Eight vertices and 36 triangle indices, that is 12 triangles.
		mesh.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertexCount = 8, triangles = new int[36] };
		mesh.AddComponent<vertexCounter>();
	}
}
