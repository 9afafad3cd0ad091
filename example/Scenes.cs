// The scenes that the scripts load, built as their scene files would hold them: objects, names,
// tags and inspector values. No game logic lives here.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// All five level scenes share one builder, Level, so each theme's level scene holds the same
	/// objects.
	/// </summary>
	public static readonly string[] Levels = { "Theme1", "Theme2", "Theme3", "DesertThemeFinal", "IndustryThemeFinal" };

	public static void Register ()
	{
		foreach (string level in Levels) Host.Scenes [level] = Level;
		Host.Scenes ["LevelcompleteNew"] = LevelComplete;
		// Several scenes go by two names, and both names get the same builder.
		Host.Scenes ["LevelFailNew"] = LevelFail;
		Host.Scenes ["levelFail"] = LevelFail;
		Host.Scenes ["GunselectionNew"] = GunSelection;
		Host.Scenes ["Loading"] = Loading;
		Host.Scenes ["LoadingNew"] = Loading;
		Host.Scenes ["LevelSelection"] = LevelSelection;
		Host.Scenes ["LevelSelectionNew"] = LevelSelection;
		Host.Scenes ["ThemeSelection"] = ThemeSelection;
		Host.Scenes ["StoreNew"] = Store;
		Host.Scenes ["Menu"] = Menu;
		Host.Scenes ["MenuNew"] = Menu;
	}

	/// <summary>Gives every unset public field of a script its own object, as a scene does.</summary>
	public static T Fill<T> (T script) where T : MonoBehaviour
	{
		foreach (FieldInfo f in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			// A field already holding a live object is kept, so a builder can set some fields
			// first and fill the rest afterwards. Fields of other types, arrays included, are left
			// as they are.
			if (f.GetValue (script) is UnityEngine.Object o && o) continue;
			Type type = f.FieldType;
			// Each new object takes the field's name: a field pausePage gives an object named
			// pausePage that commands can find.
			if (type == typeof (GameObject)) f.SetValue (script, new GameObject (f.Name));
			else if (type == typeof (Transform)) f.SetValue (script, new GameObject (f.Name).transform);
			else if (typeof (Component).IsAssignableFrom (type) && !type.IsAbstract) {
				GameObject go = new GameObject (f.Name);
				// A GUITexture's size is its inset plus its scale times the screen: the inset alone here.
				if (type == typeof (GUITexture)) go.transform.localScale = new Vector3 (0, 0, 1);
				f.SetValue (script, go.AddComponent (type));
			}
			else if (typeof (UnityEngine.Object).IsAssignableFrom (type) && !type.IsAbstract) {
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance (type, true);
				asset.name = f.Name;
				f.SetValue (script, asset);
			}
		}
		return script;
	}

	static GameObject Obj (string name, float x = 0, float y = 0, float z = 0, Component parent = null)
	{
		GameObject go = new GameObject (name);
		// Taking a Component lets a script or a transform serve as the parent; with none, the
		// position is in world space.
		go.transform.parent = parent ? parent.transform : null;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	/// <summary>
	/// Sets the world position with z at 0; the scenes use it for on-screen controls.
	/// </summary>
	static void Place (Component c, float x, float y) => c.transform.position = new Vector3 (x, y, 0);

	static void Under (GameObject parent, params Component[] children)
	{
		// With a page's parts grouped under it, they are inactive in the hierarchy whenever the
		// page is. One SetActive then hides the whole page from Find, tap and show.
		foreach (Component c in children) c.transform.parent = parent.transform;
	}

	static BoxCollider Box (GameObject go, float x, float y, float z)
	{
		BoxCollider box = go.AddComponent<BoxCollider> ();
		box.size = new Vector3 (x, y, z);
		return box;
	}

	/// <summary>The music player and the main camera that every scene holds.</summary>
	static Camera Common (float z = -10)
	{
		GameObject music = Obj ("BGMusic");
		music.AddComponent<AudioSource> ();
		Fill (music.AddComponent<dontDestroyMusic> ());
		GameObject cam = Obj ("Main Camera", 0, 0, z);
		cam.tag = "MainCamera";
		return cam.AddComponent<Camera> ();
	}

	static void Level ()
	{
		Camera cam = Common (0);
		// Set after Common, which placed the camera at the origin, this raises it two units for
		// the level.
		cam.transform.position = new Vector3 (0, 2, 0);
		// Added disabled, so the view holds still until something turns the shake on.
		cam.gameObject.AddComponent<CameraShake> ().enabled = false;
		Obj ("RadarCamera").AddComponent<Camera> ();
		Obj ("AS_ActionCamera");
		Obj ("MainPlayer").AddComponent<PlayerHealthScript> ();

		GunHandler handler = Obj ("Player").AddComponent<GunHandler> ();
		handler.Gun = new Gun [23];
		for (int i = 0; i < 23; i++) {
			// Guns Gun1 to Gun23 sit under Player and grow with their number: Gun5 hits with 5 and
			// holds 9 bullets.
			Gun gun = Obj ("Gun" + (i + 1), 0, 0, 0, handler).AddComponent<Gun> ();
			gun.HitStrength = 1 + i;
			gun.gunBulletCount = 5 + i;
			gun.GunModel = Obj ("Model", 0, 0, 0, gun);
			handler.Gun [i] = gun;
		}

		GameManagerScript gm = Obj ("GameManager").AddComponent<GameManagerScript> ();
		gm.levels = new GameObject [10];
		// The ten level roots are set before Fill, which leaves array fields alone and gives every
		// other unset field its own object.
		for (int i = 0; i < 10; i++) gm.levels [i] = LevelObject (i + 1);
		Fill (gm);
		Under (gm.levelDatails, gm.leveldetaisBG, gm.crossBtn, gm.okBtn, gm.levelDText, gm.levelTextDetails, gm.continueText, gm.LDTargetText1,
			gm.LDTargetText2, gm.LDTargetTime1, gm.LDTargetTime2, gm.LevelDetailsText, gm.LeveldetailTargetcountText, gm.LeveldetailtimeText);
		Under (gm.pausePage, gm.pauseHome, gm.pauseMoreBtn, gm.pauseReset, gm.pauseBg, gm.PauseRetry);
		Under (gm.upgradeGunPage, gm.upgradeGunBG, gm.upgradeOKBtn, gm.upgradeCloseBtn, gm.buyGunText, gm.RiskText, gm.upgradeTitle, gm.upgradeGunText);
		// Positions for the page buttons and HUD controls; the other controls stay where Fill left
		// them, at the origin.
		Place (gm.crossBtn, 0.4f, 0.15f);
		Place (gm.okBtn, 0.7f, 0.15f);
		Place (gm.pauseBtn, 0.92f, 0.9f);
		Place (gm.pauseReset, 0.4f, 0.6f);
		Place (gm.PauseRetry, 0.4f, 0.5f);
		Place (gm.pauseHome, 0.4f, 0.4f);
		Place (gm.ZoomScopeNew, 0.85f, 0.45f);
		Place (gm.Shoot, 0.8f, 0.05f);
		Place (gm.upgradeOKBtn, 0.25f, 0.3f);
		Place (gm.upgradeCloseBtn, 0.55f, 0.3f);
		// Every page starts hidden. The intro mask and intro text are components, so their objects
		// are hidden instead.
		foreach (GameObject page in new [] { gm.pausePage, gm.upgradeGunPage, gm.SaveMePage, gm.SaveMeHealthPage, gm.UEPage, gm.introTextMask.gameObject, gm.introText.gameObject })
			page.SetActive (false);

		LevelManager manager = Obj ("LevelManager").AddComponent<LevelManager> ();
		manager.maxPlaneCount = 3;
		manager.minDelayTime = 2;
		manager.maxDelayTime = 5;
		manager.minPatrolSpeed = 10;
		manager.MaxPatrolSpeed = 20;
		manager.instantiatePlane = true;
		// Spawned planes start 60 units to either side, 15 up and 80 ahead.
		manager.initPos = new [] { Obj ("SpawnLeft", -60, 15, 80), Obj ("SpawnRight", 60, 15, 80) };
		manager.planes = new [] { Host.Prefab (Plane ("SpawnedPlane", Target.TargetType.Aeroplane, 0, 0, 0)), Host.Prefab (Plane ("SpawnedShooter", Target.TargetType.ShootingPlane, 0, 0, 0)) };
		manager.WaypointGroups = new Transform [2];
		for (int g = 0; g < 2; g++) {
			GameObject group = Obj ("Waypoints" + (g + 1));
			// Each group has three points, 70 ahead. Group one runs x -40, -10, 20 and group two x
			// 40, 10, -20, each climbing y 12, 14, 16.
			for (int p = 0; p < 3; p++) Obj ("Point" + (p + 1), (g == 0 ? -40 : 40) + (g == 0 ? 30 : -30) * p, 12 + 2 * p, 70, group.transform);
			manager.WaypointGroups [g] = group.transform;
		}

		vSliderRam slider = Fill (Obj ("ZoomSlider").AddComponent<vSliderRam> ());
		slider.minLimit = 15;
		// The same 15 to 60 range as Gun's default zoomSteps.
		slider.maxLimit = 60;
		Place (slider.SliderBG, 0.9f, 0.2f);
		Place (slider.SliderThumb, 0.9f, 0.2f);

		GameObject bystander = Obj ("Bystander", -10, 0, 30);
		bystander.AddComponent<Animator> ();
		bystander.AddComponent<RagdollScript> ();
		// The body is a kinematic child with a collider. RagdollScript on the root frees every
		// Rigidbody below it, and Hit_People's RootObject points back at that root.
		GameObject body = Obj ("BystanderBody", 0, 1, 0, bystander.transform);
		Box (body, 1, 2, 1);
		body.AddComponent<Rigidbody> ().isKinematic = true;
		body.AddComponent<Hit_People> ().RootObject = bystander;
	}

	/// <summary>A level's own planes of each target type, a bonus target and a bottle, far ahead and slow.</summary>
	static GameObject LevelObject (int number)
	{
		GameObject level = Obj ("Level" + number);
		Array types = Enum.GetValues (typeof (Target.TargetType));
		for (int i = 0; i < types.Length; i++) {
			// One plane per TargetType, 20 apart: Aeroplane at x -40 through rotatingPlane at 40,
			// each 20 up and 100 ahead.
			GameObject plane = Plane (types.GetValue (i).ToString (), (Target.TargetType)types.GetValue (i), -40 + 20 * i, 20, 100);
			plane.transform.parent = level.transform;
			waypointscript route = plane.GetComponent<waypointscript> ();
			route.Patrolspeed = 1;
			// A single exit point 120 units farther on. At speed 1, waypointscript takes 120
			// seconds to reach it, then destroys the plane.
			route.wayPoints = new [] { Obj (plane.name + "Exit", -40 + 20 * i, 20, 220, level.transform).transform };
		}
		GameObject balloon = Obj ("BonusBalloon", 0, 6, 40, level.transform);
		// The bonus target is a child of the balloon, so it moves with it.
		GameObject bonus = Obj ("BonusTarget", 0, 0, 0, balloon.transform);
		bonus.tag = "BonusTarget";
		Box (bonus, 2, 2, 2);
		bonus.AddComponent<Hit_Body> ();
		GameObject bottle = Obj ("Bottle", 5, 1, 20, level.transform);
		bottle.tag = "BonusBottle";
		Box (bottle, 1, 1, 1);
		bottle.AddComponent<Hit_Body> ();
		// The level root starts inactive, so none of its planes fly or show until it is turned on.
		level.SetActive (false);
		return level;
	}

	static GameObject Plane (string name, Target.TargetType type, float x, float y, float z)
	{
		GameObject plane = Obj (name, x, y, z);
		plane.AddComponent<waypointscript> ();
		GameObject body = Obj (name + "Body", 0, 0, 0, plane.transform);
		// The tag, collider and scripts go on the body child, while the root carries the route.
		// AeroplaneHealth destroys its parent, so a kill removes the whole plane.
		body.tag = "Target";
		Box (body, 6, 3, 6);
		body.AddComponent<Target> ().iBelongsTo = type;
		// rotatingPlane gets health 1, every other type 2.
		body.AddComponent<AeroplaneHealth> ().health = type == Target.TargetType.rotatingPlane ? 1 : 2;
		body.AddComponent<Hit_Body> ();
		if (type == Target.TargetType.FighterPlane) body.AddComponent<FighterPlaneShootScript> ();
		if (type == Target.TargetType.ShootingPlane) body.AddComponent<AeroShootScript> ();
		return plane;
	}

	static void LevelComplete ()
	{
		Common ();
		Obj ("timerGui").AddComponent<GUIText> ();
		FreeGiftCountDown gift = Obj ("FreeGift").AddComponent<FreeGiftCountDown> ();
		gift.TimerGui = Obj ("TimerGui", 0, 0, 0, gift).AddComponent<GUIText> ();
		Fill (gift).Minutes = 10;
		Fill (Obj ("LevelComplete").AddComponent<LevelcomplteNew> ());
	}

	static void LevelFail ()
	{
		Common ();
		Fill (Obj ("LevelFail").AddComponent<LevelFailNew> ());
	}

	static void GunSelection ()
	{
		Common ();
		GunSeleCtionNew selection = Obj ("GunSelection").AddComponent<GunSeleCtionNew> ();
		selection.guns = new GameObject [23];
		selection.gunCost = new int [23];
		selection.strength1 = new float [23];
		selection.strength2 = new float [23];
		selection.strength3 = new float [23];
		selection.strength4 = new float [23];
		for (int i = 0; i < 23; i++) {
			selection.guns [i] = Obj ("GunModel" + (i + 1));
			// Prices climb by 500: Gun1 costs 500 and Gun23 costs 11500.
			selection.gunCost [i] = 500 * (i + 1);
			// All four strengths share one rising value, from 1 / 23 for the first gun to 1 for
			// the last.
			selection.strength1 [i] = selection.strength2 [i] = selection.strength3 [i] = selection.strength4 [i] = (i + 1) / 23f;
		}
		Fill (selection);
	}

	static void Loading ()
	{
		Common ();
		Fill (Obj ("Loading").AddComponent<LoadingCode> ());
	}

	static void LevelSelection ()
	{
		Common ();
		for (int i = 1; i <= 10; i++) {
			// Five buttons a row, 3 apart: Level1 at (-6, 2), Level5 at (6, 2), Level6 at (-6, -1)
			// and Level10 at (6, -1).
			GameObject button = Obj ("Level" + i, -6 + 3 * ((i - 1) % 5), 2 - 3 * ((i - 1) / 5), 0);
			button.AddComponent<SpriteRenderer> ();
			Box (button, 2, 2, 1);
			Obj ("Lock", 0, 0, 0, button.transform);
			LevelLoader loader = button.AddComponent<LevelLoader> ();
			loader.Level = i;
			// Named so the unlocked sprite comes first and the locked one second.
			loader.Button = new [] { new Sprite { name = "Unlocked" }, new Sprite { name = "Locked" } };
		}
		levelSelectionScript script = Obj ("LevelSelection").AddComponent<levelSelectionScript> ();
		script.unlockLevels = Obj ("unlockAllLevels", 9, -4, 0);
		script.HomeBtn = Obj ("LevelsHome", -9, -4, 0);
		// The colliders give the two buttons a size for a tap's ray to meet.
		Box (script.unlockLevels, 2, 1, 1);
		Box (script.HomeBtn, 2, 1, 1);
	}

	static void ThemeSelection ()
	{
		Common ();
		themeSelectionScript script = Obj ("Themes").AddComponent<themeSelectionScript> ();
		script.ThemeSprites = new GameObject [3];
		for (int i = 0; i < 3; i++) {
			// Themes sit 10 apart under the Themes object and are numbered 1 to 3 for ThemeLoader.
			GameObject theme = Obj ("theme" + (i + 1), 10 * i, 0, 0, script);
			theme.transform.localScale = new Vector3 (1.18f, 1.18f, 1);
			Box (theme, 5, 3, 1);
			Obj ("Lock", 0, 0, 0, theme.transform);
			theme.AddComponent<ThemeLoader> ().Theme = i + 1;
			script.ThemeSprites [i] = theme;
		}
		script.left = Obj ("left", -6.5f, -7, 0);
		script.right = Obj ("right", 6.5f, -7, 0);
		script.ThemeHome = Obj ("HomeSprite", -6.5f, 7, 0);
		foreach (GameObject button in new [] { script.left, script.right, script.ThemeHome }) {
			button.AddComponent<SpriteRenderer> ();
			Box (button, 1.5f, 1.5f, 1);
		}
		// Fill runs last, so the sprites and buttons set above are kept.
		Fill (script);
	}

	static void Store ()
	{
		Common ();
		StorePage store = Fill (Obj ("Store").AddComponent<StorePage> ());
		GUITexture[] buys = { store.BuyNoadds, store.Buy3K, store.Buy6K, store.Buy8K, store.Buy10K };
		// The five buy buttons share y -0.2 and step 0.175 across: x 0.15, 0.325, 0.5, 0.675 and
		// 0.85.
		for (int i = 0; i < buys.Length; i++) Place (buys [i], 0.15f + 0.175f * i, -0.2f);
		Place (store.storeHome, 0.06f, 0.9f);
		Place (store.StoreBg, 0.5f, 0.5f);
	}

	static void Menu ()
	{
		Common ();
		settingPage settings = Fill (Obj ("Settings").AddComponent<settingPage> ());
		Place (settings.settingBg, 0.5f, 0.5f);
		Place (settings.SettingMusic, 0.3f, -0.2f);
		Place (settings.SettingMore, 0.5f, -0.2f);
		Place (settings.SettingSound, 0.7f, -0.2f);
		mute switches = Fill (Obj ("Switches").AddComponent<mute> ());
		// The Buttons go on the objects that Fill made for musicBtn and SoundBtn.
		switches.musicBtn.gameObject.AddComponent<Button> ();
		switches.SoundBtn.gameObject.AddComponent<Button> ();
		GameObject toggle = Obj ("SoundToggle", 0.9f, 0.9f, 0);
		// Zero scale leaves the toggle 64 by 64 pixels, its inset alone.
		toggle.transform.localScale = new Vector3 (0, 0, 1);
		toggle.AddComponent<GUITexture> ().pixelInset = new Rect (0, 0, 64, 64);
		Fill (toggle.AddComponent<PauseMuteScript> ());

		Obj ("Language").AddComponent<LanguageHandler> ();
		UITextObserver title = Fill (Obj ("Title").AddComponent<UITextObserver> ());
		// Index 0 is English and index 1 Spanish, matching the saved Language index.
		// LanguageHandler gives an observer an empty string for any index its texts lack.
		title.texts = new [] { "MAIN MENU", "MENU PRINCIPAL" };
		TextObserver play = Fill (Obj ("PlayLabel").AddComponent<TextObserver> ());
		play.texts = new [] { "PLAY", "JUGAR" };
		ImageObserver flag = Fill (Obj ("Flag").AddComponent<ImageObserver> ());
		// The sprites follow the same language order as the texts.
		flag.sourceSprites = new [] { new Sprite { name = "FlagEnglish" }, new Sprite { name = "FlagSpanish" } };
		SpriteeObserver logo = Fill (Obj ("Logo").AddComponent<SpriteeObserver> ());
		logo.sourceSprites = new [] { new Sprite { name = "LogoEnglish" }, new Sprite { name = "LogoSpanish" } };
	}
}
