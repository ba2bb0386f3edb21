/*
 * xUnit tests that open a map or a level through the Game and Play helpers on the stub host, then
 * shoot, hit, touch or swipe and advance frames. They check the level's cell map, brick counters,
 * score, timer, lives, rewards and the treasure array saved in PlayerPrefs. Each test asserts on
 * the objects and components it finds in the scene after those steps.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The level: MyStage, LoadCSV, LoadScore and the bricks' rules.
public class LevelTests {

	[Fact]
	public void ChoosingALevelReadsItBuildsItsBricksAndReachesPlay() {
		// Level 1-2 holds four bricks, is time-limited and has two rules, break 2 rocks and
		// collect 1 blue gem.
		MyStage level = Game.Level(1, 2);

		Assert.True(level.isRead);
		Assert.Equal(5, level.gameStatus);
		Assert.Equal(1, level.stage);
		Assert.True(level.timeLimited);
		Assert.Equal(new[] { "擊破石塊", "收集藍寶石" }, level.arrayOfLimitedRule);
		Assert.Equal(new[] { "2", "1" }, level.arrayOfLimitedRuleNumber);
		Assert.Equal(new[] { "Bell", "Rock", "Rock", "Soil_Blue" }, level.cells.Values.OrderBy(n => n));
		Assert.Equal(new Vector3(4, 2, 0), Game.Brick("4,2").transform.position);
		Assert.Equal("Rock(Clone)", Game.Brick("4,2").name);
		PlayerSC player = Play.Dragon.GetComponent<PlayerSC>();
		Assert.True(player.got);
		Assert.Equal(new Vector3(0, PlayerSC.DEF_Y, 0), Play.Dragon.transform.position);
	}

	[Fact]
	public void BreakingABrickFreesItsCellAndCountsIt() {
		MyStage level = Game.Level(1, 1);

		Play.Shoot(new Vector3(0, 4, 0));

		Assert.NotEqual("Soil", level.cells.GetValueOrDefault("0,4"));
		Assert.Equal(1, level.Soil_Number);
		Assert.Equal(1, level.Bell_Number);
		Assert.Equal(1, Play.Score.Brick1_Nnumber);
		Assert.NotEqual("Soil(Clone)", Game.Brick("0,4")?.name);
		// One soil brick broken gives a total score of 120, the same total as the gem brick below.
		Assert.Equal(120, GameObject.Find("ScoreData").GetComponent<LoadScore>().totalScore);
	}

	[Fact]
	public void TheTimeOfATimeModeLevelRunsDownAndAMoveModeLevelHasNone() {
		MyStage level = Game.Level(1, 2);
		PlayerSC player = level.playerScript;
		float before = player.Timer;
		Play.Frames(30);
		// The range allows a tenth of a second of slack around one second used up.
		Assert.InRange(before - player.Timer, 0.9f, 1.1f);
		level.isHourglass = true;
		Host.Frame();
		// The timer is still about 1 below its start before this frame, so ending 8.8 to 9.1 above
		// it means the hourglass added roughly 10 seconds in one frame.
		Assert.InRange(player.Timer - before, 8.8f, 9.1f);
		Assert.False(level.isHourglass);

		level = Game.Level(1, 1);
		Assert.True(level.lifeLimited);
		Assert.Equal(4, level.dragonLife);
		Assert.Equal(4, level.playerScript.life);
		Play.Frames(30);
		Assert.Equal(0, level.playerScript.Timer);
	}

	[Theory]
	[InlineData(1, 1, "Love")]
	[InlineData(1, 2, "Hourglass")]
	public void LosingALifeAddsASupportBrickInAFreeCell(int stage, int number, string support) {
		MyStage level = Game.Level(stage, number);
		int life = level.dragonLife;

		// This shot costs the dragon a life; the support brick then has to land in a cell of the
		// layout.
		Play.Shoot(new Vector3(0, 2, 0));

		Assert.Equal(life - 1, level.dragonLife);
		string cell = level.cells.Single(c => c.Value == support).Key;
		Assert.Contains(cell, level.layout);
		Assert.Equal(support + "(Clone)", Game.Brick(cell).name);
	}

	[Fact]
	public void TheDataAnswersForStagesItemsAndLocks() {
		Game.Map();
		LoadCSV data = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<LoadCSV>();
		SaveMyData saved = data.GetComponent<SaveMyData>();

		Assert.Equal(2, data.GetAllStageNumber());
		Assert.Equal(3, data.GetLevelNumberOfThisStage(1));
		Assert.Equal(0, data.GetLevelNumberOfThisStage(9));
		Assert.Empty(saved.arr_Stage9_Star);
		Assert.Equal(3, saved.treasureNumber);
		Assert.Equal(new List<int> { 0, 1 }, data.GetLockItemsNeed("2-1"));
		Assert.Empty(data.GetLockItemsNeed("1-1"));
		// Default energy 3 and life 3, then combo thresholds 5, 10 and 15.
		Assert.Equal(new[] { 3, 3, 5, 10, 15 }, new[] { data.GetDefaultEnergy(), data.GetDefaultLife() }.Concat(data.GetComboNumber123()));
		// The reward of stage 1 follows its found treasures: 1 with none found, 2 after the first,
		// -1 once both are found.
		Assert.Equal(1, data.GetReward(1));
		saved.arr_Treasure[0] = 1;
		Assert.Equal(2, data.GetReward(1));
		saved.arr_Treasure[1] = 1;
		Assert.Equal(-1, data.GetReward(1));
	}

	[Fact]
	public void ClearingTheBlocksLeavesTheBlackOnesAsideAndATreasureGivesItsItem() {
		MyStage level = Game.Level(1, 3);
		Assert.Equal(2, level.getAllBlockWithoutBlack());

		Play.Shoot(new Vector3(-2, 2, 0));
		Play.Shoot(new Vector3(2, 2, 0));
		Assert.Equal(0, level.getAllBlockWithoutBlack());
		Assert.Equal("Black", level.cells["0,6"]);
		Assert.True(Play.Score.listCondition1[4]);

		Play.Shoot(new Vector3(0, 2, 0));
		Play.Until(() => Play.Ended, "the result");
		Play.Frames(2);
		Assert.True(Play.Score.Win_Panel.activeInHierarchy);
		Assert.Equal(new List<int> { 1 }, level.listMyItem);
		Assert.Equal(new object[] { "item001" }, level.gainItem.ToArray());
		// Only the first treasure is recorded as found.
		Assert.Equal(new[] { 1, 0, 0 }, PlayerPrefsX.GetIntArray("Treasure"));
	}

	// Both of stage 1's treasures found before: the chest gives a life, and no item.
	[Fact]
	public void AChestWhoseTreasuresAreAllFoundGivesALifeAndNoItem() {
		Game.Map(1, 3);
		SaveMyData saved = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<SaveMyData>();
		saved.arr_Treasure[0] = saved.arr_Treasure[1] = 1;
		Play.ChooseLevel(1, 3);
		MyStage level = Play.Level;

		foreach (int x in new[] { -2, 2, 0 }) Play.Shoot(new Vector3(x, 2, 0));
		Play.Until(() => Play.Ended, "the result");

		Assert.Empty(level.gainItem);
		Assert.Empty(level.listMyItem);
		Assert.Equal(1, level.Love_Number);
	}

	// Unity calls OnGUI for each GUI event (a Layout and a Repaint a frame at least): the fade steps once a frame.
	[Fact]
	public void AFadeOutFadesAtItsSpeedWhateverTheGUIEvents() {
		Game.Map();
		GameObject go = Scenes.Make("Fade");
		go.AddComponent<SpriteRenderer>();
		fadeout fade = go.AddComponent<fadeout>();
		GameObject other = Scenes.Make("Fade");
		other.AddComponent<SpriteRenderer>();
		other.AddComponent<FadeOut>();

		Play.Frames(15);
		// 15 frames take alpha from 1 to 0.75, a step of 1/60 a frame, although the host calls
		// OnGUI twice each frame (Layout, then Repaint).
		Assert.Equal(0.75f, fade.alpha, 3);
		Assert.Equal(0.75f, go.renderer.material.color.a, 3);
		Assert.Equal(0.75f, other.renderer.material.color.a, 3);
	}

	[Fact]
	public void AGemBrickCracksAsItsBaseThenBreaksWithBothScoresTheGemAndTheTwoCounters() {
		MyStage level = Game.Level(1, 2);
		GameObject brick = Game.Brick("0,2");
		LoadScore score = GameObject.Find("ScoreData").GetComponent<LoadScore>();

		Game.Hit(brick);
		// The first hit only cracks the brick: its child animator's status is 4 and the cell stays
		// taken.
		Assert.Equal(4, brick.transform.GetChild(0).GetComponent<Animator>().GetInteger("status"));
		Assert.True(level.cells.ContainsKey("0,2"));

		Game.Hit(brick);
		Assert.False(level.cells.ContainsKey("0,2"));
		Assert.Equal(1, level.Soil_Number);
		Assert.Equal(1, level.BlueGem_Number);
		Assert.Equal(120, score.totalScore);
		Assert.Contains(Host.SceneObjects, g => g.GetComponent<AutoInPack>() != null && g.GetComponent<AutoInPack>().SpriteName == "gem_b");
		Host.Frame();
		// The broken brick is destroyed by the end of the next frame, so its Unity bool test is
		// false.
		Assert.False(brick);
	}

	[Fact]
	public void AHitBobIsCountedAndASwipeOverSpiderSilkBreaksIt() {
		Game.Level(1, 2);
		MyScore score = Play.Score;
		GameObject bob = Scenes.Make("Bob");
		bob.AddComponent<Animator>();
		bob.AddComponent<CircleCollider2D>();
		bob.AddComponent<BobScript>().health = 2;
		Host.Frame();
		Host.Contact(Play.Dragon, bob);
		// Two contacts take the bob's health of 2 to zero.
		Host.Contact(Play.Dragon, bob);
		Host.Frame();
		Assert.Equal(1, score.Bob21_Nnumber);
		Assert.False(bob);

		GameObject silk = Scenes.Make("22.SpiderSilk(Clone)");
		silk.transform.position = new Vector3(0, 10, 0);
		silk.AddComponent<Animator>();
		silk.AddComponent<BoxCollider2D>();
		Host.mousePosition = Camera.main.WorldToScreenPoint(silk.transform.position);
		// A moved touch with a sideways delta, pressed at the silk's screen point, counts as a
		// swipe over it.
		Host.touches.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(5, 0) });
		Host.Frame();
		Host.touches.Clear();
		Assert.Equal(1, score.SpiderSilk22_Nnumber);
		Play.Frames(20);
		Assert.False(silk);
	}
}
