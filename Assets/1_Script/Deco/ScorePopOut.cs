/*
 * Pop-up object that destroys its own GameObject one second after Start.
 */
using UnityEngine;



public class ScorePopOut : AutoInPack {

	void Start () {
		
		Destroy(this.gameObject, 1.0f);
	}
}
