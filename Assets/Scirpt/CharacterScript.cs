using UnityEngine;

// Conversation_NGUI: 過關得到的小鈴鐺數 (MyScore.LevelClear 放在 MyStage.bellNumber)
public class CharacterScript : MonoBehaviour {

	/// <summary>
	/// Searches for the LevelManager tag on every read; nothing is cached.
	/// </summary>
	public int Bell_Number {
		get { return GameObject.FindGameObjectWithTag("LevelManager").GetComponent<MyStage>().bellNumber; }
	}
}
