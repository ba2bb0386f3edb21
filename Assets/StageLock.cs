using UnityEngine;

// 島嶼的 stage 編號 (Test.ProduceIsland 設定, OpenLevelNGUI 比對)
public class StageLock : MonoBehaviour {

	/// <summary>
	/// One-based: the first island created gets 1, matching Test.stageNow.
	/// </summary>
	public int index;
}
