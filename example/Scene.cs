/*
 * Builds level 0 in code: every object the game's scripts expect, their components, and the public
 * fields that link one script to another. Build makes each object before it assigns any field that
 * points at it, so every reference is in place when Engine.Step first sends Awake and Start.
 * Objects switched off here, such as the tutorial markers, the music player, the powerup effects
 * and the prefab templates, wait until a script switches them on. The small helpers at the end
 * keep each object's setup to a line or two and set the positions, layers and collider sizes the
 * scripts read.
 */
using UnityEngine;

/// <summary>
/// Level 0, built in code as the engine would load it from the scene: the objects, their
/// components and the public fields wired between them. Textures, fonts and clips are blank
/// placeholders with a name (and a size or a length).
/// </summary>
public static class Scene
{
	// The track slots of MenuGUI's music selection, 1 to 12.
	public static readonly string[] tracks =
	{
		"Beat the Beat Up Instrumental", "#ShineRightNow Instrumental", "Do That Hula Hoop Instrumental",
		"Wassup World", "Lazarus", "Get Like Me", "I Remember", "The Anthem", "#ShineRightNow",
		"Do That Hula Hoop", "I Can Only Be Me", "Tower to Tower"
	};

	// The tutorial's markers in the order the run meets them; the pickups card is the last.
	static readonly string[] markers = { "Controls", "Alcohol", "Baby", "Drugs", "Protection", "Blast", "Ghost", "Pickups" };

	/// <summary>
	/// Host.Start turns off collisions between these two layers, so the bubble and blast on
	/// bubbleLayer pass through the player and its ghost collider on playerLayer.
	/// </summary>
	public const int bubbleLayer = 15;
	public const int playerLayer = 16;

