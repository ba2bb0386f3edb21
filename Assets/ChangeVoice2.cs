using UnityEngine;

public class ChangeVoice2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// OnChange has no body, so invoking it does nothing.
	/// </summary>
	void OnChange () {
		
	}
}
