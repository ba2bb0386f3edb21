/*
 * Plays levels through the Game and Play helpers and checks the results: win and lose panels,
 * bells, saved stars, clears and best scores, scene changes from LevelSelcet, item locks on the
 * stage map, and how MyScore's goals follow MyStage's counters. Each test starts from Game.Map or
 * Game.Level, which reset the scenes and mark earlier levels cleared. It then advances the engine
 * frame by frame with Host.Frame or the Play helpers and reads PlayerPrefs, PlayerPrefsX arrays
 * and scene objects.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Level goals and result, best score, scene flow and the stage map.
public class ResultTests {

	[Fact]
	public void AClearedLevelShowsAndSavesItsBellsAndBestScoreAndTheMapUnlocksTheNext() {
		MyStage level = Game.Level(1, 1);

		Play.PlayOut();
		Play.Frames(2);

		MyScore score = Play.Score;
		Assert.True(score.Win_Panel.activeInHierarchy);
		Assert.True(level.isWin);
		// Clearing 1-1 earns 3 bells, shown with the Excellent text, and PlayBellAnimation is set
		// to play up to 3.
		Assert.Equal(3, level.bellNumber);
		Assert.True(score.bell03.activeSelf && score.clearText_Excellent.activeSelf);
		PlayBellAnimation bells = score.Win_Panel.GetComponent<PlayBellAnimation>();
		Assert.Equal(3, bells.max);
		// The Win panel stops the game's time (timeScale 0): the bells still play in within 2 s.
		Play.Frames(58);
		foreach (GameObject bell in bells.bell) {
			Assert.True(bell.transform.localScale == new Vector3(1, 1, 1));
			Assert.Equal(1, bell.GetComponent<UIPlaySound>().plays);
		}
		// Stars and clears are arrays with one slot per level of stage 1's three levels. Only slot
		// 0, level 1-1, is set, and notUpload1-1 marks the score of 360 for a later upload.
		Assert.Equal(new[] { 3, 0, 0 }, PlayerPrefsX.GetIntArray("Stage_1_Star"));
		Assert.Equal(new[] { 1, 0, 0 }, PlayerPrefsX.GetIntArray("Stage_1_Clear"));
		Assert.Equal(360, PlayerPrefs.GetInt("score1-1"));
		Assert.Equal(1, PlayerPrefs.GetInt("notUpload1-1"));

		// Back on the map, 1-1 shows its 3 bells; clearing it opens 1-2, while 1-3 stays locked.
		Play.BackToMap(1);
		Assert.Equal(3, Play.BellsShown(1));
		Assert.False(Play.Locked(1));
		Assert.False(Play.Locked(2));
		Assert.True(Play.Locked(3));
	}

	[Fact]
	public void ALevelWhoseMovesRunOutEndsInLevelFail() {
		MyStage level = Game.Level(1, 1);

		// Four shots to the left use up the moves without a win: life ends at 0 and Stage_1_Clear
		// stays empty.
		for (int shot = 0; shot < 4; shot++) Play.Shoot(new Vector3(-2, 0, 0));
		Play.Until(() => Play.Ended, "the result");

		Assert.True(Play.Score.LOSE_Panel.activeInHierarchy);
		Assert.False(Play.Score.Win_Panel.activeInHierarchy);
		Assert.False(level.isWin);
		Assert.Equal(0, level.playerScript.life);
		Assert.Empty(PlayerPrefsX.GetIntArray("Stage_1_Clear"));
	}

	[Fact]
	public void LoadingBringsUpTheSceneLevelSelcetAskedFor() {
		Game.Map();
		LevelSelcet levels = GameObject.Find("EventControoler").GetComponent<LevelSelcet>();

		// stageInt and levelInt are static and are set before LoadingGame. For level 1-2 the
		// Loading scene shows for one frame, then Game.
		LevelSelcet.stageInt = 1;
		LevelSelcet.levelInt = 2;
		Host.Frame();
		levels.LoadingGame();
		Host.Frame();
		Assert.Equal("Loading", Application.loadedLevelName);
		Host.Frame();
		Assert.Equal("Game", Application.loadedLevelName);

		// Level 1 of a stage goes to Story instead of straight to Game.
		LevelSelcet.levelInt = 1;
		Host.Frame();
		levels.LoadingGame();
		Play.Frames(2);
		Assert.Equal("Story", Application.loadedLevelName);

		levels.GotoScene_Satge();
		Play.Frames(2);
		Assert.Equal("Stage", Application.loadedLevelName);
		// EventControoler must exist again in the Stage scene after the switch.
		Assert.NotNull(GameObject.Find("EventControoler"));
	}

	[Fact]
	public void NextOpensTheNextLevelOrTheNextIslandAndBackOpensNoPanel() {
		Game.Level(1, 1);
		Play.PlayOut();
		Play.Tap(GameObject.Find("Next_Button"));
		// Next from 1-1 lands on the map with 1-2's Play panel, tagged LevelNGUI, already open.
		Play.Until(() => Application.loadedLevelName == "Stage" && GameObject.Find("Play_Button") != null, "the map with 1-2's Play panel");
		Assert.NotNull(GameObject.FindGameObjectWithTag("LevelNGUI"));
		Play.Tap(GameObject.Find("Play_Button"));
		Play.Until(() => Application.loadedLevelName == "Game" && Play.Level.gameStatus == 5, "play");
		Assert.Equal("1-2", LevelSelcet.pressNow_LevelName);
		// 1-2 is time-limited, which is why the half-second frames that follow end it without any
		// shots.
		Assert.True(Play.Level.timeLimited);

		while (!Play.Ended) Host.Frame(0.5f);
		Play.Tap(GameObject.Find("Back_Button"));
		Play.Until(() => Application.loadedLevelName == "Stage" && GameObject.Find("stage01") != null, "the stage map");
		Play.Frames(2);
		// Back returns to the plain map with no level panel open.
		Assert.Null(GameObject.FindGameObjectWithTag("LevelNGUI"));
		Assert.Null(GameObject.Find("Play_Button"));

		// From a stage's last level, Next goes to the next stage's island.
		Game.Level(1, 3);
		// Shots at x -2, 2 and 0 end 1-3, the last level of stage 1.
		foreach (int x in new[] { -2, 2, 0 }) Play.Shoot(new Vector3(x, 2, 0));
		Play.Until(() => Play.Ended, "the result");
		Play.Tap(GameObject.Find("Next_Button"));
		Play.Until(() => Application.loadedLevelName == "Stage" && GameObject.Find("stage02") != null, "the stage map");
		Play.Frames(2);
		// Next from stage 1's last level moves the island to stage 2 and preselects 2-1, but its
		// panel opens only after stage02 is tapped.
		Assert.Equal(2, GameObject.FindGameObjectWithTag("Island").GetComponent<Test>().stageNow);
		Assert.Equal("2-1", LevelSelcet.pressNow_LevelName);
		Assert.Null(GameObject.FindGameObjectWithTag("LevelNGUI"));
		Play.Tap(GameObject.Find("stage02"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("LevelNGUI"));
	}

	// 2-1 needs items 0 and 1 (Lock.csv): on a new device its Play panel shows the lock, and only the items open it.
	[Fact]
	public void ALevelThatNeedsItemsIsLockedUntilTheLockButtonTurnsThemIn() {
		// All of stage 1 is marked cleared and 2-1 is not, so 2-1 is the level being opened.
		Game.Map(2, 1);
		Play.Pick(2, 1);
		SaveMyData saved = GameObject.Find("EventControoler").GetComponent<SaveMyData>();
		GameObject lockBG = GameObject.FindGameObjectWithTag("LockBG");
		// While locked, the two need icons show item001 and item002 under a cover.
		Assert.True(lockBG.GetComponent<UISprite>().enabled);
		for (int i = 1; i <= 2; i++) {
			Assert.Equal("item00" + i, NeedIcon(i, "Sprite").spriteName);
			Assert.True(NeedIcon(i, "cover").enabled);
		}
		// With no items, Play and Lock leave the scene on Stage, make no Sound(Clone), and
		// Stage_2_Lock keeps 2-1 locked at [1, 0].
		Play.Tap(GameObject.Find("Play_Button"));
		Play.Tap(GameObject.Find("Lock Button"));
		Play.Frames(2);
		Assert.Equal("Stage", Application.loadedLevelName);
		Assert.Equal(0, Host.SceneObjects.Count(go => go.name == "Sound(Clone)"));
		Assert.Equal(new[] { 1, 0 }, saved.GetStage_Lock(2));

		// Holding items 0 and 1 lets Lock open 2-1. The second tap must not play the sound again,
		// so exactly one Sound(Clone) exists.
		saved.arr_Treasure[0] = saved.arr_Treasure[1] = 1;
		Play.Tap(GameObject.Find("Lock Button"));
		Play.Tap(GameObject.Find("Lock Button"));
		Assert.Equal(1, Host.SceneObjects.Count(go => go.name == "Sound(Clone)"));
		Assert.Equal(new[] { 0, 0 }, PlayerPrefsX.GetIntArray("Stage_2_Lock"));
		Assert.False(lockBG.GetComponent<UISprite>().enabled);
		Play.Tap(GameObject.Find("Play_Button"));
		Play.Until(() => Application.loadedLevelName == "Game" && Play.Level.gameStatus == 5, "2-1");

		// clearAll empties the stage 3 arrays and restores 2-1's lock to [1, 0].
		saved.arr_Stage3_Clear = saved.arr_Stage3_Star = new[] { 1 };
		GameObject.Find("EventControoler").GetComponent<LevelSelcet>().clearAll();
		Assert.Equal(new[] { 1, 0 }, saved.GetStage_Lock(2));
		Assert.Empty(saved.arr_Stage3_Clear.Concat(saved.arr_Stage3_Star));
	}

	// A level that needs three items: turning them in hides all three need icons.
	[Fact]
	public void UnlockingALevelThatNeedsThreeItemsHidesAllThreeNeeds() {
		Game.Map(2, 1);
		// Setting lockTable[0][1] to "0;1;2" gives 2-1 a third needed item, as the third cover
		// shows.
		GameObject.Find("EventControoler").GetComponent<LoadCSV>().lockTable[0][1] = "0;1;2";
		Play.Pick(2, 1);
		Assert.True(NeedIcon(3, "cover").enabled);
		SaveMyData saved = GameObject.Find("EventControoler").GetComponent<SaveMyData>();
		saved.arr_Treasure[0] = saved.arr_Treasure[1] = saved.arr_Treasure[2] = 1;
		Play.Tap(GameObject.Find("Lock Button"));
		for (int i = 1; i <= 3; i++) {
			Assert.False(GameObject.Find("Need Icon" + i).GetComponent<UISprite>().enabled);
			Assert.False(NeedIcon(i, "Sprite").enabled || NeedIcon(i, "cover").enabled);
		}
	}

	static UISprite NeedIcon(int index, string part) {
		// Returns the child sprite with the given name, "Sprite" or "cover", among the icon's
		// UISprites; First throws if no sprite has that name.
		return GameObject.Find("Need Icon" + index).GetComponentsInChildren<UISprite>().First(sprite => sprite.name == part);
	}

	// The dragon can't break a Black brick; a range can, and the black-block goal counts it.
	[Fact]
	public void ARangeBreaksTheBlackBrickTheDragonCantAndTheBlackGoalCountsIt() {
		MyStage level = Game.Level(1, 3);
		MyScore score = Play.Score;
		// The black-brick goal with a count of 1 uses slot 3 of listCondition1.
		score.SetCondition("擊破黑塊(黑曜石)", "1", string.Empty, string.Empty);
		GameObject black = Game.Brick("0,6");
		// Unity's bool conversion of a GameObject stays true while it is not destroyed, so the
		// dragon's hit leaves the brick standing and the goal unmet.
		Game.Hit(black);
		Assert.True(black);
		Assert.False(score.listCondition1[3]);

		// An object made with a trigger BoxCollider2D that touches the brick destroys it within
		// two frames. It counts in Black_Number, not Valcon_Number.
		GameObject laser = Scenes.Make("Laser", "Laser");
		laser.AddComponent<BoxCollider2D>().isTrigger = true;
		Host.Contact(laser, black);
		Play.Frames(2);
		Assert.False(black);
		Assert.Equal(1, level.Black_Number);
		Assert.Equal(0, level.Valcon_Number);
		Assert.True(score.listCondition1[3]);
	}

	// Each goal kind, as MyScore words it, is missed one short of its number and met at it; a "不可" goal the other way round.
	[Fact]
	public void EachGoalKindIsMetAtItsNumberAndANotGoalIsBrokenByIt() {
		Game.Level(1, 2);
		MyStage level = Play.Level;
		MyScore score = Play.Score;
		// All 22 limits are set to -1 first, so only the goal under test has a limit; each pass of
		// the loop resets its own slot afterwards.
		for (int i = 0; i < 22; i++) score.listLimit1[i] = score.listLimit2[i] = -1;
		// Each row gives the goal text, the counter it reads and its slot in listCondition1. Slot
		// 4 has no row, and GoldGem_Number serves both the any-colour and the yellow gem goals.
		object[][] goals = {
			new object[] { "擊破土塊", "Soil_Number", 0 }, new object[] { "擊破石塊", "Rock_Number", 1 },
			new object[] { "擊破紅塊", "Red_Number", 2 }, new object[] { "擊破黑塊(黑曜石)", "Black_Number", 3 },
			new object[] { "收集寶石(不論顏色)", "GoldGem_Number", 5 }, new object[] { "收集藍寶石", "BlueGem_Number", 6 },
			new object[] { "收集綠寶石", "GreenGem_Number", 7 }, new object[] { "收集紅寶石", "RedGem_Number", 8 },
			new object[] { "收集白寶石", "SilverGem_Number", 9 }, new object[] { "收集黃寶石", "GoldGem_Number", 10 },
			new object[] { "擊破泡泡", "Bob21_Nnumber", 11 }, new object[] { "擊破蛛網", "SpiderSilk22_Nnumber", 12 },
			new object[] { "停住風扇", "FanR_Number", 13 }, new object[] { "吃到愛心(沙漏)", "Hourglass_Number", 14 },
			new object[] { "吃到星星1", "Star1_Number", 15 }, new object[] { "吃到星星2", "Star2_Number", 16 },
			new object[] { "吃到星星3", "Star3_Number", 17 }, new object[] { "吃到寶箱", "Treasure_Number", 18 },
			new object[] { "不可擊破泡泡", "Bob21_Nnumber", 19 }, new object[] { "不可擊破蛛網", "SpiderSilk22_Nnumber", 20 },
			new object[] { "不可停住風扇", "FanL_Number", 21 },
		};
		foreach (object[] goal in goals) {
			string name = (string)goal[0], counter = (string)goal[1];
			int index = (int)goal[2];
			// A 不可 goal starts as true at a count of 1 and turns false at 2; every other goal goes
			// from false to true.
			bool not = name.StartsWith("不可");
			score.SetCondition(name, "2", string.Empty, string.Empty);
			Count(counter, 1);
			Assert.True(not == score.listCondition1[index], name + " one short");
			Count(counter, 2);
			Assert.True(not != score.listCondition1[index], name + " at its number");
			// Resetting the counter to 0, the limit to -1 and the flag to false keeps the next
			// goal independent of this one.
			Count(counter, 0);
			score.listLimit1[index] = -1;
			score.listCondition1[index] = false;
		}
	}

	// What the bricks count is kept by MyStage, except the bubbles and the spider silk, which MyScore counts itself.
	static void Count(string counter, int value) {
		// Looks for a public field on MyStage first and otherwise uses MyScore. A frame then runs
		// so the new count is seen before the asserts.
		FieldInfo field = typeof(MyStage).GetField(counter);
		if (field != null) field.SetValue(Play.Level, value);
		else typeof(MyScore).GetField(counter).SetValue(Play.Score, value);
		Host.Frame();
	}

	[Fact]
	public void ATimeModeLevelEndsWhenItsTimeRunsOut() {
		MyStage level = Game.Level(1, 2);
		// 1-2 has not ended after 200 frames. Half-second frames then run out its time: the result
		// is LOSE, with the out-of-time text showing or showTextTimer already past 2.
		Host.RunUntil(() => Play.Ended, 200);
		Assert.False(Play.Ended);
		while (!Play.Ended) Host.Frame(0.5f);
		Assert.True(Play.Score.LOSE_Panel.activeSelf);
		Assert.True(Play.Score.text_outOfTime.activeSelf || Play.Score.showTextTimer > 2);

		// 2-2 is won when its time simply runs out. Setting Bob21_Nnumber to 1 instead makes it a
		// loss, with Timer above 30.
		level = Game.Level(2, 2);
		while (!Play.Ended) Host.Frame(0.5f);
		Assert.True(Play.Score.Win_Panel.activeSelf);

		level = Game.Level(2, 2);
		Play.Score.Bob21_Nnumber = 1;
		Play.Until(() => Play.Ended, "the result");
		Assert.True(Play.Score.LOSE_Panel.activeSelf);
		Assert.True(level.playerScript.Timer > 30);
	}

	[Fact]
	public void ALowerScoreIsNotSavedOverAHigherOne() {
		Game.Level(1, 1);
		MyScore score = Play.Score;
		LoadScore points = GameObject.Find("ScoreData").GetComponent<LoadScore>();
		PlayerPrefs.SetInt("score1-1", 1000);

		// 500 is below the stored 1000, so the score is left as it was and notUpload1-1 stays 0.
		points.totalScore = 500;
		score.GetBellAndPinat();
		Assert.Equal(1000, PlayerPrefs.GetInt("score1-1"));
		Assert.Equal(0, PlayerPrefs.GetInt("notUpload1-1"));

		// isBellSaved is cleared so the second call can save again; 1500 beats 1000, so it is
		// stored and marked for upload.
		score.isBellSaved = false;
		points.totalScore = 1500;
		score.GetBellAndPinat();
		Assert.Equal(1500, PlayerPrefs.GetInt("score1-1"));
		Assert.Equal(1, PlayerPrefs.GetInt("notUpload1-1"));
	}
}