	/// <summary>
	/// Engine.Load destroys every object before calling this, so each reload builds a fresh scene.
	/// Script statics such as Move.horizontalSpeed keep their values across a reload, which is why
	/// Move.Start resets that one.
	/// </summary>
	public static void Build()
	{
		// One chalkboard texture, one skin and one big chalk font are shared by MenuGUI and by all
		// eight tutorial markers.
		Texture2D chalkBoard = Texture("ChalkBoard");
		GUISkin menuSkin = new GUISkin();
		Font chalkFontBig = new Font("Chalk Big");
		Font[] textFonts = { new Font("Text 1"), new Font("Text 2"), new Font("Text 3"), new Font("Text 4"), new Font("Text 5") };

		// MusicManager and MusicPlayer reach the menu's music through MenuGUI.audio, which is the
		// AudioSource added on this same object.
		GameObject gui = Make("GUI", 0, 0, 0);
		Add<AudioSource>(gui);
		InGameUI inGameUI = Add<InGameUI>(gui);
		MenuGUI menuGUI = Add<MenuGUI>(gui);
		Fade fade = Add<Fade>(gui);
		// Fade starts disabled. Once it is enabled with Fade.fadeIn set, it fades the black
		// overlay and then disables itself again. Its texture is reused below as MenuGUI.black.
		fade.enabled = false;
		fade.black = Texture("Black");
		MusicManager musicManager = Add<MusicManager>(gui);
		musicManager.MenuGUI = menuGUI;

		// ObliqueNear keeps what lies below this plane, so it hangs over the floor.
		GameObject clipPlane = Make("Clip Plane", 0, 20, 0);
		// Move.Start takes this starting height as the ground, so with y at 0 every jump lands
		// back at 0.
		GameObject player = Make("Player", 0, 0, 0);
		player.tag = "Player";
		player.layer = playerLayer;
		Add<Rigidbody>(player);
		Add<BoxCollider>(player).size = new Vector3(2.5f, 4.5f, 1.5f);
		Renderer playerRenderer = Add<Renderer>(player);
		playerRenderer.material = new Material("Player");
		// Looping keeps the footsteps going: a frame that carries the 0.8-second clip to 0.81
		// seconds wraps it to 0.01 in Advance instead of stopping it. Move's PlayFootsteps and
		// PauseFootsteps drive this source.
		AudioSource footsteps = Add<AudioSource>(player);
		footsteps.clip = new AudioClip("Footsteps", 0.8f);
		footsteps.loop = true;
		Move move = Add<Move>(player);
		// Move reads only the x limits. At the base horizontalSpeed of 10, full steer crosses from
		// -8.5 to 8.5 in 1.7 seconds.
		move.boundary = new Boundary();
		move.boundary.min = new Vector2(-8.5f, 0);
		move.boundary.max = new Vector2(8.5f, 0);
		StatusEffects statusEffects = Add<StatusEffects>(player);
		TriggerHit triggerHit = Add<TriggerHit>(player);

		// The camera is a child of the player, so it follows the run. Because the player sits at
		// the origin, this world position is also the camera's offset: 4 up and 10 behind.
		GameObject cameraObject = Make("Main Camera", 0, 4, -10, player.transform);
		cameraObject.transform.eulerAngles = new Vector3(10, 0, 0);
		Add<Camera>(cameraObject);
		CameraDrunk cameraDrunk = Add<CameraDrunk>(cameraObject);
		// Both roll scripts start disabled. While enabled, CameraDrunk swings the roll within plus
		// or minus rotationBounds, and CameraSober eases it back toward level.
		cameraDrunk.enabled = false;
		CameraSober cameraSober = Add<CameraSober>(cameraObject);
		cameraSober.enabled = false;
		Add<ObliqueNear>(cameraObject).plane = clipPlane.transform;
		Add<ScreenTimeOut>(cameraObject);

		// The bubble has no parent; FollowTransform keeps it on the player. It starts switched off
		// at a tenth of unit scale.
		GameObject bubble = Make("Protection Bubble", 0, 0, 0);
		bubble.active = false;
		bubble.layer = bubbleLayer;
		bubble.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		Add<SphereCollider>(bubble);
		Add<ProtectionCollision>(bubble);
		Add<FollowTransform>(bubble).targetTransform = player.transform;
		GameObject blast = Make("Blast", 0, 0, 0, player.transform);
		blast.active = false;
		blast.layer = bubbleLayer;
		// The blast is a child of the player and starts with a near-zero radius of 0.001. Its
		// layer keeps it from hitting the player.
		SphereCollider blastCollider = Add<SphereCollider>(blast);
		blastCollider.radius = 0.001f;
		// The ghost collider sits on playerLayer, so the bubble and blast also pass through it.
		// StatusEffects gets its BoxCollider below.
		GameObject ghost = Make("Ghost Collider", 0, 0, 0, player.transform);
		ghost.active = false;
		ghost.layer = playerLayer;
		statusEffects.drunkFX = Make("Drunk FX", 0, 0, 0, player.transform).transform;
		statusEffects.drugFX = Make("Drug FX", 0, 0, 0, player.transform).transform;
		statusEffects.babiesFX = Make("Babies FX", 0, 0, 0, player.transform).transform;
		// One chained assignment switches off all three effect objects.
		statusEffects.drunkFX.gameObject.active = statusEffects.drugFX.gameObject.active = statusEffects.babiesFX.gameObject.active = false;
		statusEffects.glassBreaking = new AudioClip("Glass Breaking", 1);
		statusEffects.babyCry = new AudioClip("Baby Cry", 1.5f);
		statusEffects.rattle = new AudioClip("Rattle", 1);
		statusEffects.GUIScript = inGameUI;
		statusEffects.protectionBubble = bubble.transform;
		statusEffects.alcoholParticles = Template("Alcohol Particles", 0, false, false);
		statusEffects.blastEffect = blast;
		statusEffects.blastEffectCollider = blastCollider;
		statusEffects.ghostCollider = Add<BoxCollider>(ghost);
		statusEffects.playerRenderer = playerRenderer;
		statusEffects.playerMaterial = playerRenderer.material;
		statusEffects.playerMaterialAlpha = new Material("Player Alpha");
		statusEffects.CameraDrunk = cameraDrunk;
		statusEffects.CameraSober = cameraSober;

		// The templates differ by kind. The three hazards get layers 8 to 10, a solid collider and
		// a rigidbody. The five grades get layers 11 and 17 to 20 and a trigger. The three
		// powerups get layers 12 to 14 and a solid collider without a body.
		ObstacleSpawn spawn = Add<ObstacleSpawn>(Make("Obstacle Spawn", 0, 0, 0));
		spawn.player = player.transform;
		spawn.obsAlcohol = Template("Alcohol", 8, false, true);
		spawn.obsBabies = Template("Baby", 9, false, true);
		spawn.obsDrugs = Template("Drugs", 10, false, true);
		spawn.pickups = Template("Grade A", 11, true, false);
		spawn.pickupsB = Template("Grade B", 17, true, false);
		spawn.pickupsC = Template("Grade C", 18, true, false);
		spawn.pickupsD = Template("Grade D", 19, true, false);
		spawn.pickupsF = Template("Grade F", 20, true, false);
		spawn.blast = Template("Blast Powerup", 12, false, false);
		spawn.ghost = Template("Ghost Powerup", 13, false, false);
		spawn.protection = Template("Protection Powerup", 14, false, false);

		// The HUD texts are placed in screen fractions down the left edge, each 0.05 below the
		// last, with the FPS counter at the bottom right. Every one gets the same five fonts
		// through GUITextScale.
		Add<ScoreUpdate>(Text("Score", 0.02f, 0.97f, textFonts));
		LivesUpdate livesUpdate = Add<LivesUpdate>(Text("Lives", 0.02f, 0.92f, textFonts));
		GPAUpdate gpaUpdate = Add<GPAUpdate>(Text("GPA", 0.02f, 0.87f, textFonts));
		Add<FPS>(Text("FPS", 0.92f, 0.05f, textFonts));
		// StatusEffects and TriggerHit share one LivesUpdate, so a change from either refreshes
		// the same Lives text.
		statusEffects.livesUpdate = livesUpdate;
		triggerHit.livesUpdate = livesUpdate;
		triggerHit.GPAUpdate = gpaUpdate;
		triggerHit.pickupSound = new AudioClip("Pickup", 0.5f);
		// Both environment pieces start switched off, 200 and 400 units along the track.
		triggerHit.enviro1 = Make("Environment 1", 0, 0, 200);
		triggerHit.enviro2 = Make("Environment 2", 0, 0, 400);
		triggerHit.enviro1.active = triggerHit.enviro2.active = false;
		// The doors stand 3 units to either side of the track's centre and 30 units ahead. At
		// Move's forwardSpeed of 20, the player reaches them 1.5 seconds into a run.
		Door("Door Left", "DoorLeft", -3, 90);
		Door("Door Right", "DoorRight", 3, 270);

		// Position and scale are screen fractions. Host.Tap turns them into pixels, so Right at
		// 0.9, 0.15 on a 1920 by 1080 screen is touched at pixel 1728, 162 from the bottom left.
		// Left and Right start switched off, and Move.Pressed ignores a hidden button.
		GUITexture right = Button("Right", 0.9f, 0.15f, 0.15f, 0.25f, false);
		GUITexture left = Button("Left", 0.1f, 0.15f, 0.15f, 0.25f, false);
		GUITexture jump = Button("Jump", 0.5f, 0.12f, 0.15f, 0.2f, true);
		GUITexture pause = Button("Pause", 0.95f, 0.92f, 0.08f, 0.12f, true);
		move.leftButton = left;
		move.rightButton = right;
		move.jumpButton = jump;

		// The tutorial parent starts switched off. Its eight markers sit 40 units apart from z 70,
		// so Controls comes first and Pickups comes last at z 350.
		GameObject tutorialParent = Make("Tutorial", 0, 0, 0);
		tutorialParent.active = false;
		for (int i = 0; i < markers.Length; i++)
		{
			GameObject marker = Make("Tutorial " + markers[i], 0, 0, 70 + 40 * i, tutorialParent.transform);
			marker.tag = "Tutorial " + markers[i];
			BoxCollider area = Add<BoxCollider>(marker);
			// Each marker's box spans x from -10 to 10, which covers the player's whole steering
			// range of -8.5 to 8.5.
			area.size = new Vector3(20, 10, 1);
			area.isTrigger = true;
			Tutorial tutorial = Add<Tutorial>(marker);
			tutorial.chalkBoard = chalkBoard;
			tutorial.menuSkin = menuSkin;
			tutorial.chalkFontBig = chalkFontBig;
			tutorial.jumpButton = jump.gameObject;
			tutorial.leftButton = left.gameObject;
			tutorial.rightButton = right.gameObject;
			tutorial.pauseButton = pause.gameObject;
			tutorial.tutorialParent = tutorialParent;
			tutorial.skipBG = Texture("Skip Background");
		}

		// The music player starts switched off. Its Back button switches it off again and
		// re-enables musicManager.
		GameObject musicPlayer = Make("Music Player", 0, 0, 0);
		musicPlayer.active = false;
		MusicPlayer musicPlayerScript = Add<MusicPlayer>(musicPlayer);
		musicPlayerScript.MenuGUI = menuGUI;
		musicPlayerScript.inGameUI = inGameUI;
		musicPlayerScript.musicManager = musicManager;
		GameObject menuFx = Make("Menu FX", 0, 0, 0);
		Add<AudioSource>(menuFx).clip = new AudioClip("Menu Click", 0.3f);

		inGameUI.MenuGUI = menuGUI;
		inGameUI.fadeScript = fade;
		inGameUI.moveScript = move;
		inGameUI.musicPlayer = musicPlayer;
		inGameUI.musicManager = musicManager;
		inGameUI.tutorialObject = tutorialParent;
		inGameUI.pauseButton = pause;

		menuGUI.menuSkin = menuSkin;
		menuGUI.inGameSkin = new GUISkin();
		menuGUI.blankSkin = new GUISkin();
		// controlArray holds exactly the Right and Left buttons, the two that start switched off.
		menuGUI.controlArray = new GameObject[] { right.gameObject, left.gameObject };
		menuGUI.inGameUI = inGameUI;
		menuGUI.chalkBoard = chalkBoard;
		menuGUI.checkBox = Texture("CheckBox", 128, 128);
		menuGUI.checkBoxMarked = Texture("CheckBoxMarked", 128, 128);
		menuGUI.black = fade.black;
		menuGUI.title = Texture("Title");
		menuGUI.blackTrans = Texture("BlackTrans");
		menuGUI.musicPlayer = musicPlayer;
		menuGUI.chalkFontBiggest = new Font("Chalk Biggest");
		menuGUI.chalkFontBig = chalkFontBig;
		menuGUI.chalkFontMedium = new Font("Chalk Medium");
		menuGUI.chalkFontMediumBig = new Font("Chalk MediumBig");
		menuGUI.chalkFontMediumSmall = new Font("Chalk MediumSmall");
		menuGUI.titleColor = new Color(1, 0.85f, 0.3f, 1);
		// Track i goes into slot i + 1, so slots 1 to 12 are filled and slot 0 is left as MenuGUI
		// has it. musicArray must already hold at least 13 entries. Clip lengths run from 150
		// seconds for the first track to 205 for the twelfth.
		for (int i = 0; i < tracks.Length; i++)
			menuGUI.musicArray[i + 1] = new AudioClip(tracks[i], 150 + 5 * i);
		menuGUI.menuFx = menuFx;
		menuGUI.tutorialObject = tutorialParent;
		menuGUI.checkInTex = Texture("CheckIn", 200, 200);
		menuGUI.leaderTex = Texture("Leaderboard", 400, 200);
		menuGUI.fadeScript = fade;

		// Both credits scripts share this background and start switched off with it. Credits gets
		// a GUIText on its own object, and CreditsV2 gets a TextMesh 20 units ahead.
		GameObject creditsBackground = Make("Credits Background", 0.5f, 0.5f, 0);
		creditsBackground.active = false;
		Add<GUITexture>(creditsBackground).texture = Texture("Credits Background");
		GameObject creditsObject = Make("Credits", 0.5f, 0, 0);
		creditsObject.active = false;
		Add<GUIText>(creditsObject);
		Credits credits = Add<Credits>(creditsObject);
		credits.inGameUI = inGameUI;
		credits.creditsBG = creditsBackground.transform;
		GameObject creditsV2Object = Make("Credits V2", 0, 4, 20);
		creditsV2Object.active = false;
		Add<Renderer>(creditsV2Object);
		CreditsV2 creditsV2 = Add<CreditsV2>(creditsV2Object);
		creditsV2.inGameUI = inGameUI;
		creditsV2.creditsBG = creditsBackground.transform;
		creditsV2.creditsText = Add<TextMesh>(creditsV2Object);
	}

