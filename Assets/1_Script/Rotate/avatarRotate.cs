/*
 * Spins its object about local z at 480 degrees per second.
 */
using UnityEngine;

public class avatarRotate : MonoBehaviour {

	
	void Start () {
	
	
	}
	
	
	void Update () {
		
		transform.Rotate(0, 0, 480 * Time.deltaTime);
	
	}
}
