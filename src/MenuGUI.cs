/*
 * Runs the game's menu screens with Unity's immediate-mode GUI, and also handles menu music, saved
 * settings and track unlocks. Start loads or seeds PlayerPrefs for quality, mute, control style,
 * high score and one label per track, then starts a random playable track. Each OnGUI pass reads
 * the shared InGameUI.gameState and draws the matching screen. A button that changes screen sets
 * that state and starts ChangeState on inGameUI. A track is locked while its saved label is the
 * long locked text and unlocked once it is a short song name. The game-over screen rewrites those
 * labels, and the music list sees them only after Start runs again.
 */
using System.Collections;
using System;

[System.Serializable]
public class MenuGUI : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Set as GUI.skin at the top of each OnGUI pass, so font and alignment changes made through
	/// menuSkin or GUI.skin alter the same asset and carry over to later frames and screens.
	/// </summary>
	public UnityEngine.GUISkin menuSkin;
	public UnityEngine.GUISkin inGameSkin;
	[System.NonSerialized]
	public static double oldFixedDeltaTime;
	[System.NonSerialized]
	public static GameState gameState;
	/// <summary>
	/// Indices 0 and 1 are used: SetControlStyle shows both for button controls and hides both for
	/// tilt, and Start shrinks them on mid-sized screens.
	/// </summary>
	public UnityEngine.GameObject[] controlArray;
	public InGameUI inGameUI;
	/// <summary>
	/// Mirrors the Mute pref, where 1 means muted, and chooses which check box texture the two
	/// options screens draw.
	/// </summary>
	public bool muted;
	public UnityEngine.Texture2D chalkBoard;
	public UnityEngine.Texture2D checkBox;
	public UnityEngine.Texture2D checkBoxMarked;
	public UnityEngine.Texture2D black;
	public UnityEngine.Texture2D title;
	public UnityEngine.Texture2D blackTrans;
	public UnityEngine.GameObject musicPlayer;
	public UnityEngine.Font chalkFontBiggest;
	public UnityEngine.Font chalkFontBig;
	public UnityEngine.Font chalkFontMedium;
	public UnityEngine.Font chalkFontMediumBig;
	public UnityEngine.Font chalkFontMediumSmall;
	public UnityEngine.Color titleColor;
	public UnityEngine.GUISkin blankSkin;
	/// <summary>
	/// Clips indexed by track number 1 to 12, the same numbers used by trackList and the
	/// ChangeTrack arguments.
	/// </summary>
	public UnityEngine.AudioClip[] musicArray;
	public UnityEngine.GameObject menuFx;
	public UnityEngine.GameObject tutorialObject;
	private bool inertia;
	/// <summary>
	/// Set together with trackUnlocked by UnlockTrack and never cleared in this class, so the
	/// unlock popup can appear at most once per scene load.
	/// </summary>
	private bool runOnce;
	private int randomTrack;
	/// <summary>
	/// Entry i is true when RandomizeTrack may play track i. Entry 0 stays false and is never
	/// drawn, since Range(1, 13) yields 1 to 12.
	/// </summary>
	private bool[] trackList;
	private bool shuffle;
	[System.NonSerialized]
	public static bool randomizing;
	private string[] gameOverBlurb;
	private string displayBlurb;
	/// <summary>
	/// Quality as 1 Low, 2 Medium or 3 High, one more than Unity's quality level index.
	/// </summary>
	private int quality;
	private string qualityName;
	/// <summary>
	/// Latch so ScoreCheckIn waits and posts only once per scene load, even though the game-over
	/// screen starts it on every pass.
	/// </summary>
	private bool checkIn;
	/// <summary>
	/// Latch so UploadScore submits only once per scene load.
	/// </summary>
	private bool scoreUploaded;
	public UnityEngine.Texture2D checkInTex;
	public UnityEngine.Texture2D leaderTex;
	/// <summary>
	/// While true, the game-over screen shows the unlock popup and draws its buttons as plain
	/// labels. The popup's OK button clears it.
	/// </summary>
	private bool trackUnlocked;
	public Fade fadeScript;
	[System.NonSerialized]
	public static bool paused;
	private string shineText;
	private string getLikeMeText;
	private string anthemText;
	private string towerText;
	private string lazarusText;
	private string rememberText;
	private string wassupText;
	private string onlyText;
	private string hulaText;
	[System.NonSerialized]
	public static int highScore;
	[System.NonSerialized]
	public static int tutorial;
	/// <summary>
	/// Scroll offset of the music selection list, written both by GUI.BeginScrollView and by the
	/// touch handling in Update.
	/// </summary>
	public UnityEngine.Vector2 scrollViewVector;
	/// <summary>
	/// Last drag speed in pixels per second. A nonzero value means Update keeps coasting the list.
	/// </summary>
	private float scrollVelocity;
	/// <summary>
	/// Real time of the last Moved touch, which is the start of the inertia fade.
	/// </summary>
	private float timeTouchPhaseEnded;
	private float previousDelta;
	private float inertiaDuration;
	public MenuGUI()
	{
		// Default values. Values saved on the component in the scene replace serialized fields
		// such as musicArray and scrollViewVector when Unity loads it.
		this.musicArray = new UnityEngine.AudioClip[20];
		this.scrollViewVector = UnityEngine.Vector2.zero;
		this.inertiaDuration = 0.5f;
	}
	public virtual void Awake()
	{
		// Awake runs before Start and before any OnGUI pass, so the library is loaded before the
		// menu makes check-in, leaderboard or score calls.
		HeyzapLib.load("YOUR_HEYZAP_APP_ID");
	}
	/// <summary>
	/// Runs once per scene load. Restart reloads level 0, so latches reset and freshly unlocked
	/// labels are read back from prefs here.
	/// </summary>
	public virtual void Start()
	{
		this.quality = 2;
		this.checkIn = false;
		this.scoreUploaded = false;
		MenuGUI.highScore = 0;
		this.runOnce = false;
		this.trackUnlocked = false;
		// Screen width in inches. When Screen.dpi is 0 the result is infinite, which skips the
		// resize. For example, 2048 px at 264 dpi is about 7.8 inches, inside the range, so both
		// controls shrink to two thirds of their scale.
		float screenInches = UnityEngine.Screen.width / UnityEngine.Screen.dpi;
		if (!(screenInches < 6) && !(screenInches > 12))
		{
			int i = 0;
			while (i < 2)
			{
				UnityEngine.Vector3 localScale = this.controlArray[i].transform.localScale;
				localScale.x /= 1.5f;
				localScale.y /= 1.5f;
				this.controlArray[i].transform.localScale = localScale;
				i++;
			}
			// After the shrink, control 0 moves to x 0.8 and control 1 to x 0.2.
			UnityEngine.Vector3 position = this.controlArray[0].transform.position;
			position.x = 0.8f;
			this.controlArray[0].transform.position = position;
			UnityEngine.Vector3 position2 = this.controlArray[1].transform.position;
			position2.x = 0.2f;
			this.controlArray[1].transform.position = position2;
		}
		// UnpauseGame restores this value after PauseGame sets the physics step to 0.
		MenuGUI.oldFixedDeltaTime = 0.02f;
		// Shown on the game-over screen until RandomizeGameOverBlurb picks another message. It
		// equals the second entry of gameOverBlurb.
		this.displayBlurb = "It's not over unless you quit. Keep On Movin' and try again.";
		// Tracks 1 to 3 start playable. Entries 4 to 12 are set from the stored labels further
		// down.
		this.trackList = new bool[]
		{
			false,
			true,
			true,
			true,
			false,
			false,
			false,
			false,
			false,
			false,
			false,
			false,
			false
		};
		// A missing or different Reset marker deletes every saved pref, then stores 3 so later
		// launches keep their data. Changing the 3 would wipe saved progress on the next start.
		if (!UnityEngine.PlayerPrefs.HasKey("Reset") || UnityEngine.PlayerPrefs.GetInt("Reset") != 3)
		{
			UnityEngine.PlayerPrefs.DeleteAll();
			UnityEngine.PlayerPrefs.SetInt("Reset", 3);
		}
		// Each label gets its locked text only when absent, so a song name written at game over
		// survives later launches. The length test below and the equality tests in the music list
		// both depend on these exact strings.
		if (!UnityEngine.PlayerPrefs.HasKey("Lazarus Text"))
		{
			UnityEngine.PlayerPrefs.SetString("Lazarus Text", "Locked Track------------------3000 Points Needed");
		}
		if (!UnityEngine.PlayerPrefs.HasKey("Remember Text"))
		{
			UnityEngine.PlayerPrefs.SetString("Remember Text", "Locked Track------------------5000 Points Needed");
		}
		if (!UnityEngine.PlayerPrefs.HasKey("Wassup Text"))
		{
			UnityEngine.PlayerPrefs.SetString("Wassup Text", "Locked Track------------------2000 Points Needed");
		}
		if (!UnityEngine.PlayerPrefs.HasKey("Only Text"))
		{
			UnityEngine.PlayerPrefs.SetString("Only Text", "Locked Track-----------------15000 Points Needed");
		}
		if (!UnityEngine.PlayerPrefs.HasKey("Hula Text"))
		{
			UnityEngine.PlayerPrefs.SetString("Hula Text", "Locked Track-----------------12000 Points Needed");
		}
		if (!UnityEngine.PlayerPrefs.HasKey("Shine Text"))
		{
			UnityEngine.PlayerPrefs.SetString("Shine Text", "Locked Track------------------8000 Points Needed");
		}
		if (!UnityEngine.PlayerPrefs.HasKey("GetLikeMe Text"))
		{
			UnityEngine.PlayerPrefs.SetString("GetLikeMe Text", "Locked Track------------------4000 Points Needed");
		}
		if (!UnityEngine.PlayerPrefs.HasKey("Anthem Text"))
		{
			UnityEngine.PlayerPrefs.SetString("Anthem Text", "Locked Track------------------6500 Points Needed");
		}
		if (!UnityEngine.PlayerPrefs.HasKey("Tower Text"))
		{
			UnityEngine.PlayerPrefs.SetString("Tower Text", "Locked Track-----------------25000 Points Needed");
		}
		if (!UnityEngine.PlayerPrefs.HasKey("High Score"))
		{
			// A fresh install starts with a best score of 500.
			UnityEngine.PlayerPrefs.SetInt("High Score", 500);
		}
		if (!UnityEngine.PlayerPrefs.HasKey("Tutorial"))
		{
			UnityEngine.PlayerPrefs.SetInt("Tutorial", 1);
		}
		// On first run mute is stored as off. Otherwise a saved 1 silences the global
		// AudioListener.
		if (!UnityEngine.PlayerPrefs.HasKey("Mute"))
		{
			UnityEngine.PlayerPrefs.SetInt("Mute", 0);
		}
		else
		{
			if (UnityEngine.PlayerPrefs.GetInt("Mute") == 1)
			{
				this.muted = true;
				UnityEngine.AudioListener.volume = 0;
			}
		}
		// A saved 1 calls SetControlStyle(1). A saved 0 or a first run calls nothing, which leaves
		// the controls and InGameUI.controlStyle as they were.
		if (!UnityEngine.PlayerPrefs.HasKey("Control Style"))
		{
			UnityEngine.PlayerPrefs.SetInt("Control Style", 0);
		}
		else
		{
			if (UnityEngine.PlayerPrefs.GetInt("Control Style") == 1)
			{
				this.SetControlStyle(1);
			}
		}
		if (!UnityEngine.PlayerPrefs.HasKey("Quality Level"))
		{
			UnityEngine.PlayerPrefs.SetInt("Quality Level", 2);
		}
		this.quality = UnityEngine.PlayerPrefs.GetInt("Quality Level");
		// A stored value outside 1 to 3 leaves qualityName unchanged, which is null on a fresh
		// load.
		switch (this.quality)
		{
		case 1:
			this.qualityName = "Low";
			break;
		case 2:
			this.qualityName = "Medium";
			break;
		case 3:
			this.qualityName = "High";
			break;
		}
		// Unity's level index is quality minus one, so Medium (2) means level 1. The options
		// buttons step levels relative to the current one, so they rely on this alignment having
		// been done. The true argument also applies expensive changes.
		if (UnityEngine.QualitySettings.GetQualityLevel() != this.quality - 1)
		{
			UnityEngine.QualitySettings.SetQualityLevel(this.quality - 1, true);
		}
		this.shineText = UnityEngine.PlayerPrefs.GetString("Shine Text");
		this.getLikeMeText = UnityEngine.PlayerPrefs.GetString("GetLikeMe Text");
		this.anthemText = UnityEngine.PlayerPrefs.GetString("Anthem Text");
		this.towerText = UnityEngine.PlayerPrefs.GetString("Tower Text");
		this.lazarusText = UnityEngine.PlayerPrefs.GetString("Lazarus Text");
		this.rememberText = UnityEngine.PlayerPrefs.GetString("Remember Text");
		this.wassupText = UnityEngine.PlayerPrefs.GetString("Wassup Text");
		this.onlyText = UnityEngine.PlayerPrefs.GetString("Only Text");
		this.hulaText = UnityEngine.PlayerPrefs.GetString("Hula Text");
		MenuGUI.highScore = UnityEngine.PlayerPrefs.GetInt("High Score");
		// Set to 1 on every load, whatever the Tutorial pref holds.
		MenuGUI.tutorial = 1;
		// Indexed like trackList. Slots 0 to 3 are null so the loop leaves tracks 1 to 3 at their
		// initial values.
		string[] trackLabels = new string[]
		{
			null,
			null,
			null,
			null,
			this.wassupText,
			this.lazarusText,
			this.getLikeMeText,
			this.rememberText,
			this.anthemText,
			this.shineText,
			this.hulaText,
			this.onlyText,
			this.towerText
		};
		for (int i = 1; i < 13; i++)
		{
			if (trackLabels[i] != null)
			{
				// A long label is the locked text and a short one is a song name. For example,
				// Wassup World has 12 characters, so track 4 becomes playable.
				if (trackLabels[i].Length >= 25)
				{
					this.trackList[i] = false;
				}
				else
				{
					this.trackList[i] = true;
				}
			}
			// Cleared on each pass of the loop; only the value left after the loop matters.
			MenuGUI.randomizing = false;
		}
		// StartCoroutine runs RandomizeTrack up to its first yield right away. A locked pick
		// clears randomizing without playing, so the loop tries another index. A playable pick
		// yields during a fade with randomizing still true, which ends the loop. Tracks 1 to 3 are
		// playable, so a pick takes about four tries at most on average.
		while (!this.audio.isPlaying && !MenuGUI.randomizing)
		{
			this.StartCoroutine_Auto(this.RandomizeTrack());
		}
		// Twelve messages, which matches Range(0, 12) in RandomizeGameOverBlurb.
		this.gameOverBlurb = new string[]
		{
			"Get Ya Mind Right and you can #ShineRightNow!",
			"It's not over unless you quit. Keep On Movin' and try again.",
			"It's okay to make mistakes. But it's better if you learn from them.\nPeep game and go harder next time.",
			"Dreaming in 3D requires all your attention. Don't get caught off guard.",
			"Good is the enemy of great. Be great.",
			"Fears and regret or cheers and success. The choice is yours.",
			"Get up, get in the game and grind and get it.",
			"You're only gonna achieve what you dare to believe. Dream Big.\nDream in 3D.",
			"Dreaming in 3D means transforming your dreams into reality. #DreamIn3D",
			"If you fail to plan, you plan to fail. Plan, plot and strategize your way to success.",
			"Success is a destination. You determine if you get there by the choices you make.",
			"Life is the sum total of the choices we make. If you want better results, make better choices."
		};
	}
	/// <summary>
	/// Runs every frame on every screen and moves scrollViewVector by touch drags and by inertia.
	/// The inertia timing uses real time, so it keeps working while Time.timeScale is near zero.
	/// </summary>
	public virtual void Update()
	{
		if (this.scrollVelocity != 0)
		{
			// Progress is measured in inertia durations since the last move. For example, 0.1 s
			// after release with the 0.5 s default, progress is 0.2 and velocity is 80 percent of
			// the release speed.
			float progress = (UnityEngine.Time.realtimeSinceStartup - this.timeTouchPhaseEnded) / this.inertiaDuration;
			float velocity = UnityEngine.Mathf.Lerp(this.scrollVelocity, 0, progress);
			// Each frame adds velocity times a fixed 0.02, not the real frame time. At 1875 px/s
			// that adds 37.5 px on the first frame.
			this.scrollViewVector.y = this.scrollViewVector.y + velocity * 0.02f;
			// Progress is compared with inertiaDuration itself. With 0.5, coasting stops 0.25 s
			// after the last move, at half the release speed.
			if (progress >= this.inertiaDuration)
			{
				UnityEngine.Debug.Log("stop scrolling");
				this.scrollVelocity = 0;
				// Returning here skips touch handling for this one frame.
				return;
			}
		}
		UnityEngine.Touch[] touches = UnityEngine.Input.touches;
		for (int i = 0; i < touches.Length; i++)
		{
			UnityEngine.Touch touch = touches[i];
			// A new touch cancels any coasting.
			if (touch.phase == UnityEngine.TouchPhase.Began)
			{
				this.previousDelta = 0;
				this.scrollVelocity = 0;
			}
			else
			{
				if (touch.phase == UnityEngine.TouchPhase.Canceled)
				{
					this.previousDelta = 0;
				}
				else
				{
					if (touch.phase == UnityEngine.TouchPhase.Moved)
					{
						// The list moves by the raw screen-pixel delta, not scaled by the
						// 1920x1080 GUI matrix. Each move also resets the speed and start time
						// that the inertia code above uses.
						this.previousDelta = touch.deltaPosition.y;
						this.scrollViewVector.y = this.scrollViewVector.y + touch.deltaPosition.y;
						// Speed in pixels per second. For example, 30 px over 0.016 s is 1875
						// px/s.
						this.scrollVelocity = touch.deltaPosition.y / UnityEngine.Mathf.Abs(touch.deltaTime);
						this.timeTouchPhaseEnded = UnityEngine.Time.realtimeSinceStartup;
					}
					else
					{
						if (touch.phase == UnityEngine.TouchPhase.Ended)
						{
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Immediate-mode GUI that may run several times per frame. The same pass draws the screen for
	/// the current state and handles its clicks.
	/// </summary>
	public virtual void OnGUI()
	{
		// Maps a 1920x1080 layout onto the real screen. On 1280x720 both axes scale by two thirds,
		// so a 400-unit button is about 267 px wide.
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, new UnityEngine.Vector3(UnityEngine.Screen.width / 1920f, UnityEngine.Screen.height / 1080f, 1f));
		UnityEngine.GUI.skin = this.menuSkin;
		// The state lives in InGameUI.gameState, not in MenuGUI.gameState.
		GameState state = InGameUI.gameState;
		switch (state)
		{
		case GameState.MainMenu:
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1920, 1080), this.chalkBoard, UnityEngine.ScaleMode.StretchToFill, false, 0);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 75, 1920, 1080), this.title, UnityEngine.ScaleMode.StretchToFill, true, 0);
			// GUI.skin is menuSkin, so setting the font here affects every control drawn after it.
			this.menuSkin.font = this.chalkFontBig;
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleCenter;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(35, 900, 450, 170), "Options"))
			{
				InGameUI.gameState = GameState.OptionsMenu;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.UpperLeft;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(20, 35, 650, 100), "About DrameTix"))
			{
				InGameUI.gameState = GameState.AboutDrameTixMenu;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.LowerRight;
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleCenter;
			this.menuSkin.font = this.chalkFontBiggest;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(560, 600, 800, 300), "Start Game"))
			{
				InGameUI.gameState = GameState.MusicSelectionMenu;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			this.menuSkin.font = this.chalkFontBig;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(635, 900, 650, 170), "Music Player"))
			{
				InGameUI.gameState = GameState.MusicPlayerMenu;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1440, 900, 450, 170), "Credits"))
			{
				InGameUI.gameState = GameState.CreditsMenu;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			this.menuSkin.font = this.chalkFontMediumSmall;
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleLeft;
			// The button takes the texture's pixel size, measured in the 1920x1080 layout.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1665, 245, this.checkInTex.width, this.checkInTex.height), this.checkInTex))
			{
				HeyzapLib.checkin();
			}
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.UpperRight;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1450, 20, this.leaderTex.width, this.leaderTex.height), this.leaderTex))
			{
				HeyzapLib.showLeaderboards("YOUR_LEADERBOARD_ID");
			}
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleCenter;
			this.menuSkin.font = this.chalkFontBig;
			break;
		case GameState.Game:
			break;
		case GameState.GameOver:
		{
			// The full-screen box uses inGameSkin's box style behind the chalkboard panel. The
			// menu skin then returns for the text.
			UnityEngine.GUI.skin = this.inGameSkin;
			UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, 1920, 1080), string.Empty);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(200, 103, 1520, 880), this.chalkBoard, UnityEngine.ScaleMode.StretchToFill, false, 0);
			UnityEngine.GUI.skin = this.menuSkin;
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleCenter;
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.MiddleCenter;
			this.menuSkin.font = this.chalkFontBig;
			// The product is truncated toward zero. For example, a final score of 1234 with GPA
			// 3.5 gives 4319.
			int score = (int)(GPAUpdate.finalScore * InGameUI.GPA);
			// After the first pass highScore equals score, so this branch and its label repeat on
			// every pass, and a tie with the old best counts too. Both branches hand UploadScore
			// the same value.
			if (score >= MenuGUI.highScore)
			{
				MenuGUI.highScore = score;
				UnityEngine.GUI.Label(new UnityEngine.Rect(535, 200, 800, 200), "NEW HIGHSCORE!!");
				this.UploadScore(MenuGUI.highScore);
			}
			else
			{
				this.UploadScore(score);
			}
			// Started on every pass, but the checkIn latch makes only the first start wait and
			// post.
			this.StartCoroutine_Auto(this.ScoreCheckIn(2));
			// highScore was just raised to score, so every threshold at or below it whose track
			// was still locked at this scene load is written again each frame. UnlockTrack turns
			// the popup on only for the first call in this scene load.
			if (score >= MenuGUI.highScore)
			{
				// For example, with all tracks locked, a score of 5200 unlocks the tracks at 2000,
				// 3000, 4000 and 5000 in one pass.
				if (MenuGUI.highScore >= 2000 && this.wassupText.Length >= 25)
				{
					UnityEngine.PlayerPrefs.SetString("Wassup Text", "Wassup World");
					this.UnlockTrack();
				}
				if (MenuGUI.highScore >= 3000 && this.lazarusText.Length >= 25)
				{
					UnityEngine.PlayerPrefs.SetString("Lazarus Text", "Lazarus");
					this.UnlockTrack();
				}
				if (MenuGUI.highScore >= 4000 && this.getLikeMeText.Length >= 25)
				{
					UnityEngine.PlayerPrefs.SetString("GetLikeMe Text", "Get Like Me");
					this.UnlockTrack();
				}
				if (MenuGUI.highScore >= 5000 && this.rememberText.Length >= 25)
				{
					UnityEngine.PlayerPrefs.SetString("Remember Text", "I Remember");
					this.UnlockTrack();
				}
				if (MenuGUI.highScore >= 6500 && this.anthemText.Length >= 25)
				{
					UnityEngine.PlayerPrefs.SetString("Anthem Text", "The Anthem");
					this.UnlockTrack();
				}
				if (MenuGUI.highScore >= 8000 && this.shineText.Length >= 25)
				{
					UnityEngine.PlayerPrefs.SetString("Shine Text", "#ShineRightNow");
					this.UnlockTrack();
				}
				if (MenuGUI.highScore >= 12000 && this.hulaText.Length >= 25)
				{
					UnityEngine.PlayerPrefs.SetString("Hula Text", "Do That Hula Hoop");
					this.UnlockTrack();
				}
				if (MenuGUI.highScore >= 15000 && this.onlyText.Length >= 25)
				{
					UnityEngine.PlayerPrefs.SetString("Only Text", "I Can Only Be Me");
					this.UnlockTrack();
				}
				if (MenuGUI.highScore >= 25000 && this.towerText.Length >= 25)
				{
					UnityEngine.PlayerPrefs.SetString("Tower Text", "Tower to Tower");
					this.UnlockTrack();
				}
			}
			this.menuSkin.font = this.chalkFontMedium;
			UnityEngine.GUI.Label(new UnityEngine.Rect(310, 400, 1300, 400), this.displayBlurb);
			this.menuSkin.font = this.chalkFontBig;
			UnityEngine.GUI.Label(new UnityEngine.Rect(535, 80, 800, 200), "Score = " + score);
			// With no popup pending, Restart and the links are live buttons. Otherwise the branch
			// below draws them as labels with the popup on top.
			if (!this.trackUnlocked)
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(760, 750, 400, 200), "Restart"))
				{
					// The only place the best score is persisted. When this game set a new best,
					// highScore already equals score.
					if (score >= MenuGUI.highScore)
					{
						UnityEngine.PlayerPrefs.SetInt("High Score", score);
					}
					// Time settings persist across scene loads, so time scale and the physics step
					// are restored before LoadLevel.
					this.UnpauseGame();
					UnityEngine.Application.LoadLevel(0);
				}
				this.menuSkin.font = this.chalkFontMedium;
				UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleRight;
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1310, 800, 350, 100), "More Tracks"))
				{
					UnityEngine.Application.OpenURL("http://www.studio-site.example/music.htm");
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1490, 156, 160, 100), "Book"))
				{
					UnityEngine.Application.OpenURL("http://www.studio-site.example/book.htm");
				}
				UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleLeft;
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(250, 800, 200, 100), "Website"))
				{
					UnityEngine.Application.OpenURL("http://www.studio-site.example");
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(250, 156, 180, 100), "Movie"))
				{
					UnityEngine.Application.OpenURL("https://vimeo.com/drametix");
				}
				break;
			}
			// Labels in the same spots and fonts keep the screen looking the same but unclickable.
			// The box and panel drawn after them layer the popup on top.
			this.menuSkin.font = this.chalkFontBig;
			UnityEngine.GUI.Label(new UnityEngine.Rect(760, 750, 400, 200), "Restart");
			this.menuSkin.font = this.chalkFontMedium;
			UnityEngine.GUI.Label(new UnityEngine.Rect(1310, 800, 350, 100), "More Tracks");
			UnityEngine.GUI.Label(new UnityEngine.Rect(1490, 156, 160, 100), "Book");
			UnityEngine.GUI.Label(new UnityEngine.Rect(250, 156, 180, 100), "Movie");
			UnityEngine.GUI.Label(new UnityEngine.Rect(250, 800, 200, 100), "Website");
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.MiddleCenter;
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleCenter;
			UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, 1920, 1080), string.Empty);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(515, 280, 820, 420), this.chalkBoard, UnityEngine.ScaleMode.StretchToFill, false, 0);
			UnityEngine.GUI.Label(new UnityEngine.Rect(535, 220, 800, 400), "Congratulations!\nYou just unlocked a new track!");
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(860, 600, 200, 100), "OK"))
			{
				// runOnce stays set, so the popup does not come back before the next scene load.
				this.trackUnlocked = false;
			}
			break;
		}
		case GameState.PauseMenu:
			UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, 1920, 1080), string.Empty);
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(485, 215, 950, 650), this.chalkBoard, UnityEngine.ScaleMode.StretchToFill, false, 0);
			this.menuSkin.font = this.chalkFontBig;
			// Called on every pass while this screen shows; pausing an already paused source
			// leaves it paused.
			this.audio.Pause();
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(760, 450, 400, 200), "Options"))
			{
				InGameUI.gameState = GameState.PauseOptionsMenu;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(760, 650, 400, 200), "Restart"))
			{
				this.UnpauseGame();
				UnityEngine.Application.LoadLevel(0);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(760, 250, 400, 200), "Resume"))
			{
				// Sets the flag, resumes the music where it paused and restores time before
				// switching state.
				InGameUI.fromPause = true;
				this.audio.Play();
				this.UnpauseGame();
				InGameUI.gameState = GameState.Game;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			break;
		// Same controls as OptionsMenu except that Back returns to PauseMenu. A change to one of
		// these screens has to be made in both.
		case GameState.PauseOptionsMenu:
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1920, 1080), this.chalkBoard, UnityEngine.ScaleMode.StretchToFill, false, 0);
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleLeft;
			if (!this.muted)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1642, 505, 128, 128), this.checkBox, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			}
			else
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1642, 505, 128, 128), this.checkBoxMarked, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			}
			// Upper box at y 695 is marked for tilt, lower box at y 870 for buttons.
			if (InGameUI.controlStyle != ControlStyle.Tilt)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1642, 695, 128, 128), this.checkBox, UnityEngine.ScaleMode.ScaleToFit, true, 0);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1642, 870, 128, 128), this.checkBoxMarked, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			}
			else
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1642, 695, 128, 128), this.checkBoxMarked, UnityEngine.ScaleMode.ScaleToFit, true, 0);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1642, 870, 128, 128), this.checkBox, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			}
			// Cycles 1 to 2 to 3 and back to 1 by stepping Unity's level: one step up, or two
			// steps down from High. The steps are relative, so they assume the alignment Start
			// made. For example, Medium at level 1 becomes High at level 2.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(150, 340, 400, 200), "Quality"))
			{
				int currentQuality = this.quality;
				if (currentQuality != 1)
				{
					if (currentQuality != 2)
					{
						if (currentQuality == 3)
						{
							UnityEngine.QualitySettings.DecreaseLevel(true);
							UnityEngine.QualitySettings.DecreaseLevel(true);
							this.quality = 1;
							this.qualityName = "Low";
							UnityEngine.PlayerPrefs.SetInt("Quality Level", 1);
						}
					}
					else
					{
						UnityEngine.QualitySettings.IncreaseLevel(true);
						this.quality = 3;
						this.qualityName = "High";
						UnityEngine.PlayerPrefs.SetInt("Quality Level", 3);
					}
				}
				else
				{
					UnityEngine.QualitySettings.IncreaseLevel(true);
					this.quality = 2;
					this.qualityName = "Medium";
					UnityEngine.PlayerPrefs.SetInt("Quality Level", 2);
				}
			}
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleCenter;
			// The caption shows the current quality name, and a press runs the same cycle as the
			// Quality button.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1485, 340, 400, 200), this.qualityName))
			{
				int currentQuality = this.quality;
				if (currentQuality != 1)
				{
					if (currentQuality != 2)
					{
						if (currentQuality == 3)
						{
							UnityEngine.QualitySettings.DecreaseLevel(true);
							UnityEngine.QualitySettings.DecreaseLevel(true);
							this.quality = 1;
							this.qualityName = "Low";
							UnityEngine.PlayerPrefs.SetInt("Quality Level", 1);
						}
					}
					else
					{
						UnityEngine.QualitySettings.IncreaseLevel(true);
						this.quality = 3;
						this.qualityName = "High";
						UnityEngine.PlayerPrefs.SetInt("Quality Level", 3);
					}
				}
				else
				{
					UnityEngine.QualitySettings.IncreaseLevel(true);
					this.quality = 2;
					this.qualityName = "Medium";
					UnityEngine.PlayerPrefs.SetInt("Quality Level", 2);
				}
			}
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleLeft;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(150, 680, 885, 200), "Tilt Controls"))
			{
				this.SetControlStyle(0);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(150, 850, 885, 200), "Button Controls"))
			{
				this.SetControlStyle(1);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(80, 50, 300, 200), "Back"))
			{
				InGameUI.gameState = GameState.PauseMenu;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			// Toggles the global listener volume between 0 and 1 and saves the choice.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(150, 510, 300, 200), "Mute"))
			{
				if (!this.muted)
				{
					UnityEngine.AudioListener.volume = 0;
					this.muted = true;
					UnityEngine.PlayerPrefs.SetInt("Mute", 1);
				}
				else
				{
					UnityEngine.AudioListener.volume = 1;
					this.muted = false;
					UnityEngine.PlayerPrefs.SetInt("Mute", 0);
				}
			}
			// Caption-less blankSkin buttons sit over the check box images so that tapping a box
			// acts like its text button. GUI.skin stays blankSkin until the next pass sets it
			// back.
			UnityEngine.GUI.skin = this.blankSkin;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1612, 680, 158, 168), string.Empty))
			{
				this.SetControlStyle(0);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1612, 860, 158, 168), string.Empty))
			{
				this.SetControlStyle(1);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1612, 495, 158, 158), string.Empty))
			{
				if (!this.muted)
				{
					UnityEngine.AudioListener.volume = 0;
					this.muted = true;
					UnityEngine.PlayerPrefs.SetInt("Mute", 1);
				}
				else
				{
					UnityEngine.AudioListener.volume = 1;
					this.muted = false;
					UnityEngine.PlayerPrefs.SetInt("Mute", 0);
				}
			}
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleCenter;
			break;
		case GameState.MusicPlayerMenu:
			break;
		case GameState.AboutDrameTixMenu:
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1920, 1080), this.chalkBoard, UnityEngine.ScaleMode.StretchToFill, false, 0);
			this.menuSkin.font = this.chalkFontBig;
			// These label alignments change the shared skin and persist into later passes.
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.UpperCenter;
			UnityEngine.GUI.Label(new UnityEngine.Rect(470, 250, 900, 850), "About DrameTix");
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.UpperLeft;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(80, 20, 300, 200), "Back"))
			{
				InGameUI.gameState = GameState.MainMenu;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			this.menuSkin.font = this.chalkFontMedium;
			string aboutText = "        Imagine being born into poverty...without a mother or father.  "
				+ "Picture growing up in the ghetto, surrounded by drugs and murder.  "
				+ "Visualize being locked in the Texas state penitentiary but then..."
				+ "See yourself going against all odds and graduating from one of the nation's "
				+ "top universities.\n\n        This was DrameTix's life.   Now He's a MUSIC ARTIST.  "
				+ "A FILMMAKER. A SPEAKER.  ACTOR. And an AUTHOR.  From being featured on "
				+ "MTV in New York to working in Hollywood, California, this Texas born "
				+ "artist and entrepreneur is determined to make his dreams a reality and "
				+ "Dream in 3D. And help others do the same.";
			UnityEngine.GUI.Label(new UnityEngine.Rect(60, 440, 1830, 850), aboutText);
			break;
		// Same controls as PauseOptionsMenu except that Back returns to MainMenu.
		case GameState.OptionsMenu:
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1920, 1080), this.chalkBoard, UnityEngine.ScaleMode.StretchToFill, false, 0);
			this.menuSkin.font = this.chalkFontBig;
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleLeft;
			if (!this.muted)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1642, 505, 128, 128), this.checkBox, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			}
			else
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1642, 505, 128, 128), this.checkBoxMarked, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			}
			if (InGameUI.controlStyle != ControlStyle.Tilt)
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1642, 695, 128, 128), this.checkBox, UnityEngine.ScaleMode.ScaleToFit, true, 0);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1642, 870, 128, 128), this.checkBoxMarked, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			}
			else
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1642, 695, 128, 128), this.checkBoxMarked, UnityEngine.ScaleMode.ScaleToFit, true, 0);
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1642, 870, 128, 128), this.checkBox, UnityEngine.ScaleMode.ScaleToFit, true, 0);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(150, 340, 400, 200), "Quality"))
			{
				int currentQuality = this.quality;
				if (currentQuality != 1)
				{
					if (currentQuality != 2)
					{
						if (currentQuality == 3)
						{
							UnityEngine.QualitySettings.DecreaseLevel(true);
							UnityEngine.QualitySettings.DecreaseLevel(true);
							this.quality = 1;
							this.qualityName = "Low";
							UnityEngine.PlayerPrefs.SetInt("Quality Level", 1);
						}
					}
					else
					{
						UnityEngine.QualitySettings.IncreaseLevel(true);
						this.quality = 3;
						this.qualityName = "High";
						UnityEngine.PlayerPrefs.SetInt("Quality Level", 3);
					}
				}
				else
				{
					UnityEngine.QualitySettings.IncreaseLevel(true);
					this.quality = 2;
					this.qualityName = "Medium";
					UnityEngine.PlayerPrefs.SetInt("Quality Level", 2);
				}
			}
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleCenter;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1485, 340, 400, 200), this.qualityName))
			{
				int currentQuality = this.quality;
				if (currentQuality != 1)
				{
					if (currentQuality != 2)
					{
						if (currentQuality == 3)
						{
							UnityEngine.QualitySettings.DecreaseLevel(true);
							UnityEngine.QualitySettings.DecreaseLevel(true);
							this.quality = 1;
							this.qualityName = "Low";
							UnityEngine.PlayerPrefs.SetInt("Quality Level", 1);
						}
					}
					else
					{
						UnityEngine.QualitySettings.IncreaseLevel(true);
						this.quality = 3;
						this.qualityName = "High";
						UnityEngine.PlayerPrefs.SetInt("Quality Level", 3);
					}
				}
				else
				{
					UnityEngine.QualitySettings.IncreaseLevel(true);
					this.quality = 2;
					this.qualityName = "Medium";
					UnityEngine.PlayerPrefs.SetInt("Quality Level", 2);
				}
			}
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleLeft;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(150, 680, 885, 200), "Tilt Controls"))
			{
				this.SetControlStyle(0);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(150, 850, 885, 200), "Button Controls"))
			{
				this.SetControlStyle(1);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(80, 20, 300, 200), "Back"))
			{
				InGameUI.gameState = GameState.MainMenu;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(150, 510, 300, 200), "Mute"))
			{
				if (!this.muted)
				{
					UnityEngine.AudioListener.volume = 0;
					this.muted = true;
					UnityEngine.PlayerPrefs.SetInt("Mute", 1);
				}
				else
				{
					UnityEngine.AudioListener.volume = 1;
					this.muted = false;
					UnityEngine.PlayerPrefs.SetInt("Mute", 0);
				}
			}
			UnityEngine.GUI.skin = this.blankSkin;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1612, 680, 158, 168), string.Empty))
			{
				this.SetControlStyle(0);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1612, 860, 158, 168), string.Empty))
			{
				this.SetControlStyle(1);
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(1612, 495, 158, 158), string.Empty))
			{
				if (!this.muted)
				{
					UnityEngine.AudioListener.volume = 0;
					this.muted = true;
					UnityEngine.PlayerPrefs.SetInt("Mute", 1);
				}
				else
				{
					UnityEngine.AudioListener.volume = 1;
					this.muted = false;
					UnityEngine.PlayerPrefs.SetInt("Mute", 0);
				}
			}
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleCenter;
			break;
		case GameState.CreditsMenu:
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1920, 1080), this.chalkBoard, UnityEngine.ScaleMode.StretchToFill, false, 0);
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleLeft;
			this.menuSkin.font = this.chalkFontBig;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(80, 20, 300, 200), "Back"))
			{
				InGameUI.gameState = GameState.MainMenu;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			this.menuSkin.font = this.chalkFontMediumSmall;
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.MiddleCenter;
			// Names and role headings share one rectangle. Blank lines in each string make the two
			// sets of lines interleave.
			UnityEngine.GUI.Label(new UnityEngine.Rect(60, 150, 1830, 900), "  \nDana Whitfield\n\n" + "  \nMorgan Ellery\n\n" + "  \nDrameTix, www.artist-site.example\n\n" + "  \nwww.freesfx.co.uk\n\n" + "  \nMorgan Ellery\nDrameTix\n\n" + "  \nCasey Holloway\nJordan Pike");
			// GUI.color stays titleColor for the remaining labels of this pass.
			UnityEngine.GUI.color = this.titleColor;
			UnityEngine.GUI.Label(new UnityEngine.Rect(60, 150, 1830, 900), "Project Director\n  \n\n" + "Lead Designer\n  \n\n" + "Music\n  \n\n" + "Sound Effects\n  \n\n" + "3D Models + Textures\n  \n  \n\n" + "Additional Support\n  \n  ");
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.LowerLeft;
			UnityEngine.GUI.Label(new UnityEngine.Rect(40, 950, 800, 100), "(c) 2013 Bluefield Productions");
			UnityEngine.GUI.Label(new UnityEngine.Rect(1380, 950, 800, 100), "www.studio-site.example");
			break;
		// Twelve buttons 130 units apart inside a 1550-unit-tall content area, viewed through a
		// 750-unit window.
		case GameState.MusicSelectionMenu:
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleLeft;
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, 1920, 1080), this.chalkBoard, UnityEngine.ScaleMode.StretchToFill, false, 0);
			this.menuSkin.font = this.chalkFontBig;
			UnityEngine.GUI.skin.button.alignment = UnityEngine.TextAnchor.MiddleLeft;
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(80, 20, 300, 200), "Back"))
			{
				InGameUI.gameState = GameState.MainMenu;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			this.menuSkin.font = this.chalkFontMediumBig;
			this.scrollViewVector = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(100, 250, 1780, 750), this.scrollViewVector, new UnityEngine.Rect(0, 0, 1550, 1550));
			// Tracks 1 to 3 have no lock. Each button passes its track number to ChangeTrack,
			// which fades to that musicArray clip while the state switches to Game.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 0, 1050, 100), "Beat the Beat Up Instrumental"))
			{
				this.StartCoroutine_Auto(this.ChangeTrack(1));
				InGameUI.gameState = GameState.Game;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 130, 1000, 100), "#ShineRightNow Instrumental"))
			{
				this.StartCoroutine_Auto(this.ChangeTrack(2));
				InGameUI.gameState = GameState.Game;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 260, 1100, 100), "Do That Hula Hoop Instrumental"))
			{
				this.StartCoroutine_Auto(this.ChangeTrack(3));
				InGameUI.gameState = GameState.Game;
				this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
			}
			// A locked button shows the locked text as its caption, and pressing it only plays the
			// menuFx sound. The test is exact equality with the text seeded in Start, so both must
			// change together.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 390, 1600, 100), this.wassupText))
			{
				if (this.wassupText == "Locked Track------------------2000 Points Needed")
				{
					this.menuFx.audio.Play();
				}
				else
				{
					this.StartCoroutine_Auto(this.ChangeTrack(4));
					InGameUI.gameState = GameState.Game;
					this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 520, 1600, 100), this.lazarusText))
			{
				if (this.lazarusText == "Locked Track------------------3000 Points Needed")
				{
					this.menuFx.audio.Play();
				}
				else
				{
					this.StartCoroutine_Auto(this.ChangeTrack(5));
					InGameUI.gameState = GameState.Game;
					this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 650, 1600, 100), this.getLikeMeText))
			{
				if (this.getLikeMeText == "Locked Track------------------4000 Points Needed")
				{
					this.menuFx.audio.Play();
				}
				else
				{
					this.StartCoroutine_Auto(this.ChangeTrack(6));
					InGameUI.gameState = GameState.Game;
					this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 780, 1600, 100), this.rememberText))
			{
				if (this.rememberText == "Locked Track------------------5000 Points Needed")
				{
					this.menuFx.audio.Play();
				}
				else
				{
					this.StartCoroutine_Auto(this.ChangeTrack(7));
					InGameUI.gameState = GameState.Game;
					this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 910, 1600, 100), this.anthemText))
			{
				if (this.anthemText == "Locked Track------------------6500 Points Needed")
				{
					this.menuFx.audio.Play();
				}
				else
				{
					this.StartCoroutine_Auto(this.ChangeTrack(8));
					InGameUI.gameState = GameState.Game;
					this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 1040, 1600, 100), this.shineText))
			{
				if (this.shineText == "Locked Track------------------8000 Points Needed")
				{
					this.menuFx.audio.Play();
				}
				else
				{
					this.StartCoroutine_Auto(this.ChangeTrack(9));
					InGameUI.gameState = GameState.Game;
					this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 1170, 1600, 100), this.hulaText))
			{
				if (this.hulaText == "Locked Track-----------------12000 Points Needed")
				{
					this.menuFx.audio.Play();
				}
				else
				{
					this.StartCoroutine_Auto(this.ChangeTrack(10));
					InGameUI.gameState = GameState.Game;
					this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 1300, 1600, 100), this.onlyText))
			{
				if (this.onlyText == "Locked Track-----------------15000 Points Needed")
				{
					this.menuFx.audio.Play();
				}
				else
				{
					this.StartCoroutine_Auto(this.ChangeTrack(11));
					InGameUI.gameState = GameState.Game;
					this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
				}
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(50, 1430, 1600, 100), this.towerText))
			{
				if (this.towerText == "Locked Track-----------------25000 Points Needed")
				{
					this.menuFx.audio.Play();
				}
				else
				{
					this.StartCoroutine_Auto(this.ChangeTrack(12));
					InGameUI.gameState = GameState.Game;
					this.inGameUI.StartCoroutine_Auto(this.inGameUI.ChangeState());
				}
			}
			UnityEngine.GUI.EndScrollView();
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Sets a tiny time scale rather than 0 and zeroes the physics step. UnpauseGame undoes both,
	/// using oldFixedDeltaTime from Start.
	/// </summary>
	public virtual void PauseGame()
	{
		MenuGUI.paused = true;
		UnityEngine.Time.timeScale = 0.0001f;
		UnityEngine.Time.fixedDeltaTime = 0;
	}
	public virtual void UnpauseGame()
	{
		MenuGUI.paused = false;
		UnityEngine.Time.timeScale = 1;
		UnityEngine.Time.fixedDeltaTime = (float)MenuGUI.oldFixedDeltaTime;
	}
	/// <summary>
	/// Fades out, swaps the clip and fades in, timed by scaled Time.deltaTime. Each frame moves the
	/// volume 2*deltaTime of the way to the target. At 60 fps that is about 3.3 percent per frame,
	/// so full volume falls below 0.1 after about 68 frames, about 1.1 s. The assignments after
	/// each loop snap the volume to its end value.
	/// </summary>
	public virtual System.Collections.IEnumerator ChangeTrack(int track)
	{
		while (this.audio.volume > 0.1f)
		{
			this.audio.volume = UnityEngine.Mathf.Lerp(this.audio.volume, 0, UnityEngine.Time.deltaTime * 2f);
			yield return null;
		}
		this.audio.volume = 0;
		// When the slot is null the current clip stays, and Play restarts it from the beginning.
		if (this.musicArray[track] != null)
		{
			this.audio.clip = this.musicArray[track];
		}
		this.audio.Play();
		while (this.audio.volume < 0.95f)
		{
			this.audio.volume = UnityEngine.Mathf.Lerp(this.audio.volume, 1, UnityEngine.Time.deltaTime * 2f);
			yield return null;
		}
		this.audio.volume = 1;
	}
	/// <summary>
	/// Picks index 1 to 12. A locked pick ends at once with randomizing cleared. A playable pick
	/// fades out, stops, swaps the clip, plays and fades back in.
	/// </summary>
	public virtual System.Collections.IEnumerator RandomizeTrack()
	{
		bool playable = true;
		MenuGUI.randomizing = true;
		float currentTime = UnityEngine.Time.realtimeSinceStartup;
		int rand = UnityEngine.Random.Range(1, 13);
		if (this.trackList[rand] == playable)
		{
			while (this.audio.volume > 0.1f)
			{
				// The Lerp factor is the real seconds since the fade began, clamped to 1 by Lerp.
				// Each fade therefore finishes within about one second, whatever the frame rate or
				// time scale.
				this.audio.volume = UnityEngine.Mathf.Lerp(this.audio.volume, 0, UnityEngine.Time.realtimeSinceStartup - currentTime);
				yield return null;
			}
			this.audio.volume = 0;
			this.audio.Stop();
			if (this.musicArray[rand] != null)
			{
				this.audio.clip = this.musicArray[rand];
			}
			this.audio.Play();
			currentTime = UnityEngine.Time.realtimeSinceStartup;
			while (this.audio.volume < 0.95f)
			{
				this.audio.volume = UnityEngine.Mathf.Lerp(this.audio.volume, 1, UnityEngine.Time.realtimeSinceStartup - currentTime);
				yield return null;
			}
			this.audio.volume = 1;
			MenuGUI.randomizing = false;
		}
		else
		{
			MenuGUI.randomizing = false;
		}
	}
	public virtual void RandomizeGameOverBlurb()
	{
		// With int arguments Range excludes its upper bound, so 0 to 11 covers all twelve
		// messages.
		this.displayBlurb = this.gameOverBlurb[UnityEngine.Random.Range(0, 12)];
	}
	/// <summary>
	/// Style 0 selects tilt and hides both controls; style 1 selects buttons and shows them. Either
	/// choice is saved to prefs, and any other value changes nothing.
	/// </summary>
	public virtual void SetControlStyle(int style)
	{
		if (style == 0)
		{
			InGameUI.controlStyle = ControlStyle.Tilt;
			UnityEngine.PlayerPrefs.SetInt("Control Style", 0);
			for (int i = 0; i < 2; i++)
			{
				this.controlArray[i].SetActive(false);
			}
		}
		else
		{
			if (style == 1)
			{
				InGameUI.controlStyle = ControlStyle.Buttons;
				UnityEngine.PlayerPrefs.SetInt("Control Style", 1);
				for (int i = 0; i < 2; i++)
				{
					this.controlArray[i].SetActive(true);
				}
			}
		}
	}
	/// <summary>
	/// After waiting the given delay in real seconds, posts a check-in with the stored High Score
	/// pref, which this class writes only on Restart.
	/// </summary>
	public virtual System.Collections.IEnumerator ScoreCheckIn(double delay)
	{
		if (!this.checkIn)
		{
			this.checkIn = true;
			float currentTime = UnityEngine.Time.realtimeSinceStartup;
			while (UnityEngine.Time.realtimeSinceStartup - currentTime < delay)
			{
				yield return null;
			}
			HeyzapLib.checkin("Just finished a game of DrameTix: Dream in 3D, and my high score is " + UnityEngine.PlayerPrefs.GetInt("High Score") + ". Think you can beat me?");
		}
	}
	/// <summary>
	/// Only the first call per scene load submits. For example, 4319 is sent as the text 4319 with
	/// the display text 4319 points.
	/// </summary>
	public virtual void UploadScore(int newScore)
	{
		if (!this.scoreUploaded)
		{
			this.scoreUploaded = true;
			HeyzapLib.submitScore(string.Empty + newScore, newScore + " points", "YOUR_LEADERBOARD_ID");
		}
	}
	/// <summary>
	/// Only the first call per scene load turns the popup on, because runOnce is never cleared
	/// here.
	/// </summary>
	public virtual void UnlockTrack()
	{
		if (!this.runOnce && !this.trackUnlocked)
		{
			this.trackUnlocked = true;
			this.runOnce = true;
		}
	}
	public virtual void Main()
	{
	}
}
