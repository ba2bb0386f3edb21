using UnityEngine;

/// <summary>
/// Start and Update are empty, so this component does nothing on its own.
/// </summary>
public class LaserDes : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
