// The scenes in build order, built from code as the editor's scene files would hold them: the objects,
// names, tags, layers, components and field values that the scripts look up. Art and sound are blank
// placeholders.
using UnityEngine;

static class Scenes
{
	public static void Register()
	{
		// The layer names are set before any scene is built, so NameToLayer("Ground") gives 8.
		// That is the layer Ground() puts the floor on, and a linecast mask of 1 << 8 = 256 hits
		// it.
		LayerMask.names[0] = "Default";
		LayerMask.names[8] = "Ground";
		// The position of each AddScene call is the level index that Application.LoadLevel(int)
		// and loadedLevel use: Credits 0, Beginningscene 1, Loading 2, TitleScreen 3, GameIntro 4,
		// GameLevel 5. Reordering these calls renumbers the scenes.
		Engine.AddScene("Credits", () => Make("Credits").AddComponent<FadeCredits>());
		Engine.AddScene("Beginningscene", Beginning);
		Engine.AddScene("Loading", () => Make("Loading").AddComponent<loadgame>());
		Engine.AddScene("TitleScreen", Title);
		Engine.AddScene("GameIntro", Intro);
		Engine.AddScene("GameLevel", Level);
	}

	static GameObject Make(string name, float x = 0f, float y = 0f, GameObject parent = null, string tag = "Untagged")
	{
		GameObject g = new GameObject(name) { tag = tag };
		// The parent is set before the position because the parent setter keeps the world position
		// and the position setter then stores the offset. So x and y are world coordinates, even
		// for a child.
		g.transform.parent = parent != null ? parent.transform : null;
		g.transform.position = new Vector3(x, y, 0f);
		return g;
	}

	static AudioClip Clip(string name, float length)
	{
		return new AudioClip { name = name, length = length };
	}

	static Texture2D Art(string name)
	{
		return new Texture2D(1, 1) { name = name };
	}

	/// <summary>Something the player meets: a trigger, or a solid obstacle.</summary>
	static GameObject Thing(string name, float x, string tag, bool trigger, GameObject parent = null)
	{
		GameObject g = Make(name, x, 0f, parent, tag);
		// When this object is the second one given to Engine.Meet, isTrigger picks whether both
		// sides get OnTriggerEnter2D or OnCollisionEnter2D.
		g.AddComponent<BoxCollider2D>().isTrigger = trigger;
		return g;
	}

	/// <summary>A runner: animator, sound, rigidbody, collider and the groundCheck below its feet.</summary>
	static void Body(GameObject g, AudioClip clip)
	{
		g.AddComponent<Animator>();
		g.AddComponent<AudioSource>().clip = clip;
		g.AddComponent<Rigidbody2D>();
		// The 1×2 box is centred on the runner, so its feet are 1 below its centre. The
		// groundCheck goes 1.2 below: for a runner at y 0 it sits at -1.2, inside the ground box,
		// which spans -2 to -1.
		g.AddComponent<BoxCollider2D>().size = new Vector2(1f, 2f);
		Make("groundCheck", g.transform.position.x, g.transform.position.y - 1.2f, g);
	}

	static void Ground()
	{
		GameObject ground = Make("ground", 0f, -1.5f);
		ground.layer = 8;
		// At 100000 wide, the floor lies under the whole run.
		ground.AddComponent<BoxCollider2D>().size = new Vector2(100000f, 1f);
	}

	static T Animated<T>(string name, float x, float y, GameObject parent = null) where T : Component
	{
		GameObject g = Make(name, x, y, parent);
		g.AddComponent<Animator>();
		return g.AddComponent<T>();
	}

	static void Beginning()
	{
		Make("Intro").AddComponent<FadeIntro>().style = Art("logo");
		music tracks = Make("music").AddComponent<music>();
		// These three are children of the music object, so they share its root, and marking that
		// root with DontDestroyOnLoad keeps them too.
		tracks.menuobject = Make("menu", 0f, 0f, tracks.gameObject);
		tracks.area1object = Make("area1", 0f, 0f, tracks.gameObject);
		tracks.gameoverobject = Make("gameover", 0f, 0f, tracks.gameObject);
		MusicMuter muter = Make("MusicMuter").AddComponent<MusicMuter>();
		muter.soundplayingicon.name = "sound on";
		muter.soundnotplayingicon.name = "sound off";
		Make("ScoreCount").AddComponent<ScoreCount>();
	}

	static void Title()
	{
		GameObject runner = Make("runner", -3f, 0f, null, "Player");
		titlescreenChar title = runner.AddComponent<titlescreenChar>();
		title.playerSpeed = 0.05f;
		title.reset = Make("reset", -3f, 0f);
		runner.AddComponent<Leaderboads>();
		Body(runner, Clip("click", 0.5f));
		Ground();
		Thing("death", 20f, "death", false);
		Make("cloud", 0f, 4f, null, "titlecloud").AddComponent<titlecloud>();
		Animated<titlecloud1>("cloud1", 6f, 4f).gameObject.tag = "titlecloud";
		Make("turnmenumusic").AddComponent<turnmenumusic>();
		Make("bs").AddComponent<bs>();
		GameObject camera = Make("Main Camera", 0f, 0f);
		camera.AddComponent<Camera>();
		camera.AddComponent<camerafollow>().black = runner.transform;
		Make("background", 0f, 0f).AddComponent<backgroundfollow>().Player = runner.transform;
	}