	static GameObject Make(string name, float x, float y, float z, Transform parent = null)
	{
		GameObject gameObject = new GameObject(name);
		// The parent is set before the position, so x, y and z are world coordinates whatever the
		// parent.
		gameObject.transform.parent = parent;
		gameObject.transform.position = new Vector3(x, y, z);
		return gameObject;
	}

	static T Add<T>(GameObject gameObject) where T : Component
	{
		return gameObject.AddComponent<T>();
	}

	static Texture2D Texture(string name, int width = 256, int height = 256)
	{
		// Textures are 256 by 256 unless a size is given, as for the check boxes, the check-in
		// image and the leaderboard.
		Texture2D texture = new Texture2D(width, height);
		texture.name = name;
		return texture;
	}

	/// <summary>A prefab: switched off, so only its copies take part.</summary>
	static Transform Template(string name, int layer, bool trigger, bool body)
	{
		// Each template is parked at -100 on every axis, well away from the track.
		GameObject template = Make(name, -100, -100, -100);
		template.active = false;
		template.layer = layer;
		SphereCollider collider = Add<SphereCollider>(template);
		// A trigger template gets radius 0.7 and a solid one 0.5. A template with a body is frozen
		// in x and y, so it can move only along z.
		collider.radius = trigger ? 0.7f : 0.5f;
		collider.isTrigger = trigger;
		if (body)
			Add<Rigidbody>(template).constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY;
		Add<Renderer>(template).material = new Material(name);
		return template.transform;
	}

