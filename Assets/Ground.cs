/*
 * Turns this ground into a floor the player's dragon can pass through. A mouse press while the
 * dragon's status is 1 makes the ground collider a trigger. The collider turns solid again once
 * the status is 2 or 6, the dragon is above its starting height and the button is released. Solid
 * contact with the player spawns a hit sound under the sound box and takes one health point.
 */
using UnityEngine;

public class Ground : MonoBehaviour {
	
	public GameObject sound_HitGround;
	public GameObject dragonObject;
	public GameObject soundBox;
	public Dragon dragonScipt;
	public float dragonOgPositionY;
	public bool buttonDown;
	public int dragonStatus;
	
	
	// Use this for initialization
	void Start () {
		soundBox = GameObject.FindGameObjectWithTag ("SoundBox");
		dragonObject = GameObject.FindGameObjectWithTag ("Player");
		dragonOgPositionY = dragonObject.transform.position.y;
		dragonScipt = (Dragon)dragonObject.GetComponent (typeof(Dragon));
		
	}
	
	// Update is called once per frame
	void Update () {
		
		dragonStatus = dragonScipt.status;
		
		if (Input.GetMouseButtonDown (0)) {
			
			// buttonDown stays true until release, so a held button keeps the ground passable even
			// after the dragon rises.
			buttonDown = true;
			
			if(dragonStatus == 1)
				((BoxCollider2D)this.gameObject.GetComponent (typeof(BoxCollider2D))).collider2D.isTrigger = true;
			
		} else if (Input.GetMouseButtonUp (0))
			buttonDown = false;
		
		if (dragonScipt.status == 2 || dragonStatus == 6) {
			
			if(dragonObject.transform.position.y > dragonOgPositionY)
				
				if(!buttonDown)
					((BoxCollider2D)this.gameObject.GetComponent (typeof(BoxCollider2D))).collider2D.isTrigger = false;

		}
		
	}
	
	void OnCollisionEnter2D(Collision2D collision) {
		
		if (collision.gameObject.tag == "Player") {
			
			GameObject soundOneShot = (GameObject)Instantiate (sound_HitGround, this.gameObject.transform.position, Quaternion.identity);
			soundOneShot.transform.parent = soundBox.transform;
			
			PlayerSC SC;
			SC = (PlayerSC)collision.gameObject.GetComponent (typeof(PlayerSC));
			SC.DecreaseHealth(1);
			
		}
		
	}
	
}
