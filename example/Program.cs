// The start of Dragon Candy: the host's part of Unity (Scenes, Play) and a player's first session:
// a new account, level 1-1 chosen on the stage map and played shot by shot, then the map again.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program {
	public static int Main() {
		Scenes.Setup();
		Play.Start();
		Play.ChooseLevel(1, 1);
		MyStage level = Play.Level;
		Play.Say("level " + LevelSelcet.pressNow_LevelName + " read: " + (level.timeLimited ? "time mode, " + Play.Dragon.GetComponent<PlayerSC>().Timer + " s" : "move mode, " + level.dragonLife + " moves")
			+ "; goals: " + string.Join(", ", level.arrayOfLimitedRule.Select((g, i) => g + " " + level.arrayOfLimitedRuleNumber[i])) + "; bricks: " + Play.Standing());

		Play.PlayOut();

		bool cleared = Play.Score.Win_Panel.activeInHierarchy;
		string levelName = LevelSelcet.pressNow_LevelName;
		Play.Say(cleared ? "level " + levelName + " cleared with " + level.bellNumber + " bells, score " + PlayerPrefs.GetInt("score" + levelName) : "level " + levelName + " failed");

		Play.BackToMap(1);
		Play.Say("stage map: level 1-1 shows " + Play.BellsShown(1) + " bells; level 1-2 is " + (Play.Locked(2) ? "locked" : "unlocked"));
		Play.Wait(() => PlayerPrefs.GetInt("notUpload" + levelName) == 0, "the upload");
		Play.Say("uploaded: " + ShowBellCount.BellCount() + " bells and the best score of " + levelName);
		return cleared ? 0 : 1;
	}
}