	static GameObject Text(string name, float x, float y, Font[] fonts)
	{
		GameObject gameObject = Make(name, x, y, 0);
		Add<GUIText>(gameObject);
		GUITextScale scale = Add<GUITextScale>(gameObject);
		// fonts must hold at least five entries, because indexes 0 to 4 are read.
		scale.font1 = fonts[0];
		scale.font2 = fonts[1];
		scale.font3 = fonts[2];
		scale.font4 = fonts[3];
		scale.font5 = fonts[4];
		return gameObject;
	}

	static GUITexture Button(string name, float x, float y, float width, float height, bool active)
	{
		GameObject gameObject = Make(name, x, y, 0);
		// The active flag decides whether the button starts shown, and localScale carries its
		// width and height as screen fractions.
		gameObject.active = active;
		gameObject.transform.localScale = new Vector3(width, height, 1);
		GUITexture texture = Add<GUITexture>(gameObject);
		texture.texture = Texture(name);
		return texture;
	}

	/// <summary>A door trigger ahead on the track, standing at its closed yaw.</summary>
	static void Door(string name, string tag, float x, float yaw)
	{
		GameObject door = Make(name, x, 0, 30);
		door.tag = tag;
		door.transform.eulerAngles = new Vector3(0, yaw, 0);
		BoxCollider collider = Add<BoxCollider>(door);
		// Each door's trigger is 6 by 6 across the track and 1 unit deep.
		collider.size = new Vector3(6, 6, 1);
		collider.isTrigger = true;
	}
}
