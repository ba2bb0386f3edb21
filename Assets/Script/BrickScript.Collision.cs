/*
 * Handles what a block does when it is hit, and spawns the pickups and area effects that follow.
 * OnCollisionEnter2D is a coroutine, so Unity runs it across frames and it can pause with
 * WaitForSeconds before finishing a reward. It acts only while dragonScript.status is 2, 6, 7 or
 * 8. On a hit it may roll candy, spend the player's power flag and raise the combo, then dispatch
 * on the object's clone name to a per-kind effect method or an inline branch. Each inline branch
 * lowers the shared health field and plays crack stages as it falls. At zero it scores, counts the
 * kind in levelScript when gameStatus is 5, and hands removal to
 * BrickPositioner.SendEmptyAndDestroy; the public *Effect methods repeat that zero-health removal
 * for the special kinds outside the collision path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

public partial class BrickScript : MonoBehaviour {
	
	/// <summary>
	/// Unity accepts an IEnumerator here and starts it as a coroutine, so each hit gets its own
	/// running instance; the waits inside the Treasure branch delay only that instance, not later
	/// collisions.
	/// </summary>
	public IEnumerator OnCollisionEnter2D(Collision2D coll) { // 卓龍撞到實體，實體的反應
		
		// Nothing below runs unless dragonScript.status is one of these four values; under any
		// other status the hit has no effect on this object.
		if( dragonScript.status == 2 || dragonScript.status == 6 || dragonScript.status == 7 || dragonScript.status == 8 ) { //实体在被攻击时才能消失,特殊地块不可用普通攻击消灭
			
			// Candy is rolled only when the other body is named dragon or its clone, this object
			// is not one of the listed special kinds, and crackEffect is false; e.g. a dragon hit
			// on Sand(Clone) rolls, a hit on Bell(Clone) does not.
			if ( coll.gameObject.name == "dragon" || coll.gameObject.name == "dragon(Clone)" ) if( this.gameObject.name != "Treasure(Clone)" && 
				this.gameObject.name != "ToxicBall(Clone)" && this.gameObject.name != "ThunderBall(Clone)" &&  this.gameObject.name != "Star3(Clone)" && 
					this.gameObject.name != "Star2(Clone)" && this.gameObject.name != "Star1(Clone)" && this.gameObject.name != "Love(Clone)" && 
						this.gameObject.name != "Ice(Clone)" && this.gameObject.name != "Hourglass(Clone)" && this.gameObject.name != "Bumb(Clone)" && 
							this.gameObject.name != "Bell(Clone)" && this.gameObject.name != "Black(Clone)" && this.gameObject.name != "Fan_R(Clone)" && this.gameObject.name != "Fan_L(Clone)" && !crackEffect ) RC.randCandy();
			
			// Only the body named exactly dragon is checked here, not a clone; the flag is cleared
			// right after spawning powerRange, so one stored power produces one range.
			if ( coll.gameObject.name == "dragon"  && coll.gameObject.GetComponent<PlayerSC>().powerExsit )

			{ // 卓龍撞擊加速燈效果

				Instantiate( powerRange, this.gameObject.transform.position, Quaternion.identity);
				coll.gameObject.GetComponent<PlayerSC>().powerExsit = false;
			}			
			
			// The combo counts dragon hits on every kind except Black and the two Fan kinds, and
			// not while crackEffect is set.
			if ( coll.gameObject.name == "dragon" || coll.gameObject.name == "dragon(Clone)" ) if( this.gameObject.name != "Black(Clone)" && this.gameObject.name != "Fan_R(Clone)" && this.gameObject.name != "Fan_L(Clone)" && !crackEffect )
				playerScript.comboNumber += 1;
			
			// The dispatch is not gated by the colliding body's name, so any collider reaching
			// this point under a matching status causes the effects and health loss. Names not
			// listed, such as Bell(Clone) or Fan_L(Clone), fall through with nothing done.
			switch(this.gameObject.name) {
				case "Green(Clone)":
					Green_Effect();
					break;
				case "Green_Blue(Clone)":
					Green_Blue_Effect();
					break;   
				case "Green_Green(Clone)":
					Green_Green_Effect();
					break;
				case "Green_Red(Clone)":
					Green_Red_Effect();
					break;
				case "Green_Silver(Clone)":
					Green_Silver_Effect();
					break;
				case "Green_Gold(Clone)":
					Green_Gold_Effect();
					break;
				case "Green_Bell(Clone)":
					Green_Bell_Effect();
					break;
				case "Sand(Clone)":
					Sand_Effect();
					break;
				case "Soil(Clone)":
					Soil_Effect();
					break;
				case "Rock(Clone)":
					Rock_Effect();
					break;
				case "Red(Clone)":
					Red_Effect();
					break;
				case "Valcon(Clone)":
					Valcon_Effect();
					break;
				case "Black(Clone)":
					// yield break ends the coroutine at once; since nothing follows the switch,
					// this acts like break and leaves Black untouched by the hit.
					yield break;
				case "Sand_Blue(Clone)":
					Sand_Blue_Effect();
					break;
				case "Sand_Green(Clone)":
					Sand_Green_Effect();
					break;
				case "Sand_Red(Clone)":
					Sand_Red_Effect();
					break;
				case "Sand_Silver(Clone)":
					Sand_Silver_Effect();
					break;
				case "Sand_Gold(Clone)":
					Sand_Gold_Effect();
					break;
				case "Soil_Blue(Clone)":
					Soil_Blue_Effect();
					break;
				case "Soil_Green(Clone)":
					Soil_Green_Effect();
					break;
				case "Soil_Red(Clone)":
					Soil_Red_Effect();
					break;
				case "Soil_Silver(Clone)":
					Soil_Silver_Effect();
					break;
				case "Soil_Gold(Clone)":
					Soil_Gold_Effect();
					break;
				case "Rock_Blue(Clone)":
					Rock_Blue_Effect();
					break;
				case "Rock_Green(Clone)":
					Rock_Green_Effect();
					break;
				case "Rock_Red(Clone)":
					Rock_Red_Effect();
					break;
				case "Rock_Silver(Clone)":
					Rock_Silver_Effect();
					break;
				case "Rock_Gold(Clone)":
					Rock_Gold_Effect();
					break;
				case "Red_Blue(Clone)":
					Red_Blue_Effect();
					break;
				case "Red_Green(Clone)":
					Red_Green_Effect();
					break;
				case "Red_Red(Clone)":
					Red_Red_Effect();
					break;
				case "Red_Silver(Clone)":
					Red_Silver_Effect();
					break;
				case "Red_Gold(Clone)":
					Red_Gold_Effect();
					break;
				case "Valcon_Blue(Clone)":
					Valcon_Blue_Effect();
					break;
				case "Valcon_Green(Clone)":
					Valcon_Green_Effect();
					break;
				case "Valcon_Red(Clone)":
					Valcon_Red_Effect();
					break;
				case "Valcon_Silver(Clone)":
					Valcon_Silver_Effect();
					break;
				case "Valcon_Gold(Clone)":
					Valcon_Gold_Effect();
					break;
				case "Treasure(Clone)":

					health--;
					// At health 1 the animation switches to status 1, but only two seconds after
					// the hit, because this coroutine waits first.
					if( health == 1) {
						yield return new WaitForSeconds(2);
						anim.SetInteger("status" , 1);
					}
					else if ( health <= 0 ) {
						// Treasure is worth 25 points, the largest score in this switch.
						score.AddScore(25);

						Instantiate( sound_Treasure, this.gameObject.transform.position, Quaternion.identity);
						// Making the collider a trigger means Unity stops raising collision
						// callbacks for it, so further hits do not re-enter this method while the
						// reward plays out.
						this.gameObject.collider2D.isTrigger = true;
						
						// The reward depends on levelScript.stage; any value other than -1 is
						// spawned, recorded by name in gainItem and added once to listMyItem.
						int itemNumber = eventScript.GetReward(levelScript.stage);
						if ( itemNumber != -1 ) { // -1 是愛心或沙漏, 不是寶物
							ProduceItem(itemNumber);
							// The format pads to two digits after the item0 prefix: 7 gives
							// item007, 12 gives item012.
							string itemString = "item0" + string.Format("{0:00}", itemNumber); 
							
							levelScript.gainItem.Add(itemString);
						}
						if ( itemNumber == -1 ) {
							// With lifeLimited the -1 reward is a heart worth 3 life; otherwise it
							// is an hourglass worth 10 on playerScript.Timer. The level counters
							// move only when gameStatus is 5, Love by 1 and Hourglass by 50. The
							// icon lives 0.5 seconds and the bonus is applied only after that
							// wait.
							if ( levelScript.lifeLimited ) {
								if(levelScript.gameStatus == 5) levelScript.Love_Number += 1;
								GameObject lo = (GameObject)Instantiate( love, this.gameObject.transform.position, Quaternion.identity);
								Instantiate( shiny, this.gameObject.transform.position, Quaternion.identity);
								yield return new WaitForSeconds(0.5f);
								Destroy(lo);
								playerScript.life += 3;
							}
							else {
								if(levelScript.gameStatus == 5) levelScript.Hourglass_Number += 50;
								GameObject hg = (GameObject)Instantiate( hourglass, this.gameObject.transform.position, Quaternion.identity);
								Instantiate( shiny, this.gameObject.transform.position, Quaternion.identity);
								yield return new WaitForSeconds(0.5f);
								Destroy(hg);
								playerScript.Timer += 10;
							}	
						}
						else {
							if(!gotItem) { // gotItem 確保獎勵物件 (Item_number)只吃一次
								levelScript.listMyItem.Add(itemNumber);
								gotItem = true;
							}
						}
						// Treasure_Number is not raised once the level reports game over.
						if( !levelScript.isGameOver ) 
							levelScript.Treasure_Number += 1;
						
						// Status -1 starts the closing animation, and the 0.5 second wait lets it
						// play before the object is removed.
						anim.SetInteger("status" , -1);
						yield return new WaitForSeconds(0.5f);
						BrickPositioner.SendEmptyAndDestroy();
						
					}
					break;
				case "ThunderBall(Clone)":
					
					// Each hit lowers health by one; the reward runs on the hit that reaches zero,
					// and Collected keeps later hits on the still-present object from scoring and
					// counting again.
					health--;
					if ( health <= 0 && Collected == false ) { // Collected 確保一般實體 (Bell...) 只吃一次
						Collected = true;
						Debug.Log("get ThunderBall");
						score.AddScore(14);
						Instantiate( laser, this.gameObject.transform.position, Quaternion.identity);
						
						Instantiate( sound_LaserBomb, this.gameObject.transform.position, Quaternion.identity);
						if(levelScript.gameStatus == 5)
						{
							levelScript.ThunderBall_Number += 1;
						}
						//隱藏GO、骨架Empty同步於吃到實體時 --Destroy於-->BrickPositioner.SendEmptyAndDestroy()
						BrickPositioner.SendEmptyAndDestroy();
					}	
					
					break;
				case "ToxicBall(Clone)":
					
					health--;
					if ( health <= 0 && Collected == false ) {
						Collected = true;
						Debug.Log("get ToxicBall");
						score.AddScore(15);
						Instantiate( toxicRange, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( PoisonBomb, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_ToxicBallBomb, this.gameObject.transform.position, Quaternion.identity);
						if(levelScript.gameStatus == 5)
						{
							levelScript.ToxicBall_Number += 1;
						}
						BrickPositioner.SendEmptyAndDestroy();
					}	
					
					break;
				case "Bumb(Clone)":
					
					health--;
					if ( health <= 0 && Collected == false ) {
						Collected = true;
						Debug.Log("get Bumb");
						score.AddScore(16);
						Instantiate( bumbRange, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( bigbumb, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_Bomb, this.gameObject.transform.position, Quaternion.identity);
						if(levelScript.gameStatus == 5)
						{
							levelScript.Bumb_Number += 1;
						}
						BrickPositioner.SendEmptyAndDestroy();
					}	
					
					break;
				case "Sand_Bell(Clone)":
					
					health--;
					if ( health <= 0 && Collected == false ) {
						Collected = true;
						Debug.Log("get Sand_Bell");
						// The Bell variants score by their shell: Sand 0, Soil 1, Rock 2, Red 3,
						// Valcon 4. When gameStatus is 5, each counts both its shell kind and
						// Bell.
						score.AddScore(0);
						// As with Treasure, the collider becomes a trigger before the bell pickup
						// is spawned, so the emptied block no longer produces collisions.
						this.gameObject.collider2D.isTrigger = true;
						ProduceGemAndLove("Bell");
						Instantiate( smoke2, this.gameObject.transform.position, Quaternion.identity);
						sound_BrickBreak = (GameObject)Instantiate( sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
						if(levelScript.gameStatus == 5) {
							levelScript.Sand_Number += 1;
							levelScript.Bell_Number += 1;
						}
						BrickPositioner.SendEmptyAndDestroy();
					}	
					
					break;
				case "Soil_Bell(Clone)":
					
					health --;
					// Soil_Bell shows one crack stage: at health 1 it sets anim_child_break status
					// 4, the same last stage the harder shells reach.
					if( health == 1) {
						Instantiate( smoke2, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
						anim_child_break.SetInteger("status" , 4);
					}
					if ( health <= 0 && Collected == false ) {
						Collected = true;
						Debug.Log("get Soil_Bell");
						score.AddScore(1);
						this.gameObject.collider2D.isTrigger = true;
						ProduceGemAndLove("Bell");
						Instantiate( smoke2, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
						if(levelScript.gameStatus == 5) {
							levelScript.Soil_Number += 1;
							levelScript.Bell_Number += 1;
						}
						BrickPositioner.SendEmptyAndDestroy();
					}	
					
					break;
				case "Rock_Bell(Clone)":
					health--;
					// Across the Bell shells, the crack stage is 5 minus the remaining health:
					// Rock at 2 sets 3, Red at 3 sets 2, Valcon at 4 sets 1, and every shell at 1
					// sets 4.
					if( health == 2) {
						Instantiate( smoke1, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
						anim_child_break.SetInteger("status" , 3);
					}
					if( health == 1) {
						Instantiate( smoke1, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
						anim_child_break.SetInteger("status" , 4);
					}
					if ( health <= 0 && Collected == false ) {
						Collected = true;
						Debug.Log("get Rock_Bell");
						score.AddScore(2);
						this.gameObject.collider2D.isTrigger = true;
						ProduceGemAndLove("Bell");
						Instantiate( smoke1, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
						if(levelScript.gameStatus == 5) {
							levelScript.Rock_Number += 1;
							levelScript.Bell_Number += 1;
						}
						BrickPositioner.SendEmptyAndDestroy();
					}	
					
					break;
				case "Red_Bell(Clone)":
					
					health--;
					if( health == 3) {
						Instantiate( smoke1, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
						anim_child_break.SetInteger("status" , 2);
					}
					else if( health == 2) {
						Instantiate( smoke1, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
						anim_child_break.SetInteger("status" , 3);
					}
					else if( health == 1) {
						Instantiate( smoke1, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
						anim_child_break.SetInteger("status" , 4);
					}
					else if ( health == 0 && Collected == false) {
						Collected = true;
						Debug.Log("get Red_Bell");
						score.AddScore(3);
						this.gameObject.collider2D.isTrigger = true;
						ProduceGemAndLove("Bell");
						Instantiate( smoke1, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
						if(levelScript.gameStatus == 5) {
							levelScript.Red_Number += 1;
							levelScript.Bell_Number += 1;
						}
						BrickPositioner.SendEmptyAndDestroy();
					}	
					break;
				case "Valcon_Bell(Clone)":
					
					health--;
					if( health == 4) {
						Instantiate( smoke1, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
						anim_child_break.SetInteger("status" , 1);
					}
					else if( health == 3) {
						Instantiate( smoke1, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
						anim_child_break.SetInteger("status" , 2);
					}
					else if( health == 2) {
						Instantiate( smoke1, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
						anim_child_break.SetInteger("status" , 3);
					}
					else if( health == 1) {
						Instantiate( smoke1, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
						anim_child_break.SetInteger("status" , 4);
					}
					else if ( health == 0 && Collected == false ) {
						Collected = true;
						Debug.Log("get Valcon_Bell");
						score.AddScore(4);
						this.gameObject.collider2D.isTrigger = true;
						ProduceGemAndLove("Bell");
						Instantiate( smoke1, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
						if(levelScript.gameStatus == 5) {
							levelScript.Valcon_Number += 1;
							levelScript.Bell_Number += 1;
						}
						BrickPositioner.SendEmptyAndDestroy();
					}	
					
					break;
				case "Ice(Clone)":
					
					health--;
					if ( health <= 0 && Collected == false ) {
						Collected = true;
						score.AddScore(6);
						if(levelScript.gameStatus == 5)
						{
							levelScript.Ice_Number += 1;
						}
						// Ice spawns only its break effect on this hit; iceRange1 is spawned
						// separately by IceSpread.
						Instantiate( icebreak, this.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}	
					
					break;
				case "GunPowder(Clone)":
					health--;
					if ( health <= 0 && Collected == false) {
						Collected = true;
						Debug.Log("get GunPowder");
						score.AddScore(7);
						// GunPowder spawns explosiveRange where Bumb spawns bumbRange, with the
						// same bigbumb and sound_Bomb.
						Instantiate( explosiveRange, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( bigbumb, this.gameObject.transform.position, Quaternion.identity);
						Instantiate( sound_Bomb, this.gameObject.transform.position, Quaternion.identity);
						if(levelScript.gameStatus == 5)
						{
							levelScript.GunPowder_Number += 1;
						}
						BrickPositioner.SendEmptyAndDestroy();
					}	
					
					break;
			}
			
			
		}
	}
	
	#region 產生道具今日代噗-----------------------
	public void ProduceItem(int ItemNumber){
		
		// Spawns ItemGot here and sets its AutoInPack path and sprite name. The number is padded
		// to three digits, so 7 gives item007 and 12 gives item012, while 0 gives item00 because
		// the first branch needs a value above 0.
		GameObject ProduceItem = (GameObject)Instantiate(ItemGot, this.gameObject.transform.position, Quaternion.identity);
		AutoInPack ap = (AutoInPack)ProduceItem.GetComponent(typeof(AutoInPack));
		ap.path = "Altas/Item/";
		if(ItemNumber > 0 && ItemNumber < 10)
			ap.SpriteName = "item00" + ItemNumber;
		else
			ap.SpriteName = "item0" + ItemNumber;
		
	}
	
	public void ProduceGemAndLove(string ItemName) {
	
		GameObject ProduceItem = (GameObject)Instantiate(ItemGot, this.gameObject.transform.position, Quaternion.identity);
		AutoInPack ap = (AutoInPack)ProduceItem.GetComponent(typeof(AutoInPack));
		ap.path = "Picture/";
		// Maps a colour or pickup name to a sprite under Picture/; for any other name this method
		// sets no SpriteName. In this file only Bell is passed.
		switch( ItemName ) {
			case "Blue":
				ap.SpriteName = "gem_b";
			break;
			case "Green":
				ap.SpriteName = "gem_g";
			break;
			case "Red":
				ap.SpriteName = "gem_r";
			break;		
			case "Silver":
				ap.SpriteName = "gem_w";
			break;
			case "Gold":
				ap.SpriteName = "gem_y";
			break;
			case "Bell":
				ap.SpriteName = "bell";
			break;
			case "Love":
				ap.SpriteName = "heart";
			break;
			case "Hourglass":
				ap.SpriteName = "hourglass";
			break;
		}
		
	}
	#endregion

	#region 冰擴散效果------------------------
	
	public void IceSpread() {
		
		// Only the Ice kind spawns iceRange1; on any other object the call does nothing.
		if(this.gameObject.name == "Ice(Clone)")
		{
			Instantiate( iceRange1, this.gameObject.transform.position , Quaternion.identity);
		}
	}
	#endregion
	#region 特殊道具消除------------------------
	// 雷射
	public void ThunderBallEffect_siimple() {
		
		// Same zero-health removal as the ThunderBall collision branch, but with no score, sound
		// or log; the shared Collected flag stops a second count if both paths reach this object.
		health--;
		if ( health <= 0 && Collected == false ) {
			Collected = true;
			Instantiate( laser, this.gameObject.transform.position, Quaternion.identity);
			if(levelScript.gameStatus == 5)
			{
				levelScript.ThunderBall_Number += 1;
			}
			BrickPositioner.SendEmptyAndDestroy();
		}	
	}
	// 爆發電
	public void ThunderBallEffect() {
		
		health--;
		if ( health <= 0 && Collected == false ) {
			Collected = true;
			// Spawns laserCross in place of laser; otherwise it matches the simple version.
			Instantiate( laserCross, this.gameObject.transform.position, Quaternion.identity);
			if(levelScript.gameStatus == 5)
			{
				levelScript.ThunderBall_Number += 1;
			}
			BrickPositioner.SendEmptyAndDestroy();
		}	
	}
	// 大爆炸
	public void BumbEffect() {
		
		health--;
		if ( health <= 0 && Collected == false ) {
			Collected = true;
			// Of the methods in this region, only this one and GunpowderEffect spawn bigbumb, and
			// only this one plays sound_Bomb.
			Instantiate( bumbRange, this.gameObject.transform.position, Quaternion.identity);
			Instantiate( bigbumb, this.gameObject.transform.position, Quaternion.identity);
			Instantiate( sound_Bomb, this.gameObject.transform.position, Quaternion.identity);
			if(levelScript.gameStatus == 5)
			{
				levelScript.Bumb_Number += 1;
			}
			BrickPositioner.SendEmptyAndDestroy();
		}	
	}
	// 毒瓶
	public void ToxicEffect() {
		
		health--;
		if ( health <= 0 && Collected == false ) {
			Collected = true;
			// Only toxicRange is spawned; the PoisonBomb and sound from the collision branch are
			// not.
			Instantiate( toxicRange, this.gameObject.transform.position, Quaternion.identity);
			if(levelScript.gameStatus == 5)
			{
				levelScript.ToxicBall_Number += 1;
			}
			BrickPositioner.SendEmptyAndDestroy();
		}	
	}
	// 火藥箱
	public void GunpowderEffect() {
		health--;
		if ( health <= 0 && Collected == false) {
			Collected = true;
			Instantiate( explosiveRange, this.gameObject.transform.position, Quaternion.identity);
			Instantiate( bigbumb, this.gameObject.transform.position, Quaternion.identity);
			if(levelScript.gameStatus == 5)
			{
				// NumberAdd runs only when gameStatus is 5. It gets this object's clone name and
				// is called before GunPowder_Number is raised.
				NumberAdd(this.gameObject.name);
				levelScript.GunPowder_Number += 1;
			}
			BrickPositioner.SendEmptyAndDestroy();
		}	
	}
	
	#endregion
}
