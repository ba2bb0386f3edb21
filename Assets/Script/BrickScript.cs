/*
 * Handles one breakable brick: it wires itself to the scene's player, level, score and event
 * objects, reacts to clicks on fans and swipes over spider silk, and applies a per-type hit effect
 * when struck. Start must run before Update, because Update reads the cover collider and the
 * dragon script that Start looks up. Each _Effect method lowers health, may swap the break child's
 * animation to show a crack stage, and on the final hit uses the Collected flag to award points
 * only once. It then bumps a level counter and calls SendEmptyAndDestroy on the SetBrickPosition
 * component that Awake attached.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class BrickScript : MonoBehaviour {
	/// <summary>
	/// Remaining hits before the brick breaks; each _Effect method decrements it once per call and
	/// compares it against fixed thresholds to pick crack stages.
	/// </summary>
	public int health = 0;
	public GameObject ItemGot;
	public GameObject sound_BrickCrack;
	public GameObject sound_BrickBreak;
	public GameObject sound_BobBreak;
	public GameObject sound_SpidersilkBreak;
	public GameObject sound_Treasure;	
	public GameObject sound_SUPER;
	public GameObject sound_Bomb;
	public GameObject sound_ToxicBallBomb;
	public GameObject sound_LaserBomb;
	public GameObject love;
	public GameObject hourglass;
	public GameObject green_none;
	public GameObject green_BlueGem;
	public GameObject green_GreenGem;
	public GameObject green_RedGem;
	public GameObject green_SilverGem;
	public GameObject green_GoldGem;
	public GameObject green_Bell;
	public GameObject shiny;
	public GameObject smoke1;
	public GameObject smoke2;
	public GameObject smoke3;
	public GameObject explose;
	public GameObject bigbumb;
	public GameObject PoisonBomb;
	public GameObject icebreak;
	public GameObject laser;
	public GameObject laserCross;
	public GameObject bumbRange;
	public GameObject bumbRangeEx;
	public GameObject explosiveRange;
	public GameObject iceRange1;
	public GameObject iceRange2;
	public GameObject toxicRange;
	public GameObject powerRange;
	//---gems-----
	public GameObject blueGem;
	public GameObject greenGem;
	public GameObject redGem;
	public GameObject silverGem;
	public GameObject goldGem;
	//---Dragon----
	public GameObject dragonOb;
	public GameObject dragonPlayer;
	public Dragon dragonScript;
	public MyStage levelScript;
	public MyScore scoreScript;
	public PlayerSC playerScript;
	public LoadCSV eventScript;
	
	/// <summary>
	/// Set on the breaking hit so that score, counters and SendEmptyAndDestroy run at most once,
	/// even if more hits arrive afterwards.
	/// </summary>
	public bool Collected;
	public bool gotItem;
	
	public Animator anim;
	public Animator anim_child_gem;
	public Animator anim_child_break;
	public Animator anim_child_cover;
	
	public GameObject child_gem;
	public GameObject child_break;
	public GameObject child_cover;
	
	public BoxCollider2D child_cover_boxcollider2D;
	
	public GameObject soundBox;
	public GameObject prefabsStand;
	
	/// <summary>
	/// Latch that makes IceSpread fire once each time the dragon status enters 11 or 3, rather than
	/// on every frame it stays there.
	/// </summary>
	public bool isUpdateIce = false;
	
	public Vector3 myselfTransform;
	/// <summary>
	/// Set to true in Update whenever the cover collider is enabled; nothing in this class sets it
	/// back to false.
	/// </summary>
	public bool PowerCrackIce = false;
	
	public LoadScore score;
	public FrameGroundStar frameground;
	public RandomCandy RC;
	public GameObject Mall_Love_Father;
	public GameObject Mall_Star1_Father;
	public GameObject loveFather;
	public SetBrickPosition BrickPositioner;
	
	public bool iceRangle1 = false;
	public bool iceRangle2 = false;
	public bool crackEffect = false;
	
	public bool addExplose = false;
	public bool chageGreen = false;
	
	//-----------------------------
	public virtual void  Awake (){
		// Added in Awake so that the GetComponent lookup for BrickPositioner in Start finds it,
		// since Unity runs every Awake before any Start.
		this.gameObject.AddComponent("SetBrickPosition");
	}
	
	// Use this for initialization
	public virtual void  Start (){
		RC = (RandomCandy)this.gameObject.AddComponent("RandomCandy");
		// The break effects call SendEmptyAndDestroy through this reference, so it must be
		// resolved before any hit lands.
		BrickPositioner = GetComponent(typeof(SetBrickPosition)) as SetBrickPosition;
		if (GameObject.FindGameObjectWithTag("Player") != null)  {
			dragonPlayer = GameObject.FindGameObjectWithTag("Player");
		}
		soundBox = GameObject.FindGameObjectWithTag("SoundBox");
		prefabsStand = GameObject.FindGameObjectWithTag("PrefabsStand");
		// dragonPlayer is dereferenced here without the null check used above, so Start expects a
		// Player-tagged object to be in the scene.
		dragonScript = (Dragon)dragonPlayer.gameObject.GetComponent(typeof(Dragon));
		playerScript = (PlayerSC)dragonPlayer.gameObject.GetComponent(typeof(PlayerSC));
		levelScript =(MyStage)GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(MyStage));
		scoreScript =(MyScore)GameObject.FindGameObjectWithTag("LevelManager").GetComponent(typeof(MyScore));
		eventScript =(LoadCSV)GameObject.FindGameObjectWithTag("EventControoler").GetComponent(typeof(LoadCSV));
		score = (LoadScore)GameObject.Find("ScoreData").GetComponent(typeof(LoadScore));
		frameground=(FrameGroundStar)GameObject.Find("FrameGround").GetComponent(typeof(FrameGroundStar));
		// spawn the cover object for brick
		GameObject cover =(GameObject)Instantiate(Resources.Load("cover"));
		cover.transform.parent = transform;
		cover.transform.position=transform.position;
		
		// With GoMall_Star1 set, both the brick and its cover become triggers, so other objects
		// pass through them instead of colliding.
		if(playerScript.GoMall_Star1==true){
			(transform.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D).collider2D.isTrigger =true;
			(cover.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D).collider2D.isTrigger =true;
		}
		
		anim = (Animator)this.gameObject.GetComponent(typeof(Animator));
		isUpdateIce=false;
		
		// Grab child object
		Component[] potential_chil = GetComponentsInChildren(typeof(Transform));
		foreach (Transform child in potential_chil) {
			if (child.name == "gem") {
				child_gem = child.gameObject;
				anim_child_gem = (Animator)child.GetComponent(typeof(Animator));
			}
			if (child.name == "break") {
				child_break = child.gameObject;
				anim_child_break = (Animator)child.GetComponent(typeof(Animator));
			}
			if (child.name == "cover(Clone)") {
				child_cover = child.gameObject;
				anim_child_cover = (Animator)child.GetComponent(typeof(Animator));
				child_cover_boxcollider2D = (BoxCollider2D)child.GetComponent(typeof(BoxCollider2D));
			}
		}
	}
	
 
// Update is called once per frame
	public virtual void  Update (){
		// key control for bob and fan
		
		if(GameObject.FindGameObjectWithTag("Player") != null){
			
		// while the cover collider is active, the brick's own animation stops
			if(child_cover_boxcollider2D.enabled){
				PowerCrackIce=true;
				(((transform.transform.GetComponent(typeof(Animator)) as Animator))).enabled = false;
			}
			
			else{
				(((transform.transform.GetComponent(typeof(Animator)) as Animator))).enabled = true;
			}
		
			// IceSpread runs on the first frame the status is 11 or 3; once the status leaves both
			// values, the latch is cleared so the next entry triggers it again.
			if(dragonScript.status == 11 || dragonScript.status == 3)
			{
				if(!isUpdateIce)
				{
				isUpdateIce = true;
				IceSpread();
				}
			}
			else
			{
				if(dragonScript.status != 11 && dragonScript.status != 3 && isUpdateIce)
				isUpdateIce = false;
			}
			// Both coroutines are started fresh on every frame while a Player exists, and each one
			// checks the input for that frame.
			StartCoroutine(BreakBobAndFan());
			StartCoroutine(BreakSpidersilk());
		}
	}


	/// <summary>
	/// Acts only when the mouse button goes down over a fan whose parent is this brick, so only the
	/// owning brick responds among all bricks running this coroutine. It plays status -1 on the
	/// brick's Animator and turns the fan colliders into triggers for two seconds, then restores
	/// status 0 and solid colliders.
	/// </summary>
	public virtual IEnumerator  BreakBobAndFan (){
		// Click on a fan
		RaycastHit2D hit =  Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		
		if (Input.GetMouseButtonDown(0) && hit.collider != null) {
			if (hit.collider.name == "Fan_R" || hit.collider.name == "Fan_L") {
				if (hit.collider != null && hit.transform.parent.gameObject != null && hit.transform.parent.gameObject == this.gameObject) {
					
					// Collected before the wait so that the same fan colliders are restored after
					// the two seconds.
					Component[] children = hit.transform.parent.gameObject.GetComponentsInChildren(typeof(Transform));
					if (hit.transform.name == "Fan_R" && hit.transform.parent.gameObject == this.gameObject) {
						// The level counter is raised as soon as the click lands, before the
						// two-second animation finishes.
						levelScript.FanR_Number++;
						(((hit.transform.parent.GetComponent(typeof(Animator)) as Animator))).SetInteger("status", -1);
						foreach (Transform child in children) {
							if (child.name == "Fan_R") {
								((BoxCollider2D)child.transform.GetComponent(typeof(BoxCollider2D))).isTrigger = true;
							}
						}
						yield return new WaitForSeconds(2);
						(((hit.transform.parent.GetComponent(typeof(Animator)) as Animator))).SetInteger("status", 0);
						foreach (Transform child in children) {
							if (child.name == "Fan_R") {
								((BoxCollider2D)child.transform.GetComponent(typeof(BoxCollider2D))).isTrigger = false;
							}
						}
					}
					
					if (hit.transform.name == "Fan_L" && hit.transform.parent.gameObject == this.gameObject) {
						levelScript.FanL_Number++;
						(((hit.transform.parent.GetComponent(typeof(Animator)) as Animator))).SetInteger("status", -1);
						foreach (Transform child in children) {
							if (child.name == "Fan_L") {
								((BoxCollider2D)child.transform.GetComponent(typeof(BoxCollider2D))).isTrigger = true;
							}
						}
						yield return new WaitForSeconds(2);
						(((hit.transform.parent.GetComponent(typeof(Animator)) as Animator))).SetInteger("status", 0);
						foreach (Transform child in children) {
							if (child.name == "Fan_L") {
								((BoxCollider2D)child.transform.GetComponent(typeof(BoxCollider2D))).isTrigger = false;
							}
						}
					}
				}
			}
		}
	}

//--- spidersilk -----	
	public virtual IEnumerator  BreakSpidersilk (){
		// Reacts to a moving first touch. The horizontal delta chooses a branch: more than 1 goes
		// to the first, less than 1 to the second, and exactly 1 to neither. Both branches handle
		// a silk clone under Input.mousePosition in the same way.
		if (Input.touchCount > 0) {
			if (Input.GetTouch(0).phase == TouchPhase.Moved) {
				RaycastHit2D hit = new RaycastHit2D();
				Vector3 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
				// This ray is built from the touch delta and is not used by the raycasts below.
				Ray ray = Camera.main.ScreenPointToRay(touchDeltaPosition);
			
				//detect right
				if (touchDeltaPosition.x > 1) {
					hit =  Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					if (hit.collider != null) {
						GameObject tempSilk1 = hit.transform.gameObject;
						if (hit.collider.name == "22.SpiderSilk(Clone)") {
							// When the silk sits exactly on the player's position, the player is
							// flagged with gotBreak.
							if (hit.transform.position == dragonPlayer.transform.position) {
								print("same!");
								playerScript.gotBreak = true;
							}
							((hit.collider.transform.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D)).enabled = false;
							Instantiate(sound_SpidersilkBreak, gameObject.transform.position, Quaternion.identity);
							scoreScript.SpiderSilk22_Nnumber++;
							(hit.transform.GetComponent(typeof(Animator)) as Animator).SetInteger("status", -1);
							// Gives the status -1 animation time to play before the silk object is
							// removed.
							yield return new WaitForSeconds(0.5f);
							Destroy(tempSilk1);
						}
					}
				} else if (touchDeltaPosition.x < 1) {
					hit =  Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
					if (hit.collider != null) {
						GameObject tempSilk2 =hit.transform.gameObject;
						if (hit.collider.name == "22.SpiderSilk(Clone)") {
							if (hit.transform.position ==dragonPlayer.transform.position){ 
							playerScript.gotBreak = true;}
							((hit.collider.transform.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D)).enabled = false;
							Instantiate(sound_SpidersilkBreak, gameObject.transform.position, Quaternion.identity);
							scoreScript.SpiderSilk22_Nnumber++;
							(hit.transform.GetComponent(typeof(Animator)) as Animator).SetInteger("status", -1);
							yield return new WaitForSeconds(0.5f);
							Destroy(tempSilk2);
						}
					}
				}
			}
		}
	}
//--- spidersilk -----	

	public virtual void  Black_Effect (){
 		// Unlike the other effects, the first call collects the brick no matter what health is
 		// left.
 		health--;
		if (Collected == false) {
			Collected = true;
			Debug.Log("get Black");
			score.AddScore(5);
			// The Black counter is raised only when gameStatus is 5, while the other effects also
			// count when it is 2.
			if(levelScript.gameStatus==5)
			levelScript.Black_Number++;
			Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			BrickPositioner.SendEmptyAndDestroy();
		}
	}
	
	/// <summary>
	/// The green variants share one pattern: 8 points for the brick, plus a bonus for the item and
	/// a ProduceGemAndLove call when an item is present. With health 1, one call brings it to 0,
	/// awards 8 points, makes the collider a trigger and spawns smoke3.
	/// </summary>
	public virtual void  Green_Effect (){
		--health;
		if (health <= 0 && Collected == false) {
			Collected = true;
			Debug.Log("get Green");
			score.AddScore(8);
			// Turning the collider into a trigger stops it from blocking anything during the break
			// effects.
			this.collider2D.isTrigger = true;
			
			Instantiate(smoke3, gameObject.transform.position, Quaternion.identity);
			if(levelScript.gameStatus==5 ||levelScript.gameStatus==2)
			levelScript.Green_Number++;
			BrickPositioner.SendEmptyAndDestroy();
		}
	}

	public virtual void  Green_Blue_Effect (){
		--health;
		if (health <= 0 && Collected == false) {
			Collected = true;
			Debug.Log("get Green_Blue");
			this.collider2D.isTrigger = true;
			score.AddScore(8);
			// Second award for the blue item, on top of the base 8, for 18 in all.
			score.AddScore(10);
			ProduceGemAndLove("Blue");
			Instantiate(smoke3, gameObject.transform.position, Quaternion.identity);
			if(levelScript.gameStatus==5 ||levelScript.gameStatus==2){
			levelScript.Green_Number++;
			levelScript.BlueGem_Number++;}
			BrickPositioner.SendEmptyAndDestroy();
		}
	}
	
	public virtual void  Green_Green_Effect (){
		--health;
		if (health <= 0 && Collected == false) {
			Collected = true;
			Debug.Log("get Green_Green");
			this.collider2D.isTrigger = true;
			score.AddScore(8);
			// Green item bonus, 11 points, for 19 in all.
			score.AddScore(11);
			ProduceGemAndLove("Green");
			Instantiate(smoke3, gameObject.transform.position, Quaternion.identity);
			if(levelScript.gameStatus==5 ||levelScript.gameStatus==2){
				levelScript.Green_Number++;
				levelScript.GreenGem_Number++;}
			BrickPositioner.SendEmptyAndDestroy();
		}
	}
	
	public virtual void  Green_Red_Effect (){
		--health;
		if (health <= 0 && Collected == false) {
			Collected = true;
			Debug.Log("get Green_Red");
			this.collider2D.isTrigger = true;
			score.AddScore(8);
			// Red item bonus, 9 points, for 17 in all.
			score.AddScore(9);
			ProduceGemAndLove("Red");
			Instantiate(smoke3, gameObject.transform.position, Quaternion.identity);
		
			if(levelScript.gameStatus==5 ||levelScript.gameStatus==2){
			levelScript.Green_Number++;
			levelScript.RedGem_Number++;}
			BrickPositioner.SendEmptyAndDestroy();
		}
	}
	
	/// <summary>
	/// The log text matches the red variant, but the score bonus (12) and counter belong to silver.
	/// </summary>
	public virtual void  Green_Silver_Effect (){
		--health;
		if (health <= 0 && Collected == false) {
			Collected = true;
			Debug.Log("get Green_Red");
			this.collider2D.isTrigger = true;
			score.AddScore(8);
			score.AddScore(12);
			ProduceGemAndLove("Silver");
			Instantiate(smoke3, gameObject.transform.position, Quaternion.identity);
			if(levelScript.gameStatus==5 ||levelScript.gameStatus==2){
				levelScript.Green_Number++;
				levelScript.SilverGem_Number++;}
			BrickPositioner.SendEmptyAndDestroy();
		}
	}
	
	public virtual void  Green_Gold_Effect (){
		--health;
		if (health <= 0 && Collected == false) {
			Collected = true;
			Debug.Log("get Green_Gold");
			this.collider2D.isTrigger = true;
			score.AddScore(8);
			// Gold item bonus, 13 points, for 21 in all.
			score.AddScore(13);
			ProduceGemAndLove("Gold");
			Instantiate(smoke3, gameObject.transform.position, Quaternion.identity);
			if(levelScript.gameStatus==5 ||levelScript.gameStatus==2){
				levelScript.Green_Number++;
				levelScript.GoldGem_Number++;}
			BrickPositioner.SendEmptyAndDestroy();
		}
	}
	
	public virtual void  Green_Bell_Effect (){
		--health;
		if (health <= 0 && Collected == false) {
			Collected = true;
			Debug.Log("get Green_Bell");
			this.collider2D.isTrigger = true;
			score.AddScore(8);
			// Bell bonus, 21 points, for 29 in all.
			score.AddScore(21);
			ProduceGemAndLove("Bell");
			Instantiate(smoke3, gameObject.transform.position, Quaternion.identity);
			if(levelScript.gameStatus==5 ||levelScript.gameStatus==2){
				levelScript.Green_Number++;
				levelScript.Bell_Number++;}
			BrickPositioner.SendEmptyAndDestroy();
		}
	}
	
		/// <summary>
		/// A sand brick breaks on the hit that brings health to 0 or below, with no crack stage in
		/// between, and awards 0 points.
		/// </summary>
		public virtual void  Sand_Effect (){
		health--;
		if (health <= 0 && Collected == false) {
			Collected = true;
			score.AddScore(0);
			this.collider2D.isTrigger = true;
			
			Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
			// The field is overwritten with the spawned instance, so later Instantiate calls on
			// sound_BrickBreak from this brick clone that instance rather than the assigned
			// object.
			sound_BrickBreak = (GameObject)Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
		
			if(levelScript.gameStatus==5 ||levelScript.gameStatus==2)
			levelScript.Sand_Number++;
			BrickPositioner.SendEmptyAndDestroy();
			}
	}
	
		/// <summary>
		/// Starting from health 2: the first hit leaves 1 and shows break stage 4 with smoke and a
		/// crack sound, and the second hit leaves 0 and breaks the brick for 1 point.
		/// </summary>
		public virtual void  Soil_Effect (){
		health--;
	
		if (health == 1) {
			Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickCrack, gameObject.transform.position, Quaternion.identity);
			anim_child_break.SetInteger("status", 4);
		}
		if (health <= 0 && Collected == false) {
			Collected = true;
			score.AddScore(1);
			this.collider2D.isTrigger = true;
			
			Instantiate(smoke2, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
			
			if(levelScript.gameStatus==5 ||levelScript.gameStatus==2)
			levelScript.Soil_Number++;
			BrickPositioner.SendEmptyAndDestroy();
		}
	}
	
		/// <summary>
		/// Starting from health 3: hits leave 2 (break stage 3), then 1 (stage 4), then 0, which
		/// breaks the brick for 2 points. The three checks are separate ifs, but each needs a
		/// different health value, so only one of them runs per call.
		/// </summary>
		public virtual void  Rock_Effect (){
		health--;

		if (health == 2) {
			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickCrack, gameObject.transform.position, Quaternion.identity);
			anim_child_break.SetInteger("status", 3);
		}
		if (health == 1) {
			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickCrack, gameObject.transform.position, Quaternion.identity);
			anim_child_break.SetInteger("status", 4);
		}
		if (health <= 0 && Collected == false) {
			Collected = true;
			score.AddScore(2);
			
			this.collider2D.isTrigger = true;
			
			
			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
			
			if(levelScript.gameStatus==5 ||levelScript.gameStatus==2)
			levelScript.Rock_Number++;
			BrickPositioner.SendEmptyAndDestroy();
		}
	}
	
	
		/// <summary>
		/// Starting from health 4: hits leave 3 (break stage 2), 2 (stage 3), 1 (stage 4), then 0,
		/// which breaks the brick for 3 points.
		/// </summary>
		public virtual void  Red_Effect (){
		health--;
		if (health == 3) {
			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickCrack, gameObject.transform.position, Quaternion.identity);
			anim_child_break.SetInteger("status", 2);
		} else if (health == 2) {
			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickCrack, gameObject.transform.position, Quaternion.identity);
			anim_child_break.SetInteger("status", 3);
		} else if (health == 1) {
			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickCrack, gameObject.transform.position, Quaternion.identity);
			anim_child_break.SetInteger("status", 4);
		} else if (health == 0 && Collected == false) {
			Collected = true;
			Debug.Log("get Red");
			score.AddScore(3);
			this.collider2D.isTrigger = true;

			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
			
			if(levelScript.gameStatus==5 ||levelScript.gameStatus==2)
			levelScript.Red_Number++;
			BrickPositioner.SendEmptyAndDestroy();
		}
	}
	
		/// <summary>
		/// Starting from health 5: hits leave 4, 3, 2 and 1, showing break stages 1 through 4, and
		/// the fifth hit at 0 breaks the brick for 4 points.
		/// </summary>
		public virtual void  Valcon_Effect (){
		health--;
		if (health == 4) {
			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickCrack, gameObject.transform.position, Quaternion.identity);
			anim_child_break.SetInteger("status", 1);
		} else if (health == 3) {
			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickCrack, gameObject.transform.position, Quaternion.identity);
			anim_child_break.SetInteger("status", 2);
		} else if (health == 2) {
			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickCrack, gameObject.transform.position, Quaternion.identity);
			anim_child_break.SetInteger("status", 3);
		} else if (health == 1) {
			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickCrack, gameObject.transform.position, Quaternion.identity);
			anim_child_break.SetInteger("status", 4);
		} else if (health == 0 && Collected == false) {
			Collected = true;
			Debug.Log("get Valcon");
			score.AddScore(4);
			this.collider2D.isTrigger = true;

			Instantiate(smoke1, gameObject.transform.position, Quaternion.identity);
			Instantiate(sound_BrickBreak, gameObject.transform.position, Quaternion.identity);
			
			// Like the other breakable types, Valcon is counted only when gameStatus is 5 or 2,
			// though the points above are awarded in any status.
			if(levelScript.gameStatus==5 ||levelScript.gameStatus==2)
			levelScript.Valcon_Number++;
			
			BrickPositioner.SendEmptyAndDestroy();
		}
	}
}
