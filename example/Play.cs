// What a player's fingers and Unity's physics do, through the engine stand-in: taps, the slingshot drag,
// and the hits of the dragon's flight (the bricks in its path, the ground when it falls).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Play {
	public static Action<string> Say = Console.WriteLine;

	public static MyStage Level { get { return GameObject.FindGameObjectWithTag("LevelManager").GetComponent<MyStage>(); } }
	public static MyScore Score { get { return GameObject.FindGameObjectWithTag("LevelManager").GetComponent<MyScore>(); } }
	public static GameObject Dragon { get { return GameObject.FindGameObjectWithTag("Player"); } }

	public static void Frames(int count) { for (int i = 0; i < count; i++) Host.Frame(); }

	public static void Until(Func<bool> done, string what) {
		if (!Host.RunUntil(done)) throw new TimeoutException("never came: " + what);
	}

	// The Parse callbacks come on other threads, as the SDK's do: the player waits on the game's flags.
	public static void Wait(Func<bool> done, string what) {
		for (int i = 0; i < 5000 && !done(); i++) Thread.Sleep(2);
		if (!done()) throw new TimeoutException("never came: " + what);
	}

	public static void Tap(GameObject go) {
		Host.Click(go);
		Frames(2);
	}

	// The title: a new player gets an account, then goes to the stage map.
	public static void Start() {
		Host.Launch("Start");
		MyParse parse = GameObject.Find("EventControoler").GetComponent<MyParse>();
		if (PlayerPrefs.GetString("account") == "") {
			parse.CreateAccount();
			Wait(() => parse.isLogin, "the login");
			Say("new player: account " + PlayerPrefs.GetString("account") + " created and logged in");
		}
		Frames(2);
		GameObject.Find("EventControoler").GetComponent<LevelSelcet>().GotoScene_Satge();
		Until(() => Application.loadedLevelName == "Stage" && GameObject.Find("stage01") != null, "the stage map");
	}

	// On the stage map: swipe to the stage's island and open it, pick the level (its Play panel opens).
	public static void Pick(int stage, int level) {
		GameObject islands = GameObject.FindGameObjectWithTag("Island");
		if (islands.GetComponent<SpringPanel>() == null) islands.AddComponent<SpringPanel>();
		islands.GetComponent<SpringPanel>().target = new Vector3(-410 * stage + 205, 0, 0);
		Frames(2);
		Tap(GameObject.Find("stage0" + stage));
		Tap(GameObject.FindGameObjectWithTag("lv" + level));
	}

	// The level picked, then Play; the story of 1-1 ends into the game.
	public static void ChooseLevel(int stage, int level) {
		Pick(stage, level);
		Tap(GameObject.Find("Play_Button"));
		Until(() => Application.loadedLevelName == "Story" || Application.loadedLevelName == "Game", "the level's scene");
		if (Application.loadedLevelName == "Story") GameObject.Find("EventControoler").GetComponent<LevelSelcet>().GotoScene_Game();
		Until(() => Application.loadedLevelName == "Game" && Level.gameStatus == 5, "play");
	}

	public static bool Ended { get { return Score.Win_Panel.activeInHierarchy || Score.LOSE_Panel.activeInHierarchy; } }

	// One shot at a point: press the dragon, drag it back so that it aims there, release it, and fly.
	public static void Shoot(Vector3 target) {
		Until(() => Level.isGameOver || Ready, "the dragon ready");
		if (Level.isGameOver) return;
		GameObject dragon = Dragon;
		Vector3 arm = GameObject.FindGameObjectWithTag("Bow_arm").transform.position;
		float dragY = PlayerSC.DRAG_BOTTOM;
		Vector3 drag = new Vector3(arm.x + (target.x - arm.x) * (dragY - arm.y) / (target.y - arm.y), dragY, 0);
		Host.MouseDown(dragon);
		Host.mouseHeld = true;
		Host.mousePosition = Camera.main.WorldToScreenPoint(drag);
		Frames(5);
		Host.mouseHeld = false;
		Host.Frame();
		Fly(dragon);
		Until(() => Level.isGameOver || Ready, "the dragon back");
	}

	// The dragon sits in the slingshot and the game is on, as PlayerSC last saw it.
	static bool Ready { get { PlayerSC player = Level.playerScript; return player.gameStatus == 5 && player.dragonStatus == 0; } }

	// The flight, as physics would deliver it: up the line of the shot through what lies on it, bouncing back
	// from the first solid brick, down onto the ground, and again, until the ground has worn the dragon out.
	static void Fly(GameObject dragon) {
		Dragon state = dragon.GetComponent<Dragon>();
		Vector3 from = dragon.transform.position;
		Vector2 velocity = dragon.GetComponent<Rigidbody2D>().velocity;
		Vector3 way = new Vector3(velocity.x, velocity.y, 0) / velocity.magnitude;
		GameObject ground = GameObject.Find("Ground");
		for (int bounce = 0; bounce < 20 && state.status == 2; bounce++) {
			foreach (GameObject brick in InPath(from, way)) {
				if (brick == null) continue;
				bool solid = !brick.GetComponent<Collider2D>().isTrigger;
				dragon.transform.position = brick.transform.position - way;
				Host.Contact(dragon, brick);
				Host.Frame();
				if (solid) break;
			}
			dragon.transform.position = new Vector3(dragon.transform.position.x, PlayerSC.DEF_Y + 0.5f, 0);
			Host.Frame();
			Host.Contact(dragon, ground);
			Host.Frame();
		}
	}

	static List<GameObject> InPath(Vector3 from, Vector3 way) {
		return Host.SceneObjects.Where(g => g.GetComponent<BrickScript>() != null)
			.Where(g => { Vector3 d = g.transform.position - from; float along = d.x * way.x + d.y * way.y; return along > 0 && (d - way * along).magnitude < 1; })
			.OrderBy(g => Vector3.Distance(g.transform.position, from)).ToList();
	}

	// The bricks still standing, by kind, as the player sees them.
	public static string Standing() {
		return string.Join(" ", Level.cells.Values.GroupBy(n => n).OrderBy(g => g.Key).Select(g => g.Key + "x" + g.Count()));
	}

	public static string Goals() {
		MyScore score = Score;
		List<string> goals = new List<string>();
		for (int i = 0; i < score.listName.Count; i++) goals.Add(score.listName[i] + " " + (i == 0 ? score.con1_text : score.con2_text).guiText.text);
		return string.Join(", ", goals);
	}

	// Shot after shot at the bricks still standing, nearest row first, until the level ends.
	public static void PlayOut() {
		MyStage level = Level;
		for (int shot = 1; shot <= 20 && !Ended; shot++) {
			Dictionary<string, string> before = new Dictionary<string, string>(level.cells);
			KeyValuePair<string, string> aim = before.Where(c => c.Value != "Black" && c.Value != "Bell" && c.Value != "Love" && c.Value != "Hourglass").OrderBy(c => c.Key).FirstOrDefault();
			if (aim.Key == null) aim = before.First();
			string[] xy = aim.Key.Split(',');
			Say("shot " + shot + " at the " + aim.Value + " at (" + aim.Key + ")");
			Shoot(new Vector3(int.Parse(xy[0]), int.Parse(xy[1]), 0));
			foreach (KeyValuePair<string, string> cell in before) if (!level.cells.Contains(cell)) Say("  broken: " + cell.Value + " at (" + cell.Key + ")");
			foreach (KeyValuePair<string, string> cell in level.cells) if (!before.Contains(cell)) Say("  support: " + cell.Value + " at (" + cell.Key + ")");
			Say("  goals: " + Goals() + "; bells " + level.Bell_Number + "; moves left " + level.playerScript.life);
			Until(() => Ended || !level.isGameOver, "the result");
		}
	}

	// Back to the map from the result panel; the level panel of the stage shows its levels.
	public static void BackToMap(int stage) {
		Tap(GameObject.Find("Back_Button"));
		Until(() => Application.loadedLevelName == "Stage" && GameObject.Find("stage0" + stage) != null, "the stage map");
		Tap(GameObject.Find("stage0" + stage));
	}

	public static int BellsShown(int level) {
		return GameObject.FindGameObjectWithTag("lv" + level).GetComponentsInChildren<UISprite>().Count(s => s.name.StartsWith("bell") && s.enabled);
	}

	public static bool Locked(int level) {
		return GameObject.FindGameObjectWithTag("lv" + level).GetComponentsInChildren<UISprite>().First(s => s.name == "Lock_Background").enabled;
	}
}
