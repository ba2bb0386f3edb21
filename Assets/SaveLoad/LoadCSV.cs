/*
 * Reads five CSV tables from StreamingAssets in Start, then sets the static isReadFinish that
 * MyStage polls before it builds a level. ReadTable drops the header line and blank lines and
 * splits each row on commas, with no handling of quotes. The query methods scan these tables. The
 * stage counts parse the part of a level name before '-', GetLockItemsNeed gathers
 * semicolon-separated item numbers, and GetReward checks them against SaveMyData's found flags.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

// 讀取 StreamingAssets 的 CSV 資料: 關卡與方塊, 寶物, 上鎖關卡需要的寶物, 小龍的初始值
public class LoadCSV : MonoBehaviour {

	public static bool isReadFinish;

	public List<string[]> levelTable;		// 關卡, 模式(time/move), 限制, 條件1, 數量1, 條件2, 數量2
	public List<string[]> brickTable;		// 關卡, x, y, 方塊
	public List<string[]> treasureTable;	// 寶物編號, 名稱, 關卡(stage)
	public List<string[]> lockTable;		// 關卡, 需要的寶物 (從0開始, 用;分開)
	public string[] playerDefault;			// 體力, 生命, combo1, combo2, combo3

	void Start () {
		levelTable = ReadTable("Level.csv");
		brickTable = ReadTable("Brick.csv");
		treasureTable = ReadTable("Treasure.csv");
		lockTable = ReadTable("Lock.csv");
		playerDefault = ReadTable("Player.csv")[0];
		// Set last, after every table has loaded. A missing file makes File.ReadAllLines throw,
		// and the flag stays false.
		isReadFinish = true;
	}

	// 第一行是欄位名稱
	public static List<string[]> ReadTable(string fileName) {
		List<string[]> table = new List<string[]>();
		string[] lines = File.ReadAllLines(Path.Combine(Application.streamingAssetsPath, fileName));
		for (int i = 1; i < lines.Length; i++) {
			if (lines[i].Trim() != string.Empty) table.Add(lines[i].Trim().Split(','));
		}
		return table;
	}

	int StageOf(string levelName) {
		return int.Parse(levelName.Split('-')[0]);
	}

	public int GetAllStageNumber() {
		int number = 0;
		// Gives the highest stage number: names 1-1, 1-2 and 3-1 give 3, even with no stage 2.
		foreach (string[] row in levelTable) if (StageOf(row[0]) > number) number = StageOf(row[0]);
		return number;
	}

	public int GetLevelNumberOfThisStage(int stage) {
		int number = 0;
		foreach (string[] row in levelTable) if (StageOf(row[0]) == stage) number++;
		return number;
	}

	public int GetItemNumber() {
		return treasureTable.Count;
	}

	public List<int> GetLockItemsNeed(string levelName) {
		List<int> need = new List<int>();
		foreach (string[] row in lockTable) {
			if (row[0] != levelName) continue;
			foreach (string item in row[1].Split(';')) need.Add(int.Parse(item));
		}
		return need;
	}

	// 寶箱: 這個 stage 還沒找到的第一個寶物, 都找到了就是 -1 (愛心或沙漏)
	public int GetReward(int stage) {
		int[] found = GetComponent<SaveMyData>().arr_Treasure;
		foreach (string[] row in treasureTable) {
			int item = int.Parse(row[0]);
			// Treasure numbers start at 1 while arr_Treasure starts at 0, so item 3 is checked at
			// index 2. The first unfound item in table order is returned.
			if (int.Parse(row[2]) == stage && found[item - 1] == 0) return item;
		}
		return -1;
	}

	public int GetDefaultEnergy() {
		return int.Parse(playerDefault[0]);
	}

	public int GetDefaultLife() {
		return int.Parse(playerDefault[1]);
	}

	public int[] GetComboNumber123() {
		return new int[] { int.Parse(playerDefault[2]), int.Parse(playerDefault[3]), int.Parse(playerDefault[4]) };
	}
}
