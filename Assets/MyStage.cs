/*
 * Builds the chosen level once the CSV tables are read, then tracks its play state. Update moves
 * gameStatus through its steps: 0 to 1 through ReadLevel, 1 to 2 once the player's go flag is set,
 * 3 to 5, and any state to 6 on game over. ReadLevel takes the mode, the limit and the goal pairs
 * from levelTable, then places each brickTable row of the level through PutBrick, which records
 * the brick in layout and cells. getEmptyMessage drops a cell from cells, and RandomAddSupport
 * refills one such emptied spot with a Love or an Hourglass.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// 關卡 (LevelManager): 讀取在地圖上選的關卡, 擺放方塊, 記錄遊戲狀態, 小龍的生命與擊破/收集的數量
public class MyStage : MonoBehaviour {

	public int gameStatus;		// 0 關卡未建好 1 建好 2 小龍走到起點 3 到達 5 遊戲中 6 遊戲結束
	public bool isRead;
	public int stage;
	public bool timeLimited;
	public bool lifeLimited;
	public List<string> arrayOfLimitedRule = new List<string>();
	public List<string> arrayOfLimitedRuleNumber = new List<string>();

	public int dragonLife;
	public int dragonHealth;
	public int dragonCombo;
	public int comboLv1;
	public bool isGameOver;
	public bool isWin;
	public int bellNumber;
	public List<int> listMyItem = new List<int>();
	public ArrayList gainItem = new ArrayList();
	public bool isHourglass;
	public bool isMall_Hourglass;

	public int Sand_Number;
	public int Soil_Number;
	public int Rock_Number;
	public int Red_Number;
	public int Valcon_Number;
	public int Black_Number;
	public int Green_Number;
	public int Ice_Number;
	public int GunPowder_Number;
	public int ThunderBall_Number;
	public int ToxicBall_Number;
	public int Bumb_Number;
	public int Bell_Number;
	public int Love_Number;
	public int Hourglass_Number;
	public int Star1_Number;
	public int Star2_Number;
	public int Star3_Number;
	public int Treasure_Number;
	public int FanR_Number;
	public int FanL_Number;
	public int BlueGem_Number;
	public int GreenGem_Number;
	public int RedGem_Number;
	public int SilverGem_Number;
	public int GoldGem_Number;

	public LoadCSV CSVscript;
	public PlayerSC playerScript;
	public List<string> layout = new List<string>();						// 關卡所有方塊的位置 "x,y"
	public Dictionary<string, string> cells = new Dictionary<string, string>();	// 還有方塊的位置 -> 方塊名稱

	void Start () {
		CSVscript = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<LoadCSV>();
		playerScript = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerSC>();
	}

	void Update () {
		// Waits for LoadCSV.Start to set the static flag. ReadLevel sets gameStatus to 1, so the
		// level is built only once.
		if (gameStatus == 0 && LoadCSV.isReadFinish) ReadLevel();
		if (gameStatus == 1 && playerScript.go) gameStatus = 2;
		if (gameStatus == 3) gameStatus = 5;
		// Checked after the steps above, so game over wins over any state they set in the same
		// frame.
		if (isGameOver) gameStatus = 6;

		// 吃到沙漏: 加時間
		if (isHourglass) {
			// Each flag adds 10 seconds and is cleared at once, so each pickup adds time only
			// once.
			playerScript.Timer += 10;
			isHourglass = false;
		}
		if (isMall_Hourglass) {
			playerScript.Timer += 10;
			isMall_Hourglass = false;
		}
	}

	public void ReadLevel() {
		// Builds a key such as "1-2" for stage 1, level 2, matched against column 0 of both
		// tables.
		string levelName = LevelSelcet.stageInt + "-" + LevelSelcet.levelInt;
		foreach (string[] row in CSVscript.levelTable) {
			if (row[0] != levelName) continue;
			timeLimited = row[1] == "time";
			lifeLimited = !timeLimited;
			if (timeLimited) playerScript.Timer = int.Parse(row[2]);
			else dragonLife = int.Parse(row[2]);
			// Goals come as name and number pairs from column 3 on, and a blank name skips its
			// pair. A row of 7 columns reads pairs (3,4) and (5,6); a last column with no partner
			// is ignored.
			for (int i = 3; i + 1 < row.Length; i += 2) {
				if (row[i] == string.Empty) continue;
				arrayOfLimitedRule.Add(row[i]);
				arrayOfLimitedRuleNumber.Add(row[i + 1]);
			}
		}
		stage = LevelSelcet.stageInt;
		foreach (string[] row in CSVscript.brickTable) {
			if (row[0] != levelName) continue;
			// layout keeps every starting position, while cells loses entries as bricks go, so
			// RandomAddSupport can find the freed spots.
			layout.Add(row[1] + "," + row[2]);
			PutBrick(row[3], int.Parse(row[1]), int.Parse(row[2]));
		}
		isRead = true;
		gameStatus = 1;
	}

	public void PutBrick(string brickName, int x, int y) {
		GameObject brick = (GameObject)Instantiate(Resources.Load(brickName), new Vector3(x, y, 0), Quaternion.identity);
		SetBrickPosition positioner = brick.GetComponent<SetBrickPosition>();
		positioner.XBrick = x;
		positioner.YBrick = y;
		// Uses the same "x,y" key as layout. Placing on a key already in cells replaces the stored
		// name.
		cells[x + "," + y] = brickName;
	}

	public void getEmptyMessage(int x, int y) {
		cells.Remove(x + "," + y);
	}

	// 剩下的方塊 (不包括黑塊)
	public int getAllBlockWithoutBlack() {
		int number = 0;
		foreach (string brickName in cells.Values) {
			// The kind is the text before the first underscore, so "Rock_2" counts as Rock. Black
			// and every kind outside this list are not counted.
			string kind = brickName.Split('_')[0];
			if (kind == "Sand" || kind == "Soil" || kind == "Rock" || kind == "Red" || kind == "Valcon" || kind == "Green") number++;
		}
		return number;
	}

	// 小龍死掉: 在空位放一個補給 (步數模式為愛心, 時間模式為沙漏)
	public void RandomAddSupport() {
		List<string> free = new List<string>();
		foreach (string cell in layout) if (!cells.ContainsKey(cell)) free.Add(cell);
		// With no freed spot, no support is placed.
		if (free.Count == 0) return;
		string[] xy = free[Random.Range(0, free.Count)].Split(',');
		// Move mode (lifeLimited) gets a Love, time mode an Hourglass.
		PutBrick(lifeLimited ? "Love" : "Hourglass", int.Parse(xy[0]), int.Parse(xy[1]));
	}
}
