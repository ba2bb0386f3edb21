using UnityEngine;

// Loading 場景: 載入 Global.loadName 指定的場景
public class Loading : MonoBehaviour {

	void Start () {
		// The scene name comes from Global.loadName, which must be set before this scene opens.
		Application.LoadLevel(Global.GetInstance().loadName);
	}
}
