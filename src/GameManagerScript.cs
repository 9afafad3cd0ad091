/*
 * Runs one level of a Unity shooting game: it activates a level object chosen from saved
 * preferences, sets that level's targets, flights, timer and bonus rules, and scales the legacy
 * GUITexture and GUIText HUD to the screen. Awake picks the level and Start applies the per-level
 * rules, caches the GunHandler on "Player" and opens the level-details popup with time frozen.
 * Update runs every frame: it checks win and fail conditions, refreshes HUD text, handles taps on
 * GUITexture buttons and fires the current gun. Failures either open a save-me page, whose resume
 * methods restart play, or invoke LevelFail, which loads the fail scene. The public *Clicked
 * methods repeat the tap handling for uGUI buttons.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManagerScript : MonoBehaviour
{
	private GameObject BGmusicObj;
	private GameObject playerObj;
	public GUIText levelcompletedText;
	public GUIText introText;
	public GUITexture ZoomScopeNew;
	public GUITexture healthBg;
	public GUITexture healthred;
	public GUITexture healthGreen;
	public GUITexture MagTexture;
	public GUITexture reloadTexture;
	public GUITexture introTextMask;

	public GameObject[] levels;
	public GUITexture Shoot;
	public GUITexture pauseBtn;
	public GUITexture pauseHome;
	public GUITexture pauseMoreBtn;
	public GUITexture pauseReset;
	public GUITexture pauseBg;
	public GUITexture PauseRetry;


	public GUITexture BulletTexture;
	public GUITexture ScoreTexture;
	public GUITexture TargetTexture;
	public GUITexture TimerTexture;

	public GameObject camera;
	public GameObject pausePage;
	public GUIText CoinsText;
	public GUIText ScoreText;
	public GUIText BulletsText;
	public GUIText targetText;
	public GUIText timertext;
	public GUIText MaggBulletsText;
	public int magBulletCount;
	public int Coins;
	public int NumofBullets;
	public GameObject bulletCam;
	/// <summary>
	/// Reference resolution for every size passed to GuiTextureSizer. A 200-pixel-wide element
	/// becomes 1920 * 200 / 1280 = 300 pixels on a 1920-wide screen.
	/// </summary>
	private float buildTexPageWidth = 1280f;
	private float buildTexPageHeight = 800f;

	public Gun[] Gun;
	public int IndexZoom;
	public int TargetCount;
	public int FinishedTargets; 
	/// <summary>
	/// Start first sets this to 0 and then to each timer level's own value, so the 90 shown here is
	/// not used at runtime.
	/// </summary>
	public float time_to_complete = 90f;
	private GunHandler GunHandle;

	public int CurrentLevel;
	public bool FinalTarget;
	public bool islevelFail;
	public bool islevelComplete;
	public bool isBonusLevel;
	public bool LevelCompleted;
	/// <summary>
	/// Seconds left, recomputed by displayTime only on timer levels. On other levels it stays 0 and
	/// is never checked.
	/// </summary>
	public float revtime;
	public float displaySeconds;
	public float displayMinutes;
	/// <summary>
	/// Elapsed level time. It grows by Time.deltaTime, so it stops while Time.timeScale is 0
	/// (popups, pause).
	/// </summary>
	public float MyTime;

	//Level details
	public GameObject levelDatails;
	public GUITexture leveldetaisBG;
	public GUITexture crossBtn;
	public GUITexture okBtn;
	public GUIText levelDText;
	public GUIText levelTextDetails;
	public GUIText continueText;
	public GUIText LDTargetText1;
	public GUIText LDTargetText2;
	public GUIText LDTargetTime1;
	public GUIText LDTargetTime2;
	public Text LevelDetailsText;
	public Text LeveldetailTargetcountText;
	public Text LeveldetailtimeText;
	/// <summary>
	/// Start sets this to true when it opens the details popup. If it is already true from the
	/// Inspector, the popup and its time freeze are skipped.
	/// </summary>
	public bool levelDShown;
	private bool isTreasure = false;
	public bool Test;
	public int TestLevel;

	private bool isTimerMode;
	/// <summary>
	/// Assigned in Start, not Awake, so other scripts cannot use it during their own Awake.
	/// </summary>
	public static GameManagerScript instance;
	LevelManager LManager;
	public bool loopdone = false;
	/// <summary>
	/// Static, so it outlives this scene. It is true when the chosen level is below the unlocked
	/// count for the current theme.
	/// </summary>
	public static bool levelAlreadyPlayed;

	// Upgrade Gun
	public GameObject upgradeGunPage;
	public GUITexture upgradeGunBG;
	public GUITexture upgradeOKBtn;
	public GUITexture upgradeCloseBtn;
	public GUIText buyGunText;
	public GUIText RiskText;
	public GUIText upgradeTitle;
	public GUIText upgradeGunText;

	private bool isShooting;
	private bool onShoot;

	public int FlightsReached;
	public int TotalFlights;
	public int bonusCount;
	public bool isPlayerDie;
	public GameObject HUDCanvas;
	public GameObject InGameAdIcon;
	public GameObject SaveMePage;
	public GameObject SaveMeHealthPage;

	private bool PlaneHitting;
	public GameObject UEPage;
	private bool isTimeOut;
	/// <summary>
	/// Alternates zoom taps: the first tap raises the gun's IndexZoom by one and the next lowers it
	/// back.
	/// </summary>
	private bool isinZoom;

	/// <summary>
	/// HideLevels runs before one level is activated, so exactly the chosen level object stays
	/// active.
	/// </summary>
	void Awake () {
		onShoot = false;
		isTimeOut = false;
		AdsManager.Instance.SetStatus (ReachedPage.InGame, 0);
		HideLevels ();
		CurrentLevel = PlayerPrefs.GetInt ("Level");
		// The unlock key carries the theme number as a suffix: with CurrentTheme 2 it reads
		// "LevelsUnlocked2". This comparison uses the saved level before the Test override and the
		// 0-to-1 correction below.
		if (CurrentLevel < PlayerPrefs.GetInt ("LevelsUnlocked" + PlayerPrefs.GetInt ("CurrentTheme"))) {
			levelAlreadyPlayed = true;
		} else {
			levelAlreadyPlayed = false;
		}	

		if (Test) {
			CurrentLevel = TestLevel;
		}

		// A missing "Level" preference reads as 0. It is corrected to 1 and saved back.
		if (CurrentLevel == 0) {
			CurrentLevel = 1;
			PlayerPrefs.SetInt ("Level", 1);
		}

		// Level objects repeat every ten levels. Level 13 uses index (13 - 1) % 10 = 2, so the
		// array needs at least ten entries once levels reach 10.
		levels [((CurrentLevel - 1) % 10)].gameObject.SetActive (true);

	}

	void Start ()
	{
		dontDestroyMusic.instance.SceneChanged ();
		LManager = GameObject.Find ("LevelManager").GetComponent<LevelManager> ();
		// Clears the coin result. LevelComplete writes the coins collected in this run back to
		// this key.
		PlayerPrefs.SetInt ("coins", 0);
		LevelCompleted = false;
		isBonusLevel = false;

		revtime = 0;
		// Non-timer levels keep 0 because their switch cases never set a time.
		time_to_complete = 0;
		Coins = 0;
		// Default supply of 3. Only level 10 overrides it, with 100.
		NumofBullets = 3;
		islevelFail = false;
		islevelComplete = false;
		FinalTarget = false;
	
		instance = this;
		Time.timeScale = 1;

		GuiTextureSizer (crossBtn, 236f, 68f);
		GuiTextureSizer (leveldetaisBG, 580f, 372f);
		GuiTextureSizer (BulletTexture, 156, 66);
		GuiTextureSizer (TargetTexture, 256, 72);
		GuiTextureSizer (ScoreTexture, 200f, 68f);
		GuiTextureSizer (TimerTexture, 200, 68);
		// Uses width for both axes, so square textures stay square on any aspect ratio.
		GuiTextureSizerNew (ZoomScopeNew, 116f, 116f);
		GuiTextureSizerNew (Shoot, 200f, 200f);
		GuiTextureSizer (pauseBtn, 64f, 64f);
		GuiTextureSizer (pauseHome, 240f, 60f);
		GuiTextureSizer (PauseRetry, 240f, 60f);
		GuiTextureSizer (pauseReset, 240f, 60f);
		GuiTextureSizer (pauseBg, 420f, 512f);
		GuiTextureSizer (okBtn, 121f, 67f);
		GuiTextureSizer (healthBg, 256f, 71f);
		GuiTextureSizer (healthGreen, 156f, 40f);
		GuiTextureSizer (healthred, 156f, 40f);
		GuiTextureSizer (MagTexture, 200f, 68f);
		GuiTextureSizer (reloadTexture, 168f, 56f);
		GuiTextureSizer (introTextMask, buildTexPageWidth, buildTexPageHeight);
		// Font sizes follow screen width with integer division. A 1280-wide screen gives 1280 / 15
		// = 85.
		introText.fontSize = Screen.width / 15;

		//Upgrade Gun

		GuiTextureSizer (upgradeGunBG, 580f, 372f);
		GuiTextureSizer (upgradeOKBtn, 236f, 68f);
		GuiTextureSizer (upgradeCloseBtn, 236f, 68f);

		levelcompletedText.fontSize = Screen.width / 20;
		CoinsText.fontSize = Screen.width / 35;
		BulletsText.fontSize = Screen.width / 30;
		MaggBulletsText.fontSize = Screen.width / 30;
		targetText.fontSize = Screen.width / 35;
		timertext.fontSize = Screen.width / 30;
		levelDText.fontSize = Screen.width / 25;
		levelTextDetails.fontSize = Screen.width / 50;
		continueText.fontSize = Screen.width / 38;
		LDTargetText1.fontSize = Screen.width / 30;
		LDTargetTime1.fontSize = Screen.width / 30;
		LDTargetText2.fontSize = Screen.width / 30;
		LDTargetTime2.fontSize = Screen.width / 30;

		//Upgrade Gun

		buyGunText.fontSize = Screen.width / 38;
		RiskText.fontSize = Screen.width / 38;
		upgradeTitle.fontSize = Screen.width / 25;
		upgradeGunText.fontSize = Screen.width / 38;

		// Per-level rules. Bonus levels (5, 10, 15, 19) set no TargetCount, and a level with no
		// case keeps its Inspector values with the timer off.
		switch (CurrentLevel)
		{
		case 1:
			TargetCount = 2;
			TotalFlights = 3;
			break;
		case 2:
			TargetCount = 3;
			TotalFlights = 4;
			break;
		case 3:
			TargetCount = 3;
			isTimerMode = true;
			time_to_complete = 80;
			TotalFlights = 4;
			break;
		case 4:
			TargetCount = 4;
			TotalFlights = 6;
			break;
		case 5:
			isTimerMode = true;
			time_to_complete = 60;
			isBonusLevel = true;
			TotalFlights = 1000;
			break;
		case 6:
			TargetCount = 5;
			TotalFlights = 7;
			break;
		case 7:
			TargetCount = 5;
			isTimerMode = true;
			time_to_complete = 100;
			TotalFlights = 6;
			break;
		case 8:
			TargetCount = 7;
			TotalFlights = 8;
			break;
		case 9:
			TargetCount = 8;
			isTimerMode = true;
			time_to_complete = 90;
			TotalFlights = 9;
			break;
		case 10:
			isTimerMode = true;
			time_to_complete = 60;
			NumofBullets = 100;
			isBonusLevel = true;
			TotalFlights = 1000;
			break;
		case 11:
			TargetCount = 5;
			TotalFlights = 6;
			break;
		case 12:
			TargetCount = 5;
			TotalFlights = 6;
			isTimerMode = true;
			time_to_complete = 80;
			break;
		case 13:
			TargetCount = 6;
			TotalFlights = 7;
			break;
		case 14:
			TargetCount = 6;
			TotalFlights = 7;
			isTimerMode = true;
			time_to_complete = 95;
			break;
		case 15:
			isTimerMode = true;
			time_to_complete = 80;
			TotalFlights = 500;
			isBonusLevel = true;
			break;
		case 16:
			TargetCount = 6;
			isTimerMode = true;
			time_to_complete = 100;
			TotalFlights = 7;
			break;
		case 17:
			TargetCount = 8;
			TotalFlights = 10;
			break;
		case 18:
			TargetCount = 7;
			TotalFlights = 9;
			isTimerMode = true;
			time_to_complete = 120;
			isTreasure = true;
			break;
		case 20:
			TargetCount = 8;
			TotalFlights = 9;
			break;
		case 19:
			isTimerMode = true;
			time_to_complete = 80;
			TotalFlights = 500;
			isBonusLevel = true;
			break;
		}

		// Only timer levels show the countdown. showHud later activates the objects again, but the
		// disabled GUIText component keeps the timer hidden.
		if (isTimerMode) {
			timertext.enabled = true;
			TimerTexture.enabled = true;
		} else {
			timertext.enabled = false;
			TimerTexture.enabled = false;
		}
		GunHandle = GameObject.Find ("Player").GetComponent<GunHandler> ();

		// Eases a level after more than three recorded failures. LevelFail counts failures only on
		// the furthest unlocked level, and LevelComplete resets the count. Level 4 then needs 3
		// targets, and level 3 gets 90 s instead of 80.
		if (PlayerPrefs.GetInt ("levelfailcount") > 3) {
			if (isTimerMode) {
				time_to_complete = time_to_complete + 10;
			} else {
				TargetCount = TargetCount - 1;
			}
		}

		// The popup freezes time. The cross tap or OnLevelDetailsContinueClicked restores it, or
		// the upgrade page does when the popup leads there.
		if (!levelDShown) {
			HideHud ();
			Time.timeScale = 0;
			levelDShown = true;
			levelDatails.SetActive (true);


			if (isTimerMode) {
				if (!isBonusLevel) {
					LDTargetText2.text = ":\t" + TargetCount;
					LeveldetailTargetcountText.text = TargetCount.ToString ();
					// Seconds are zero-padded: 90 shows as "1:30 s" and 60 as "1:00 s".
					LDTargetTime2.text = ":\t" + Mathf.RoundToInt (time_to_complete) / 60 + ":" + (Mathf.RoundToInt (time_to_complete) % 60).ToString ("00") + " s";
					LeveldetailtimeText.text = Mathf.RoundToInt (time_to_complete) / 60 + ":" + (Mathf.RoundToInt (time_to_complete) % 60).ToString ("00") + " sec";
					// The integer Random.Range excludes its upper bound, so this picks 0, 1 or 2.
					int randomText = Random.Range (0, 3);
					if (randomText == 0) {
						levelTextDetails.text = "YOU HAVE A LIMITED TIME TO DESTROY\nENEMIES PLOT. BLOW EM'UP IN TIME!";
						LevelDetailsText.text = "YOU HAVE A LIMITED TIME TO DESTROY\nENEMIES PLOT. BLOW EM'UP IN TIME!";
					} else if (randomText == 1) {
						levelTextDetails.text = "SHOOT UP ALL THE ENEMIES IN TIME\n BEFORE THEY DO SO!";
						LevelDetailsText.text = "SHOOT UP ALL THE ENEMIES IN TIME\n BEFORE THEY DO SO!";
					} else {
						levelTextDetails.text = "DESTROY ALL THE PLANES IN TIME\n BEFORE THEY ESCAPE!";
						LevelDetailsText.text = "DESTROY ALL THE PLANES IN TIME\n BEFORE THEY ESCAPE!";
					}

				} else {
					// Bonus levels show zero targets and swap the popup background for the
					// "BonusPopUP" texture loaded from Resources.
					levelDText.text = "";
					leveldetaisBG.GetComponent<GUITexture> ().texture = Resources.Load ("BonusPopUP") as Texture;
					LDTargetText2.text = ":\t" + 0;
					LeveldetailTargetcountText.text = "0";
					LDTargetTime2.text = ":\t" + Mathf.RoundToInt (time_to_complete) / 60 + ":" + (Mathf.RoundToInt (time_to_complete) % 60).ToString ("00") + " s";
					LeveldetailtimeText.text = Mathf.RoundToInt (time_to_complete) / 60 + ":" + (Mathf.RoundToInt (time_to_complete) % 60).ToString ("00") + " sec";
					// Picks 0 or 1, one for each bonus message.
					int randomText = Random.Range (0, 2);
					if (randomText == 0) {
						levelTextDetails.text = "AIM & SHOOT AS MANY AS POSSIBLE AND \nEARN EXTRA MONEY!";
						LevelDetailsText.text = "AIM & SHOOT AS MANY AS POSSIBLE AND \nEARN EXTRA MONEY!";
					} else {
						levelTextDetails.text = "SHOOT TO EARN EXTRA MONEY AND\n HAVE FUN AT SAME TIME!";
						LevelDetailsText.text = "SHOOT TO EARN EXTRA MONEY AND\n HAVE FUN AT SAME TIME!";
					}
				}
			} else {
				LDTargetText2.text = ":\t" + TargetCount;
				LeveldetailTargetcountText.text = TargetCount.ToString ();
				LDTargetTime2.text = ":\tN/A";
				LeveldetailtimeText.text = "N/A";

				// Same three-way pick as the timer branch, using the messages for levels without a
				// timer.
				int randomText = Random.Range (0, 3);
				if (randomText == 0) {
					levelTextDetails.text = "ATTACK AND SHOOT DOWN ALL ENEMIES\n BEFORE THEY ESCAPE.";
					LevelDetailsText.text = "ATTACK AND SHOOT DOWN ALL ENEMIES\n BEFORE THEY ESCAPE.";
				} else if (randomText == 1) {
					levelTextDetails.text = "TERRORIST PLANNING TO ESCAPE,\n SHOOT TO KILL ALL.";
					LevelDetailsText.text = "TERRORIST PLANNING TO ESCAPE,\n SHOOT TO KILL ALL.";
				} else {
					levelTextDetails.text = "ENEMIES ATTACKED THE CAMPUS,\n SHOOT DOWN ALL TO SAVE THE CAMPUS! ";
					LevelDetailsText.text = "ENEMIES ATTACKED THE CAMPUS,\n SHOOT DOWN ALL TO SAVE THE CAMPUS! ";
				}
			}
		}

		// Moves the BGMusic object to MainPlayer's position. Button sounds are later played at
		// BGMusic's position.
		BGmusicObj = GameObject.Find ("BGMusic");
		playerObj = GameObject.Find ("MainPlayer");
		BGmusicObj.transform.position = playerObj.transform.position;

	}

	void Update ()
	{
		// Pressing A jumps straight to the completion scene, without the coin and fail-count
		// writes that LevelComplete makes.
		if (Input.GetKeyDown (KeyCode.A)) {
			Application.LoadLevel ("LevelcompleteNew");
		}

		// On a normal level, no objects tagged "Target" means they escaped. The fail is queued 0.3
		// s later and queued again every frame while this holds. LevelFail ignores it if
		// LevelCompleted was set first.
		GameObject[] targets = GameObject.FindGameObjectsWithTag ("Target");
		if (targets.Length == 0 && !isBonusLevel) {
			Invoke ("LevelFail", 0.3f);
			PlayerPrefs.SetString ("LevelFailReason", "Escaped");
		}
		// Reopens the health save-me page every frame until HealthSaveMe clears isPlayerDie.
		if (isPlayerDie) {
			SaveMeHealthPage.SetActive (true);
		}

		if (!islevelFail) {
			MyTime = MyTime + Time.deltaTime;
		}

		// Marks the last remaining target. Nothing here clears the flag again.
		if (TargetCount - FinishedTargets == 1) {
			FinalTarget = true;
		}
		CoinsText.text = Coins.ToString ();
		BulletsText.text = NumofBullets.ToString ();
		// Shows magazine bullets against the current gun's capacity, for example "12/30".
		MaggBulletsText.text = magBulletCount.ToString () + "/" + GunHandle.Gun [GunHandle.CurrentGun].gunBulletCount;
		if (isBonusLevel) {
			targetText.text = ":" + bonusCount;
			targetText.fontSize = Screen.width / 30;
		} else {
			targetText.text = FinishedTargets.ToString () + "/" + TargetCount;
		}

		BulletsText.text = NumofBullets.ToString ();
		if (isTimerMode) {
			displayTime ();
		} 
		// GUITexture buttons are hit-tested by comparing their screen rectangles with the mouse
		// position in pixels.
		if(Input.GetMouseButtonDown(0))
		{
			// HUD and pause buttons respond only while the level-details popup is closed.
			if (!levelDatails.activeInHierarchy) {
				if (ZoomScopeNew.GetScreenRect().Contains(Input.mousePosition)) {
					if (!mute.mute1) {
						AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
					}
					if (!isinZoom) {
						GunHandle.Gun [GunHandle.CurrentGun].IndexZoom += 1;
						isinZoom = true;
					} else {
						GunHandle.Gun [GunHandle.CurrentGun].IndexZoom -= 1;
						isinZoom = false;
					}
				}
				// The timeScale check keeps a paused or frozen game from reopening the pause page.
				// HideHud also mutes all audio through AudioListener.volume.
				if (pauseBtn.GetScreenRect ().Contains (Input.mousePosition) && Time.timeScale != 0) {
					if (!mute.mute1) {
						AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
					}
					pausePage.gameObject.SetActive (true);
					HideHud ();
					Time.timeScale = 0;
				}
				// These checks run in the same frame as the pause tap. A tap that lands on both
				// the pause button and one of these rectangles acts on both.
				if (pausePage.activeInHierarchy) {
					if (pauseHome.GetScreenRect ().Contains (Input.mousePosition)) {
						Time.timeScale = 1;
						if (!mute.mute1) {
							AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
						}
						GameObject.Find ("BGMusic").GetComponent<AudioSource> ().enabled = true;
						Application.LoadLevel ("MenuNew");
					}
					// The reset button resumes play: it restores time, closes the pause page and
					// shows the HUD.
					if (pauseReset.GetScreenRect ().Contains (Input.mousePosition)) {
						Time.timeScale = 1;
						if (!mute.mute1) {
							AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
						}
						pausePage.gameObject.SetActive (false);
						showHud ();

					}
					if (PauseRetry.GetScreenRect().Contains(Input.mousePosition)) {
						Time.timeScale = 1;
						if (!mute.mute1) {
							AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
						}
						Application.LoadLevel (LoadingCode.LevelToGo);
					}

				}
			}

			// Closing the details popup opens the upgrade page when an upgrade is available on a
			// normal level, with time still frozen. Otherwise time restarts.
			if (levelDatails.activeInHierarchy) {
				if (crossBtn.GetScreenRect ().Contains (Input.mousePosition)) {
					if (!mute.mute1) {
						AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
					}
					if (GunSeleCtionNew.canUpgradeGun && !isBonusLevel) {
						upgradeGunPage.SetActive (true);
						levelDatails.SetActive (false);
					} else {
						Time.timeScale = 1;
						levelDatails.SetActive (false);
					}
					// The first run plays the intro tutorial. Later runs restore the HUD after 1
					// s. Invoke runs on scaled time, so this waits while the upgrade page holds
					// timeScale at 0.
					if (PlayerPrefs.GetInt ("firstTime") == 0) {
						PlayerPrefs.SetInt ("firstTime", 1);
						StartCoroutine (ShowIntroObjects ());
					} else {
						Invoke ("hideLevelDetails", 1f);
					}
				}
			}

			// upgrade Gun

			if (upgradeGunPage.activeInHierarchy) {
				if (upgradeOKBtn.GetScreenRect().Contains(Input.mousePosition)) {
					if (!mute.mute1) {
						AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
					}
					Application.LoadLevel ("GunselectionNew");
				}
				if (upgradeCloseBtn.GetScreenRect().Contains(Input.mousePosition)) {
					if (!mute.mute1) {
						AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
					}
					Time.timeScale = 1;
					upgradeGunPage.SetActive (false);
				}
			}
		}
		// Holding Left Control fires every frame unless the gun reports either reloading flag.
		if (Input.GetKey (KeyCode.LeftControl) && !GunHandle.Gun [GunHandle.CurrentGun].reloading && !GunHandle.Gun [GunHandle.CurrentGun].isreloading) {
			GunHandle.Gun [GunHandle.CurrentGun].Shoot ();
		}
		if (Input.GetKeyUp (KeyCode.LeftControl)) {
			GunHandle.Gun [GunHandle.CurrentGun].StopShooting ();
		}

		// isShooting is set by ShootAction and cleared by StopShoot. Firing stays blocked while
		// the intro mask is shown.
		if (isShooting && !GunHandle.Gun [GunHandle.CurrentGun].reloading && !GunHandle.Gun [GunHandle.CurrentGun].isreloading && !introTextMask.gameObject.activeInHierarchy) {
			GunHandle.Gun [GunHandle.CurrentGun].Shoot ();
		}

		// Once set, completion is queued 5 s later on every frame. The flag also makes LevelFail
		// do nothing.
		if (LevelCompleted) {
			LevelCompleted = true;
			Invoke ("LevelComplete", 5.0f);
		}

		//Enough target killing
		if (FinishedTargets >= TargetCount && !isBonusLevel) {
			// Bonus levels never complete this way. They complete when their timer runs out.
			LevelCompleted = true;
			Invoke ("LevelComplete", 5.0f);
		}
		// An empty supply of bullets fails the level 0.3 s later, unless completion was already
		// flagged.
		if (NumofBullets == 0) {
			Invoke ("LevelFail", 0.3f);
		}

		if (isTimerMode) {
			// displayTime ran earlier this frame, so revtime is current. isTimeOut keeps the
			// save-me page and its ad status from firing again on every frame.
			if (revtime <= 1) {
				if (!isBonusLevel && !isTimeOut) {
					Debug.Log ("aaaaaaaaaaaaaaaaa");
					AdsManager.Instance.SetStatusWithDelay (ReachedPage.LevelFail, AdsManager.Instance.levelFailAdDelay, 0);
					SaveMePage.SetActive (true);
					isTimeOut = true;
				} else if (isBonusLevel) {
					// On bonus levels, running out of time is the win condition.
					Invoke ("LevelComplete", 0.1f);
				}
			}
			if (revtime <= 10) {
				// The countdown turns red for the last ten seconds and is not set back afterwards.
				timertext.color = Color.red;
			}

		}
	}

	public void SaveMe ()
	{
		AdsManager.Instance.ShowRewardedVideo (RewardType.WatchToResume);
	}

	/// <summary>
	/// Restarts the countdown with 60 s whatever the level's own time was: MyTime is 0, so
	/// displayTime gives 60 - elapsed. The timeout check stays blocked for another 2 s through
	/// MakeTempTrue.
	/// </summary>
	public void TimeSaveme ()
	{
		MyTime = 0;
		revtime = 0;
		time_to_complete = 60;
		SaveMePage.SetActive (false);
		Invoke ("MakeTempTrue", 2f);
		MakeInGame ();
	}

	void MakeTempTrue() {
		isTimeOut = false;
	}

	/// <summary>
	/// Declines the time-up offer: the page closes, the fail is queued and the reason is saved as
	/// "TimeUp".
	/// </summary>
	public void SaveMeClose ()
	{
		SaveMePage.SetActive (false);
		Invoke ("LevelFail", 0.1f);
		PlayerPrefs.SetString ("LevelFailReason", "TimeUp");
	}

	public void SaveMeOnHealthLoss ()
	{
		AdsManager.Instance.ShowRewardedVideo (RewardType.WatchToResume1);
	}

	/// <summary>
	/// Resumes after death at reduced health: MaxHealth is halved and current health is set to half
	/// of the new maximum, so 100 becomes a maximum of 50 with 25 current. TempBool is cleared 2 s
	/// later.
	/// </summary>
	public void HealthSaveMe ()
	{
		AdsManager.Instance.SetStatusWithDelay (ReachedPage.LevelFail, AdsManager.Instance.levelFailAdDelay, 0);
		isPlayerDie = false;
		PlayerHealthScript.Instance.MaxHealth = PlayerHealthScript.Instance.MaxHealth / 2;
		PlayerHealthScript.Instance.currhealth = PlayerHealthScript.Instance.MaxHealth / 2;
		SaveMeHealthPage.SetActive (false);
		Invoke ("MakeHealthTempTrue", 2f);
		MakeInGame ();
	}

	public void MakeInGame ()
	{
		AdsManager.Instance.SetStatus (ReachedPage.InGame, 0);
	}

	void MakeHealthTempTrue ()
	{
		PlayerHealthScript.Instance.TempBool = false;
	}

	/// <summary>
	/// Declines the health offer: the fail is queued and the reason is saved as "PlayerDied".
	/// </summary>
	public void SaveMeCloseOnHealthLoss ()
	{
		Invoke ("LevelFail", 0.3f);
		PlayerPrefs.SetString ("LevelFailReason", "PlayerDied");
		SaveMeHealthPage.SetActive (false);
	}

	/// <summary>
	/// Starts continuous fire. Update then calls Shoot every frame until StopShoot runs.
	/// </summary>
	public void ShootAction(){
		Debug.Log("Shooting");
		isShooting =  true;
	}

	public void StopShoot ()
	{
		isShooting = false;
		GunHandle.Gun [GunHandle.CurrentGun].StopShooting ();
	}

	/// <summary>
	/// Deactivates every level object. Awake then re-enables only the chosen one.
	/// </summary>
	void HideLevels ()
	{
		for (int i = 0; i < levels.Length; i++) {
			levels [i].gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Saves the coins and resets the fail count, which turns off the easing in Start on the next
	/// attempt.
	/// </summary>
	void LevelComplete()
	{
		PlayerPrefs.SetInt ("coins", Coins);
		PlayerPrefs.SetInt ("levelfailcount", 0);
		LevelCompleted = true;
		Application.LoadLevel ("LevelcompleteNew");
	}

	/// <summary>
	/// A completion flagged earlier overrides every queued fail. The fail count grows only on the
	/// furthest unlocked level: with 5 unlocked, failing level 5 counts and replaying level 3 does
	/// not.
	/// </summary>
	void LevelFail()
	{
		if(!LevelCompleted)
		{
			islevelFail = true;
			Application.LoadLevel ("LevelFailNew");
			Time.timeScale = 0;
			if (CurrentLevel == PlayerPrefs.GetInt ("LevelsUnlocked" + PlayerPrefs.GetInt ("CurrentTheme"))) {
				PlayerPrefs.SetInt ("levelfailcount", PlayerPrefs.GetInt ("levelfailcount") + 1);
			}
		}
	}

	/// <summary>
	/// Countdown text. With 80 s and MyTime 5.4, revtime is 74.6, which rounds to 75 and shows
	/// "01:15". Abs shows an overrun of -3.2 as "00:03".
	/// </summary>
	void displayTime()
	{
		timertext.enabled = true;
		revtime = time_to_complete - MyTime;
		displaySeconds = Mathf.Abs (Mathf.RoundToInt (revtime) % 60);
		displayMinutes = Mathf.Abs (Mathf.RoundToInt (revtime) / 60);
		timertext.text = string.Format ("{0:00}:{1:00}", displayMinutes, displaySeconds);

	}

	/// <summary>
	/// Compares remaining bullets with required targets. If there are too few, it reuses the
	/// details popup as an upgrade prompt, freezes time and hides the gun.
	/// </summary>
	void CheckBullets()
	{
		if (NumofBullets < TargetCount) {
			okBtn.gameObject.SetActive (true);
			levelDatails.SetActive (true);
			levelDText.fontSize = Screen.width / 40;
			levelDText.text = "\t UPGRADE GUN \nYou Dont Have Enough \nBullets to Shoot Targets.";
			Time.timeScale = 0;
			GunHandle.Gun [GunHandle.CurrentGun].HideGun (true);
		}
	}

	/// <summary>
	/// Besides hiding HUD pieces, it mutes all audio globally and disables the RadarCamera found by
	/// name. showHud undoes each step.
	/// </summary>
	void HideHud()
	{
		HUDCanvas.SetActive (false);
		InGameAdIcon.SetActive (false);
		AudioListener.volume = 0;
		GunHandle.Gun [GunHandle.CurrentGun].HideGun (true);
		TargetTexture.gameObject.SetActive (false);
		targetText.gameObject.SetActive (false);
		TimerTexture.gameObject.SetActive (false);
		timertext.gameObject.SetActive (false);
		ScoreTexture.gameObject.SetActive (false);
		CoinsText.gameObject.SetActive (false);
		pauseBtn.gameObject.SetActive (false);
		MagTexture.gameObject.SetActive (false);
		MaggBulletsText.gameObject.SetActive (false);
		ZoomScopeNew.gameObject.SetActive (false);
		healthBg.gameObject.SetActive (false);
		healthGreen.gameObject.SetActive (false);
		healthred.gameObject.SetActive (false);
		GameObject.Find ("RadarCamera").GetComponent<Camera> ().enabled = false;
	}

	void showHud()
	{
		HUDCanvas.SetActive (true);
		InGameAdIcon.SetActive (true);
		AudioListener.volume = 1;
		GunHandle.Gun [GunHandle.CurrentGun].HideGun (false);
		TargetTexture.gameObject.SetActive (true);
		targetText.gameObject.SetActive (true);
		TimerTexture.gameObject.SetActive (true);
		timertext.gameObject.SetActive (true);
		ScoreTexture.gameObject.SetActive (true);
		CoinsText.gameObject.SetActive (true);
		pauseBtn.gameObject.SetActive (true);
		MagTexture.gameObject.SetActive (true);
		MaggBulletsText.gameObject.SetActive (true);
		ZoomScopeNew.gameObject.SetActive (true);
		healthBg.gameObject.SetActive (true);
		healthGreen.gameObject.SetActive (true);
		healthred.gameObject.SetActive (true);
		GameObject.Find ("RadarCamera").GetComponent<Camera> ().enabled = true;
	}

	/// <summary>
	/// Closes the details popup and restores the full HUD. It runs after the intro or after the
	/// delayed close.
	/// </summary>
	void hideLevelDetails()
	{
		levelDatails.SetActive (false);
		showHud ();
	}

	/// <summary>
	/// First-run tutorial: it reveals one HUD element at a time with a label. GUIText positions are
	/// viewport fractions from 0 to 1. The waits use scaled time, so the tutorial pauses while
	/// timeScale is 0.
	/// </summary>
	IEnumerator ShowIntroObjects() {

		HideHud ();
		yield return new WaitForSeconds (1f);
		introTextMask.gameObject.SetActive (true);
		introText.gameObject.SetActive (true);
		HUDCanvas.SetActive (true);
		InGameAdIcon.SetActive (true);
		introText.text = "SHOOT";
		introText.transform.position = (new Vector3 (.5f, .25f, 1f));
		yield return new WaitForSeconds (2f);
		ZoomScopeNew.gameObject.SetActive (true);
		introText.text = "ZOOM";
		introText.transform.position = (new Vector3 (.65f, .55f, 1f));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("RadarCamera").GetComponent<Camera> ().enabled = true;
		introText.text = "RADAR";
		introText.transform.position = (new Vector3 (.2f, .68f, 1f));
		yield return new WaitForSeconds (2f);
		TargetTexture.gameObject.SetActive (true);
		introText.text = "TARGET";
		introText.transform.position = (new Vector3 (.2f, .98f, 1f));
		yield return new WaitForSeconds (2f);
		healthBg.gameObject.SetActive (true);
		healthGreen.gameObject.SetActive (true);
		introText.text = "HEALTH";
		introText.transform.position = (new Vector3 (.2f, .898f, 1f));
		yield return new WaitForSeconds (2f);
		MagTexture.gameObject.SetActive (true);
		introText.text = "MAGAZINE";
		introText.transform.position = (new Vector3 (.4f, .3f, 1f));
		yield return new WaitForSeconds (2f);
		ScoreTexture.gameObject.SetActive (true);
		introText.text = "COINS";
		introText.fontSize = Screen.width / 20;
		introText.transform.position = (new Vector3 (.67f, .98f, 1f));

		// Removes the tutorial overlay. hideLevelDetails then brings back the elements that were
		// never revealed, such as the pause button.
		yield return new WaitForSeconds (2f);
		introTextMask.gameObject.SetActive (false);
		introText.gameObject.SetActive (false);
		Invoke ("hideLevelDetails", 1f);


	}

	/// <summary>
	/// Keeps the inset origin at 0,0 and scales both sides to the screen. A 236x68 button on
	/// 1920x1080 becomes 354 x 91.8 pixels.
	/// </summary>
	void GuiTextureSizer (GUITexture guitextureName, float textureWidth, float textureHeight) {
		guitextureName.pixelInset=new Rect (0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height*(textureHeight/buildTexPageHeight));
	}

	/// <summary>
	/// Both sides come from the width ratio. A 116 source on a 1920-wide screen gives 174 x 174.
	/// </summary>
	void GuiTextureSizerNew (GUITexture guitextureName, float textureWidth, float textureHeight) {
		guitextureName.pixelInset=new Rect (0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.width*(textureWidth/buildTexPageWidth));
	}

	/// <summary>
	/// uGUI version of the pause Home tap: it restores time and re-enables the BGMusic AudioSource
	/// before loading the menu scene.
	/// </summary>
	public void PauseHomeClicked() {

		Time.timeScale = 1;
		if (!mute.mute1) {
			AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
		}
		GameObject.Find ("BGMusic").GetComponent<AudioSource> ().enabled = true;
		Application.LoadLevel ("MenuNew");
	}

	/// <summary>
	/// uGUI resume: it closes the pause page and restores the HUD and audio.
	/// </summary>
	public void PauseResumeClicked() {
		Time.timeScale = 1;
		if (!mute.mute1) {
			AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
		}
		pausePage.gameObject.SetActive (false);
		showHud ();
	}

	/// <summary>
	/// Restarts time before reloading the scene named in LoadingCode.LevelToGo.
	/// </summary>
	public void PauseRestartClicked() {
		Time.timeScale = 1;
		if (!mute.mute1) {
			AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
		}
		Application.LoadLevel (LoadingCode.LevelToGo);
	}

	public void OnUpgrdeBuyClicked() {
		if (!mute.mute1) {
			AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
		}
		Application.LoadLevel ("GunselectionNew");
	}

	/// <summary>
	/// Closing the upgrade page is what restarts time when the details popup led here.
	/// </summary>
	public void OnUpgradeCloseClicked() {
		if (!mute.mute1) {
			AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
		}
		Time.timeScale = 1;
		upgradeGunPage.SetActive (false);
	}

	/// <summary>
	/// Same flow as the cross-button tap, but the non-tutorial HUD restore waits only 0.1 s.
	/// </summary>
	public void OnLevelDetailsContinueClicked() {
		if (!mute.mute1) {
			AudioSource.PlayClipAtPoint (Resources.Load ("BUTTON") as AudioClip, GameObject.Find ("BGMusic").transform.position);
		}
		if (GunSeleCtionNew.canUpgradeGun && !isBonusLevel) {
			upgradeGunPage.SetActive (true);
			levelDatails.SetActive (false);
		} else {
			Time.timeScale = 1;
			levelDatails.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("firstTime") == 0) {
			PlayerPrefs.SetInt ("firstTime", 1);
			StartCoroutine (ShowIntroObjects ());
		} else {
			Invoke ("hideLevelDetails", .1f);
		}
	}

	/// <summary>
	/// Requests a rewarded video for coins and logs the click to Firebase Analytics.
	/// </summary>
	public void OnInGameAdIconClicked() {
		Debug.Log("InGame Ad");
		AdsManager.Instance.ShowRewardedVideo (RewardType.Coins);
		FirebaseAnalyticsHandler.TrackEvent ("InGameAdIconClicked");
	}
}
