/*
 * Drives one ice cover block. Touches from IceRange objects raise its level up to 2. At level 2,
 * with its collider still on and game status 5, it spawns iceRange3 once each time the dragon
 * enters status 3 or 11. A solid collision or a PowerCrackRange trigger plays the break animation
 * and disables the collider; collisions also add to the combo count and may release a stored
 * power.
 */
using UnityEngine;
using System.Collections;

public class IceBreak : MonoBehaviour {
	
	public Animator anim_child_cover;
	public BoxCollider2D collider_child_cover;
	public GameObject iceRange3;
	public Dragon dragonStatus;
	public int index;
	public int indexNow;
	public bool isSpread;
	public GameObject powerRange;
	public MyStage MS;
	public PlayerSC PS;
	
	// Use this for initialization
	void Start () {
		
		isSpread = false;
		// The inspector value of indexNow sets the starting level: 0 climbs to 1, then 2, after
		// two IceRange touches, and later touches are ignored.
		index = indexNow;
		
		MS = (MyStage)GameObject.FindGameObjectWithTag("LevelManager").GetComponent (typeof (MyStage));
		if(GameObject.FindGameObjectWithTag("Player") != null)
		{
			dragonStatus = (Dragon)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(Dragon));
			PS = (PlayerSC)GameObject.FindGameObjectWithTag("Player").GetComponent (typeof(PlayerSC));
		}
		anim_child_cover = (Animator)GetComponent (typeof(Animator));
		collider_child_cover = (BoxCollider2D)GetComponent (typeof(BoxCollider2D));
		
	}
	
	// Update is called once per frame
	void Update () {
			
		if (MS.gameStatus == 5) {
			
			if(collider_child_cover.enabled == true && indexNow == 2)
				if(dragonStatus.status == 3 || dragonStatus.status == 11)
					if(!isSpread)
			{
				IceSpread2();
				// isSpread blocks repeat spawns until the dragon leaves both statuses, which the
				// check below resets.
				isSpread = true;
				return;
			}
			
			if(dragonStatus.status != 11 && dragonStatus.status != 3)
				if(isSpread)
					isSpread = false;
			
		}
			
	}
	
	IEnumerator OnCollisionEnter2D(Collision2D coll) {
			
		if( (coll.gameObject.name == "dragon"))
		{
			
			if(((PlayerSC)coll.gameObject.GetComponent (typeof(PlayerSC))).powerExsit)
			{
				Instantiate(powerRange, this.gameObject.transform.position, Quaternion.identity);
				((PlayerSC)coll.gameObject.GetComponent (typeof(PlayerSC))).powerExsit=false;
			}
		}
			
		PS.comboNumber ++;
		anim_child_cover.SetInteger ("status", -1);
		collider_child_cover.enabled = false;
		// Unity runs this handler as a coroutine, so the animator goes back to status 0 after 0.2
		// seconds while the collider stays off.
		yield return new WaitForSeconds(0.2f);
		anim_child_cover.SetInteger ("status", 0);
			
	}
	
	IEnumerator OnTriggerEnter2D(Collider2D other) {
		
		if(other.gameObject.tag == "IceRange")
		{
			if(indexNow<2)
			{
				index++;
				indexNow = index;
			} 
		}
		
		if(other.gameObject.tag == "PowerCrackRange")
		{
			anim_child_cover.SetInteger ("status", -1);
			collider_child_cover.enabled = false;
			yield return new WaitForSeconds(0.2f);
			anim_child_cover.SetInteger ("status", 0);
		}
			
	}
	
	public void IceSpread2()
	{
		Instantiate(iceRange3, gameObject.transform.position, Quaternion.identity);
	}
	
}
