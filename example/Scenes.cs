// The host's part of Unity for Dragon Candy: the prefabs the scripts load or are handed, and a builder for
// each scene the scripts load (Start, Loading, Stage, Story, Game), made in code from the game's own scripts
// with the fields Unity's inspector would have set. Art is missing: every sprite is a blank placeholder.
using System;
using System.IO;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// The order of this array sets the brick health: Prefabs passes each kind's index plus one, so
	/// Sand gets 1, Soil 2, Rock 3, Red 4 and Valcon 5.
	/// </summary>
	static readonly string[] BrickKinds = { "Sand", "Soil", "Rock", "Red", "Valcon" };
	/// <summary>
	/// Each brick kind, and Green, gets one more prefab per colour, named kind_colour. For example
	/// "Rock_Gold" carries the tag "Rock" and health 3, the same as plain Rock.
	/// </summary>
	static readonly string[] GemColours = { "Blue", "Green", "Red", "Silver", "Gold", "Bell" };

	/// <summary>
	/// Builds every scene object and prefab. The parent is set before the local position is zeroed.
	/// Transform.parent keeps the world position, so a new object at the origin would otherwise
	/// keep the origin; zeroing it afterwards puts the child exactly on its parent. SetActive comes
	/// last and does nothing when active is true, since the object starts active.
	/// </summary>
	public static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, bool active = true) {
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// A Make with a UISprite. Play and Button look these up by name and read their enabled flag:
	/// the bell sprites, Lock_Background and Play_Button_Fake.
	/// </summary>
	static GameObject Sprite(string name, string tag = "Untagged", GameObject parent = null, bool active = true) {
		GameObject go = Make(name, tag, parent, active);
		go.AddComponent<UISprite>();
		return go;
	}

	// A new run of the game on a device: nothing saved, the data beside the program.
	public static void Setup() {
		Host.Reset();
		Parse.ParseUser.LogOut();
		// Points at a StreamingAssets folder beside the built program, so the data the scripts
		// read comes from the output directory and not from the working directory.
		Host.streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
		LoadCSV.isReadFinish = false;
		LevelSelcet.stageInt = 0;
		LevelSelcet.levelInt = 0;
		Host.Build(Prefabs);
		Host.RegisterScene("Start", BuildStart);
		// The Loading scene is a single object carrying the Loading script.
		Host.RegisterScene("Loading", () => Make("Loading").AddComponent<Loading>());
		Host.RegisterScene("Stage", BuildStage);
		// Story is left empty; Play.ChooseLevel moves on from it to Game by calling
		// LevelSelcet.GotoScene_Game itself.
		Host.RegisterScene("Story", () => { });
		Host.RegisterScene("Game", BuildGame);
	}

	/// <summary>
	/// The path is the name that Resources.Load uses later: "Sound" in BuildStart and BuildGame,
	/// "Island" and "FakeStage" in BuildStage. The object is returned so that callers can register
	/// and keep it in one expression.
	/// </summary>
	static GameObject Prefab(string path, GameObject go) {
		Host.RegisterPrefab(path, go);
		return go;
	}

	static GameObject Effect(string name) {
		GameObject go = Make(name);
		go.AddComponent<autoDestroy>();
		go.AddComponent<AudioSource>();
		return Prefab(name, go);
	}

	/// <summary>
	/// Sound, Effect and ItemGot are built first because every brick and the cover are handed these
	/// same three objects.
	/// </summary>
	static void Prefabs() {
		GameObject sound = Effect("Sound");
		GameObject effect = Effect("Effect");
		GameObject itemGot = Make("ItemGot");
		itemGot.AddComponent<SpriteRenderer>();
		itemGot.AddComponent<AutoInPack>();
		Prefab("ItemGot", itemGot);

		GameObject cover = Make("cover", "cover");
		cover.AddComponent<Animator>();
		// The cover prefab's collider starts disabled.
		cover.AddComponent<BoxCollider2D>().enabled = false;
		IceBreak ice = cover.AddComponent<IceBreak>();
		ice.iceRange3 = effect;
		ice.powerRange = effect;
		Prefab("cover", cover);

		// 5 kinds times (1 plain + 6 colours) make 35 prefabs. Green adds 7 more, then Black,
		// Treasure and the three items, for 47 brick prefabs in all.
		foreach (string kind in BrickKinds) {
			Brick(kind, kind, Array.IndexOf(BrickKinds, kind) + 1, false, sound, effect, itemGot);
			foreach (string colour in GemColours) Brick(kind + "_" + colour, kind, Array.IndexOf(BrickKinds, kind) + 1, false, sound, effect, itemGot);
		}
		Brick("Green", "Green", 1, false, sound, effect, itemGot);
		foreach (string colour in GemColours) Brick("Green_" + colour, "Green", 1, false, sound, effect, itemGot);
		Brick("Black", "Black", 1, false, sound, effect, itemGot);
		Brick("Treasure", "Treasure", 2, false, sound, effect, itemGot);
		// Bell, Love and Hourglass are the only trigger bricks. Play.Fly passes through trigger
		// bricks and stops at the first solid one, and Play.PlayOut does not aim at these three or
		// at Black unless nothing else is left.
		foreach (string item in new[] { "Bell", "Love", "Hourglass" }) Brick(item, item, 1, true, sound, effect, itemGot);

		GameObject island = Make("island");
		island.AddComponent<SpriteRenderer>();
		island.AddComponent<OpenLevelNGUI>();
		Make("lock", "Untagged", island).AddComponent<StageLock>();
		Prefab("Island", island);
		// The FakeStage prefab is registered under that path, but its object is named "NoStage".
		Prefab("FakeStage", Make("NoStage"));

		// Twenty level buttons, each tagged "lv" plus its number; Play.Pick, BellsShown and Locked
		// find them by that tag. Each button's Lock_Background carries a BoxCollider, and
		// Button.OnClick ignores a ChooseLevel press while that collider is enabled. Play.Locked
		// reads the same object's sprite.
		GameObject level = Make("Level", "LevelNGUI");
		for (int i = 1; i <= 20; i++) {
			GameObject lv = Make("lv" + i, "lv" + i, level);
			lv.AddComponent<Button>().press = "ChooseLevel";
			Make("Label", "Untagged", lv).AddComponent<UILabel>();
			foreach (string bell in new[] { "bell1", "bell2", "bell3" }) Sprite(bell, "Untagged", lv);
			Sprite("Lock_Background", "Untagged", lv).AddComponent<BoxCollider>();
		}
		Prefab("Level", level);

		GameObject play = Make("Play");
		Make("Play_Button", "Untagged", play).AddComponent<Button>().press = "LoadingGame";
		GameObject lockBG = Sprite("LockBG", "LockBG", play);
		foreach (string describe in new[] { "Describe1", "Describe2", "Describe3" }) Make(describe, "Untagged", lockBG).AddComponent<UILabel>();
		Sprite("Lock Button", "Untagged", lockBG).AddComponent<Button>().press = "Unlock";
		Sprite("Play_Button_Fake", "Untagged", lockBG);
		for (int i = 1; i <= 3; i++) {
			GameObject needIcon = Sprite("Need Icon" + i, "Untagged", lockBG);
			Sprite("Sprite", "Untagged", needIcon);
			Sprite("cover", "Untagged", needIcon);
		}
		// GetComponentsInChildren includes LockBG's own sprite. Only the inner sprites named
		// "Sprite" stay enabled, while LockBG, Lock Button, Play_Button_Fake, Need Icon and the
		// cover sprites start disabled. A press of Play_Button therefore reaches
		// LevelSelcet.LoadingGame until something enables Play_Button_Fake's sprite.
		foreach (UISprite hidden in lockBG.GetComponentsInChildren<UISprite>()) hidden.enabled = hidden.name == "Sprite";
		Prefab("Play", play);
	}

	/// <summary>
	/// The tag is the kind, not the name, so every coloured variant shares its kind's tag. All
	/// sound fields point at the one Sound prefab and all effect fields at the one Effect prefab.
	/// </summary>
	static void Brick(string name, string tag, int health, bool trigger, GameObject sound, GameObject effect, GameObject itemGot) {
		GameObject go = Make(name, tag);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<Animator>();
		go.AddComponent<BoxCollider2D>().isTrigger = trigger;
		Make("break", "Untagged", go).AddComponent<Animator>();
		BrickScript b = go.AddComponent<BrickScript>();
		b.health = health;
		b.ItemGot = itemGot;
		b.sound_BrickCrack = b.sound_BrickBreak = b.sound_BobBreak = b.sound_SpidersilkBreak = b.sound_Treasure = sound;
		b.sound_SUPER = b.sound_Bomb = b.sound_ToxicBallBomb = b.sound_LaserBomb = sound;
		b.love = b.hourglass = b.shiny = b.smoke1 = b.smoke2 = b.smoke3 = b.explose = b.bigbumb = b.PoisonBomb = effect;
		b.icebreak = b.laser = b.laserCross = b.bumbRange = b.bumbRangeEx = b.explosiveRange = effect;
		b.iceRange1 = b.iceRange2 = b.toxicRange = b.powerRange = effect;
		b.blueGem = b.greenGem = b.redGem = b.silverGem = b.goldGem = effect;
		Prefab(name, go);
	}

	// The title scene: the objects kept for the whole run (DontDestroyOnLoad through LevelSelcet).
	static void BuildStart() {
		GameObject events = Make("EventControoler", "EventControoler");
		events.AddComponent<LevelSelcet>();
		events.AddComponent<LoadCSV>();
		events.AddComponent<SaveMyData>();
		events.AddComponent<PaintBells>().UnlockSound = (GameObject)Resources.Load("Sound");
		events.AddComponent<MallController>();
		events.AddComponent<MallToGooglePlay>();
		events.AddComponent<MyParse>();
		GameObject music = Make("MusicBox", "MusicBox", events);
		music.AddComponent<AudioSource>();
		music.AddComponent<MyMusic>();
		Make("soundVD", "Untagged", events).AddComponent<AudioSource>();
		Make("Main Camera", "MainCamera").AddComponent<Camera>();
	}

	static void BuildStage() {
		Make("Main Camera", "MainCamera").AddComponent<Camera>();
		Sprite("World_Panel", "World_Panel");
		Sprite("ForeGround", "ForeGround");
		Make("StageLabel", "StageLabel");
		Make("SecondPanel", "SecondPanel");
		GameObject islands = Make("Island", "Island");
		islands.AddComponent<UIGrid>();
		Test test = islands.AddComponent<Test>();
		test.item = (GameObject)Resources.Load("Island");
		test.FakeStage = (GameObject)Resources.Load("FakeStage");
		test.bg5 = new Sprite[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
		// Built inactive, so GameObject.Find and tag lookups miss Mall and its Warning until it is
		// activated. StageController gets a direct reference instead.
		GameObject mall = Make("Mall", "Untagged", null, false);
		Make("Warning", "Untagged", mall).AddComponent<WarningText>();
		Make("StageController").AddComponent<StageController>().mall = mall;
		Make("MallButton").AddComponent<UseMall>();
		GameObject online = Make("Online");
		UpdateScore upload = online.AddComponent<UpdateScore>();
		upload.testNetwork = online.AddComponent<TestNetwork>();
		// Wires the upload to the MyParse kept from the Start scene, not to a new one.
		upload.myParse = GameObject.Find("EventControoler").GetComponent<MyParse>();
	}

	static void BuildGame() {
		GameObject camera = Make("Main Camera", "MainCamera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		GameObject sound = (GameObject)Resources.Load("Sound");
		Make("SoundBox", "SoundBox");
		Make("PrefabsStand", "PrefabsStand");
		Make("ScoreData").AddComponent<LoadScore>();
		FrameGroundStar frame = Make("FrameGround").AddComponent<FrameGroundStar>();
		frame.SR = frame.gameObject.AddComponent<SpriteRenderer>();
		frame.SP = new Sprite[] { new Sprite() };
		// Play.Shoot reads this position and aims along the line from the target through the arm,
		// down to PlayerSC.DRAG_BOTTOM.
		Make("Bow_arm", "Bow_arm").transform.position = new Vector3(0, -14, 0);
		GameObject pack = Make("Pack_Parent", "Pack_Parent");
		pack.transform.position = new Vector3(-6.5f, -11.6f, 0);
		pack.AddComponent<Animation>();
		Make("Pack", "Pack", pack);

		GameObject dragon = Make("dragon", "Player");
		dragon.transform.position = new Vector3(6, PlayerSC.DEF_Y, 0);
		dragon.AddComponent<SpriteRenderer>();
		dragon.AddComponent<Animator>();
		dragon.AddComponent<CircleCollider2D>();
		dragon.AddComponent<Rigidbody2D>();
		dragon.AddComponent<Dragon>();
		PlayerSC player = dragon.AddComponent<PlayerSC>();
		player.sound_Shot = player.sound_Walk = sound;
		player.walkTimeSpeed = 2;
		// The order of the children is relied on below: power is 0, hoods 1, avatar 2 and shine 3.
		// Each of them must be added before GasEffects and the other dragon children, or the
		// GetChild indices pick the wrong objects.
		foreach (string child in new[] { "power", "hoods", "avatar", "shine" }) {
			GameObject c = Make(child, "Untagged", dragon);
			c.AddComponent<SpriteRenderer>();
			c.AddComponent<Animator>();
		}
		player.hoods = dragon.transform.GetChild(1);
		player.avatar = dragon.transform.GetChild(2);
		player.shine = dragon.transform.GetChild(3).GetComponent<SpriteRenderer>();
		player.GasEffects = Make("GasEffects", "Untagged", dragon);
		player.GasEffects_Finish2 = Make("GasEffects_Finish2", "Untagged", dragon);
		player.GasEffects_fly = Make("GasEffects_fly", "Untagged", dragon);
		player.sound_DragonGas = Make("sound_DragonGas", "Untagged", dragon);
		player.sound_DragonGasFinsh = Make("sound_DragonGasFinsh", "Untagged", dragon);
		player.sound_DragonGas.AddComponent<AudioSource>();
		player.sound_DragonGasFinsh.AddComponent<AudioSource>();
		// The band anchors stand at the top level, while the drag points are children of the
		// dragon and so move with it.
		player.LeftBandAnchor = Make("LeftBandAnchor");
		player.RightBandAnchor = Make("RightBandAnchor");
		player.LeftBandAnchor.AddComponent<LineRenderer>();
		player.RightBandAnchor.AddComponent<LineRenderer>();
		player.LeftDragPoint = Make("LeftDragPoint", "Untagged", dragon);
		player.RightDragPoint = Make("RightDragPoint", "Untagged", dragon);

		// Play.Fly finds this object by its name "Ground" and reports each landing as a contact
		// with it.
		Ground ground = Make("Ground").AddComponent<Ground>();
		ground.gameObject.AddComponent<BoxCollider2D>();
		ground.sound_HitGround = sound;

		GameObject manager = Make("LevelManager", "LevelManager");
		manager.AddComponent<MyStage>();
		MyScore score = manager.AddComponent<MyScore>();
		score.sound_clear = score.sound_fail = sound;
		// Both result panels and their parent start inactive. Play.Ended tests activeInHierarchy,
		// so a result shows only once LoseWin_NGUI and one panel are both active.
		score.LoseWin_NGUI = Make("LoseWin_NGUI", "Untagged", null, false);
		score.Win_Panel = Make("Win_Panel", "Untagged", score.LoseWin_NGUI, false);
		score.LOSE_Panel = Make("LOSE_Panel", "Untagged", score.LoseWin_NGUI, false);
		score.bell01 = Make("bell01", "Untagged", score.Win_Panel);
		score.bell02 = Make("bell02", "Untagged", score.Win_Panel);
		score.bell03 = Make("bell03", "Untagged", score.Win_Panel);
		PlayBellAnimation bells = score.Win_Panel.AddComponent<PlayBellAnimation>();
		bells.bell = new[] { score.bell01, score.bell02, score.bell03 };
		bells.shiny = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			bells.bell[i].AddComponent<UIPlaySound>();
			bells.shiny[i] = Make("shiny" + (i + 1), "Untagged", score.Win_Panel);
			bells.shiny[i].AddComponent<Animator>();
		}
		score.clearText_Congratuation = Make("Congratuation", "Untagged", score.Win_Panel);
		score.clearText_GoodJob = Make("GoodJob", "Untagged", score.Win_Panel);
		score.clearText_Excellent = Make("Excellent", "Untagged", score.Win_Panel);
		score.con1_pic = Make("con1_pic");
		score.con2_pic = Make("con2_pic");
		score.con1_pic.AddComponent<SpriteRenderer>();
		score.con2_pic.AddComponent<SpriteRenderer>();
		score.con1_text = Make("con1_text");
		score.con2_text = Make("con2_text");
		score.con1_text.AddComponent<GUIText>();
		score.con2_text.AddComponent<GUIText>();
		score.Text_NGUI = Make("Text_NGUI", "Untagged", null, false);
		score.text_outOfTime = Make("text_outOfTime", "Untagged", score.Text_NGUI, false);
		score.text_outOfMove = Make("text_outOfMove", "Untagged", score.Text_NGUI, false);
		score.CoverPanel_NGUI = Make("CoverPanel_NGUI", "Untagged", null, false);
		// Back_Button hangs under LoseWin_NGUI and not under a panel, so it is there after a win
		// or a loss. Play.BackToMap finds it by name, which works only while LoseWin_NGUI is
		// active. Next_Button exists only under Win_Panel.
		Make("Back_Button", "Untagged", score.LoseWin_NGUI).AddComponent<Button>().press = "GotoScene_Satge";
		Make("Next_Button", "Untagged", score.Win_Panel).AddComponent<Button>().press = "PlayNextLevel";
		PaintMyItem items = manager.AddComponent<PaintMyItem>();
		items.LevelNow = Make("LevelNow");
		items.LevelNow.AddComponent<UILabel>();
		items.item1pic = Sprite("item1", "Untagged", null, false);
		items.item2pic = Sprite("item2", "Untagged", null, false);
		items.item3pic = Sprite("item3", "Untagged", null, false);
		items.item4pic = Sprite("item4", "Untagged", null, false);
		Make("Conversation_NGUI").AddComponent<CharacterScript>();
		HealthGUI health = Make("HealthGUI").AddComponent<HealthGUI>();
		health.love1 = Make("love1", "Untagged", health.gameObject);
		health.love2 = Make("love2", "Untagged", health.gameObject);
		health.love3 = Make("love3", "Untagged", health.gameObject);
	}
}

// An NGUI button as the inspector wires it: a press calls the named method of the game's LevelSelcet (or Test).
// A locked level's button lies under its lock, whose collider takes the press; Play lies under Play_Button_Fake while it shows.
public class Button : MonoBehaviour {
	/// <summary>
	/// A press value that matches none of OnClick's cases makes a click do nothing.
	/// </summary>
	public string press = "";

	/// <summary>
	/// The cases are separate ifs on one string, so one click runs at most one of them. ChooseLevel
	/// stops at any enabled BoxCollider among its active children, which is the lock background.
	/// Otherwise it sets the level name on Test before it opens the Play panel, in that order.
	/// </summary>
	void OnClick() {
		LevelSelcet levels = GameObject.Find("EventControoler").GetComponent<LevelSelcet>();
		if (press == "ChooseLevel") {
			foreach (BoxCollider lockCover in GetComponentsInChildren<BoxCollider>()) if (lockCover.enabled) return;
			GameObject.FindGameObjectWithTag("Island").GetComponent<Test>().SetLevelName(gameObject);
			levels.ProducePlayPanel();
		}
		if (press == "LoadingGame") {
			// Find gives null when Play_Button_Fake is inactive or absent, and then the game loads
			// just as when its sprite is hidden.
			GameObject fake = GameObject.Find("Play_Button_Fake");
			if (fake == null || !fake.GetComponent<UISprite>().enabled) levels.LoadingGame();
		}
		if (press == "GotoScene_Satge") levels.GotoScene_Satge();
		if (press == "PlayNextLevel") levels.PlayNextLevel();
		// Passes the Lock Button's parent, which is LockBG.
		if (press == "Unlock") levels.GetComponent<PaintBells>().Unlock(transform.parent.gameObject);
	}
}