	static void Intro()
	{
		GameObject g = Make("GameIntro");
		GameIntro intro = g.AddComponent<GameIntro>();
		intro.cloud = Make("cloud", 0f, 4f);
		intro.Textureblack = Art("black");
		// These style fields are not created here. AddComponent fills null public fields of
		// [Serializable] class types, such as GUIStyle, with a new instance, so only the name is
		// set; GUI records that name for each draw.
		intro.style.name = "pause";
		intro.menu.name = "menu";
		intro.resume.name = "resume";
		g.AddComponent<AudioSource>().clip = Clip("click", 0.5f);
		g.AddComponent<Animator>();
	}

	static void Level()
	{
		GameObject player = Make("player", 9.24f, -0.13f, null, "Player");
		CharController controller = player.AddComponent<CharController>();
		Body(player, Clip("click", 0.5f));
		controller.jumpsound = new[] { Clip("jump1", 0.3f), Clip("jump2", 0.3f) };
		controller.collectsound = Clip("collect", 0.3f);
		controller.finger = Art("finger");
		controller.style.name = "pause";
		// Insets count from the bottom left of the 1024×768 screen, so jump covers the right half
		// (x 512 to 1024) and duck the left half. A touch at x 700 falls in jump.
		Make("jump").AddComponent<GUITexture>().pixelInset = new Rect(512f, 0f, 512f, 768f);
		Make("duck").AddComponent<GUITexture>().pixelInset = new Rect(0f, 0f, 512f, 768f);
		controller.iphonecamera1 = Make("iphonecamera").AddComponent<Camera>();
		controller.ipadcamera2 = Make("ipadcamera").AddComponent<Camera>();
		controller.platformstart = Make("platformstart");
		controller.platformstop = Make("platformstop");
		controller.platformstop.AddComponent<playerdies>();
		// While the builder runs, SetActive neither logs nor wakes anything, and Wake skips
		// inactive objects. So the Awake of playerdies waits until platformstop is switched on.
		controller.platformstop.SetActive(false);
		controller.ArrowUp = Make("ArrowUp");
		controller.ArrowDown = Make("ArrowDown");
		controller.showplus = Make("showplus");
		controller.grad = Make("grad");
		controller.cloud = Animated<CloudControl>("cloud", 0f, 5f).gameObject;
		Ground();
		GameObject[] prefabs = new GameObject[2];
		// Every PlatformTrigger gets this same array before it is filled. The live platform and
		// both prefabs therefore all see platformA and platformB once the next two lines have run.
		GameObject platform = Platform("platform", prefabs);
		prefabs[0] = Platform("platformA", prefabs);
		prefabs[1] = Platform("platformB", prefabs);
		// As roots marked asset, these two and their children stay out of Live(), Find and Awake
		// until Instantiate copies them.
		prefabs[0].asset = true;
		prefabs[1].asset = true;
		// The obstacles, pickup and arrow triggers go only under the live platform, so copies of
		// platformA and platformB carry just their joint and trigger.
		Thing("death", 40f, "death", false, platform);
		Thing("death2", 60f, "death2", false, platform);
		GameObject pickup = Thing("pickup", 30f, "collect", true, platform);
		pickup.AddComponent<Renderer>();
		pickup.AddComponent<destroyitself>();
		Thing("up", 35f, "up", true, platform);
		Thing("down", 45f, "down", true, platform);
		Thing("nearmiss", 50f, "Untagged", true, platform).AddComponent<NearMissBonus>();
		Animated<WaterControl>("water", 0f, -3f).Player = player.transform;
		Animated<WaterControl1>("water2", 0f, -4f).Player = player.transform;
		Animated<smokefollow>("smoke", 9.24f, -1f, player).Player = player.transform;
		Make("Area1Music").AddComponent<Area1Music>();
	}

	/// <summary>A platform with its PlatformJoint, where the next one goes, and its trigger.</summary>
	static GameObject Platform(string name, GameObject[] prefabs)
	{
		GameObject platform = Make(name, 0f, -1.5f);
		platform.AddComponent<platformmove>();
		platform.AddComponent<AddeScore>();
		// Children keep their offset from the root when it moves. If a copy is placed at x 80, its
		// joint lands at 160 and its trigger at 150.
		Make("PlatformJoint", 80f, -1.5f, platform);
		Thing("trigger", 70f, "Untagged", true, platform).AddComponent<PlatformTrigger>().prefab = prefabs;
		return platform;
	}
}
