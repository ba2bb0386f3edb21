using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the Parse stand-in are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game {
	// A new player on a new device: the title, the stage map, then the level chosen and played up to play (5).
	public static void Map() { Map(1, 1); }

	// A player who has cleared every level before this one (stage 1 has 3 levels, stage 2 has 2).
	public static void Map(int stage, int level) {
		Scenes.Setup();
		// Example: Map(2, 2) stores Stage_1_Clear as {1,1,1} and Stage_2_Clear as {1,0}; the
		// chosen stage is left unwritten when level is 1.
		for (int s = 1; s <= stage; s++)
			if (s < stage || level > 1) PlayerPrefsX.SetIntArray("Stage_" + s + "_Clear", Enumerable.Range(1, s == 1 ? 3 : 2).Select(l => s < stage || l < level ? 1 : 0).ToArray());
		Play.Say = line => { };
		Play.Start();
	}

	public static MyStage Level(int stage, int level) {
		Map(stage, level);
		Play.ChooseLevel(stage, level);
		return Play.Level;
	}

	/// <summary>
	/// The cell is "x,y" in whole units; returns null when no brick sits exactly there.
	/// </summary>
	public static GameObject Brick(string cell) {
		string[] xy = cell.Split(',');
		foreach (GameObject go in Host.SceneObjects)
			if (go.GetComponent<BrickScript>() != null && go.transform.position == new Vector3(int.Parse(xy[0]), int.Parse(xy[1]), 0)) return go;
		return null;
	}

	// The dragon in flight touches a brick, as physics reports it.
	public static void Hit(GameObject brick) {
		// The status is set before the contact so the dragon counts as in flight.
		Play.Dragon.GetComponent<Dragon>().status = 2;
		Host.Contact(Play.Dragon, brick);
		Host.Frame();
	}
}
