/*
 * Handles a contact against a brick by reading the other object's tag and name together with the
 * brick's own tag and name, then scoring, counting, exploding, converting or removing the brick.
 * Only the coroutine RangeCollisionEnter2D is defined here, as one part of the partial
 * BrickScript. It relies on that class's shared fields (Collected, health, addExplose,
 * crackEffect, chageGreen), on the prefab references it instantiates, and on the per-type Effect
 * methods, NumberAdd and ProduceGemAndLove that it dispatches to. The body is a run of independent
 * if-blocks rather than one else chain, so a single contact can pass through several of them. The
 * Collected and addExplose flags are what stop a brick being claimed or exploded twice when more
 * than one block matches. Everything after the dragon-status check runs only while
 * dragonScript.status is 2, 6, 7 or 8, and the WaitForSeconds yields pause the pass part-way,
 * after which the remaining blocks still run.
 */
using UnityEngine;
using System.Collections;

public partial class BrickScript : MonoBehaviour {
	
	/// <summary>
	/// Coroutine for one contact; the yields let explosions and animations play before the brick is
	/// removed and delay every block after them. Calling the method directly only builds the
	/// iterator and runs none of the body, so it has to be driven by StartCoroutine for anything
	/// here to happen.
	/// </summary>
	IEnumerator RangeCollisionEnter2D(Collision2D theCollision){
		
		// Nothing is done unless an object tagged Player exists in the scene; without one the
		// coroutine drops straight to the final yield. The lookup searches the scene each time the
		// coroutine starts, and the Star3 branch looks the Player up again to place its copies.
		if (GameObject.FindGameObjectWithTag("Player") != null) {
			
			// The four names and tags are read once, before any wait, so every later block
			// compares against these cached strings even if either object changes or is destroyed
			// during a pause.
			string collide_tag = transform.gameObject.tag;
			string objectName = transform.gameObject.name;
			string PtouchName = theCollision.gameObject.name;
			string PtouchTag = theCollision.gameObject.tag;


			// This if has no braces, so its body is the whole if/else-if chain down to the end of
			// the collection block below. It runs whatever the dragon's status is and without any
			// delay. The four special ball tags get their own effect; a brick whose own tag is
			// none of ThunderBall, ToxicBall, Bumb or Gunpodwer and that is not yet collected is
			// exploded and removed at once.
			if(PtouchTag =="GunpodwerRange")
			if(collide_tag == "ThunderBall") ThunderBallEffect();
			else if(collide_tag == "ToxicBall") ToxicEffect();
			else if(collide_tag == "Bumb") BumbEffect();
			else if(collide_tag == "Gunpodwer") GunpowderEffect();
			else if(!Collected)
			{
				// Collected is set first, so the second GunpodwerRange block further down, which
				// uses the same guard for ordinary bricks, finds this brick already claimed and
				// does not count or remove it again.
				Collected = true;
				// Health is set straight to 0 instead of being decremented, so the brick goes in
				// one hit whatever its starting health.
				health = 0;
				// addExplose keeps the explosion prefab to a single instance per brick even when
				// several blocks in this coroutine claim the same brick.
				if(!addExplose)
				{		
					Instantiate(explose, transform.gameObject.transform.position, Quaternion.identity);
					addExplose = true;
				}
				// NumberAdd is given the cached name, including any (Clone) suffix, before the
				// brick is removed.
				NumberAdd(objectName);
				// Removal here goes through the positioner's SendEmptyAndDestroy, whereas the
				// Green branches below report the empty cell to levelScript and call Destroy
				// themselves.
				BrickPositioner.SendEmptyAndDestroy();
			}
			//******* ========== Mall ========== *******
			
			if (objectName == "Mall_Love"&&
			    PtouchName == "dragon" &&
			    !Collected) 
			{
				// Mall_Love is matched by its exact name, without the (Clone) suffix used by the
				// other cases, and only when the plain dragon touches it, not a dragon(Clone)
				// copy. Collected is set before the decrement, so this block runs at most once per
				// object: with health 1 the touch brings it to 0 and pays out, while with health 2
				// it stops at 1 and later touches skip the block. Both levelScript.dragonLife and
				// playerScript.life rise by 3.
				Collected = true;
				score.AddScore (17);
				levelScript.dragonLife += 3;
				playerScript.life += 3;
				health -= 1;
				
				if (health <= 0) 
				{
					// Love_Number grows by 3 here without the gameStatus == 5 test that most other
					// counters use, so it counts in every game status.
					levelScript.Love_Number += 3;
					Instantiate(shiny, transform.gameObject.transform.position, Quaternion.identity);
					// The marker prefab is loaded by resource path on each payout, so an asset
					// must exist at Game_Mall_Items/Mall_Number under a Resources folder or
					// Instantiate receives null and fails.
					Instantiate(Resources.Load("Game_Mall_Items/Mall_Number"), transform.gameObject.transform.position, Quaternion.identity);
					// The object held in Mall_Love_Father is destroyed rather than this brick's
					// own GameObject, unlike the Mall_Hourglass block, which destroys itself.
					Destroy(Mall_Love_Father.gameObject);
				}
				
			}
			//============= Hourglass ==================
			
			if (objectName == "Mall_Hourglass" &&
			    PtouchName == "dragon" &&
			    !Collected) 
			{
				// Same single-use pattern as Mall_Love: exact name Mall_Hourglass, plain dragon
				// only, Collected set before the decrement. It raises
				// levelScript.isMall_Hourglass, a separate flag from the isHourglass raised by the
				// Hourglass(Clone) case further down, and it does so on the touch itself, before
				// the health check.
				Collected = true;
				Debug.Log ("get Hourglass");
				score.AddScore (17);
				levelScript.isMall_Hourglass = true;
				health -= 1;
				
				if (health <= 0) 
				{
					// Counted without the gameStatus == 5 test, like Love_Number above, and by 1
					// rather than 3.
					levelScript.Hourglass_Number += 1;
					Instantiate(shiny, transform.gameObject.transform.position, Quaternion.identity);
					// The marker comes from the Game_Mall_Items/Mall_Number2 resource path, so
					// that asset must exist for this Instantiate to succeed.
					Instantiate(Resources.Load("Game_Mall_Items/Mall_Number2"), transform.gameObject.transform.position, Quaternion.identity);
					// Destroy is called directly on this object; no empty-cell message is sent to
					// levelScript and the positioner is not involved.
					Destroy(transform.gameObject);
				}
				
			}
			
			//==========================================
			if (objectName == "Mall_Star1" &&
			    PtouchName == "dragon" && 
			    !Collected) 
			{
				// Mall_Star1 grants star mode through playerScript.GoMall_Star1, not through
				// dragonScript.OnStar1 as the Star1(Clone) case does, and it checks neither the
				// dragon's status nor isStar3 before doing so. It is matched only on the exact
				// name Mall_Star1 and the plain dragon.
				Collected = true;
				score.AddScore (18);
				frameground.isPlay = true;
				
				playerScript.GoMall_Star1 = true;

				// Copy dragons are removed on the touch itself, before the health check, so they
				// vanish even if the star survives with health left.
				DeleteAllCopyDragons ();
				
				health -= 1;
				
				if (health <= 0) 
				{
					// Unlike the two Mall blocks above, this counter does honour the gameStatus ==
					// 5 test.
					if(levelScript.gameStatus == 5 ) levelScript.Star1_Number = levelScript.Star1_Number + 1;
					Instantiate(sound_SUPER, transform.gameObject.transform.position, Quaternion.identity);
					
					Instantiate(shiny, transform.gameObject.transform.position, Quaternion.identity);
					// As with Mall_Love, the object in Mall_Star1_Father is destroyed rather than
					// this brick's GameObject, after the sound and shiny effects have been spawned
					// at the brick's position.
					Destroy(Mall_Star1_Father.gameObject);
				}
				
			}
			
			// A Mall_BigBomb contact sorts bricks by their own tag: Green bricks explode after a
			// delay, the five pickup tags are left alone, and everything else is dispatched by
			// name to its Effect method. Unlike the BumbRange block, this one runs without the
			// dragon-status check and has no branches for the special balls.
			if(PtouchTag == "Mall_BigBomb"){
			
				// Green bricks follow a fixed order: claim and zero the brick, spawn both the
				// bumbRangeEx and explose prefabs once under the addExplose guard, count, wait,
				// then report and destroy.
				if (collide_tag =="Green") {
					
					if (!Collected) {
						Collected = true;
						health = 0;
						if(!addExplose)
						{		
							Instantiate(bumbRangeEx, transform.gameObject.transform.position, Quaternion.identity);
							Instantiate(explose, transform.gameObject.transform.position, Quaternion.identity);
							addExplose = true;
						}
						// Green_Number rises only when gameStatus is 5, and it is recorded before
						// the wait, so the count already stands if the object is destroyed during
						// the pause.
						if(levelScript.gameStatus == 5 ) levelScript.Green_Number = levelScript.Green_Number + 1;
						// The half-second pause holds back NumberAdd, the empty-cell message and
						// Destroy, and every block after this one in the same pass resumes only
						// after it.
						yield return new WaitForSeconds (0.5f);

						NumberAdd(objectName);
						// The world position is cast to int, which truncates toward zero: a brick
						// at (3.7, -2.4) reports (3, -2).
						levelScript.getEmptyMessage((int) transform.gameObject.transform.position.x, (int) transform.gameObject.transform.position.y);
						// Destroy takes effect at the end of the frame, so the blocks after this
						// point in the same pass still run with the brick present.
						Destroy (transform.gameObject);
					}
				}
				
				//********Non-matching
				
				else if (collide_tag == "Bell" ||
					collide_tag == "Fan" || 
					collide_tag == "Hourglass" || 
					collide_tag == "Love" || 
					collide_tag == "Treasure") {}
				else
				{
					// Dispatch is by the brick's full clone name; a name with no case, such as
					// Ice(Clone) or the Bell-suffixed material bricks, falls through with no
					// effect.
					switch(objectName)
					{
					case "Green(Clone)" :
						Green_Effect();
						break;
					case "Green_Blue(Clone)" :
						Green_Blue_Effect();
						break;
					case "Green_Green(Clone)" :
						Green_Green_Effect();
						break;
					case "Green_Red(Clone)" :
						Green_Red_Effect();
						break;
					case "Green_Silver(Clone)" :
						Green_Silver_Effect();
						break;
					case "Green_Gold(Clone)" :
						Green_Gold_Effect();
						break;	
					case "Green_Bell(Clone)" :
						Green_Bell_Effect();
						break;
					case "Sand(Clone)" :
						Sand_Effect();
						break;
					case "Soil(Clone)" :
						Soil_Effect();
						break;
					case "Rock(Clone)" :
						Rock_Effect();
						break;
					case "Red(Clone)" :
						Red_Effect();
						break;
					case "Valcon(Clone)" :
						Valcon_Effect();
						break;
					// Black bricks are listed but do nothing in this dispatch.
					case "Black(Clone)" :
						break;		
					case "Sand_Blue(Clone)" :
						Sand_Blue_Effect();
						break;
					case "Sand_Green(Clone)" :
						Sand_Green_Effect();
						break;
					case "Sand_Red(Clone)" :
						Sand_Red_Effect();
						break;
					case "Sand_Silver(Clone)" :
						Sand_Silver_Effect();
						break;
					case "Sand_Gold(Clone)" :
						Sand_Gold_Effect();
						break;
					case "Soil_Blue(Clone)" :
						Soil_Blue_Effect();
						break;
					case "Soil_Green(Clone)" :
						Soil_Green_Effect();
						break;
					case "Soil_Red(Clone)" :
						Soil_Red_Effect();
						break;
					case "Soil_Silver(Clone)" :
						Soil_Silver_Effect();
						break;
					case "Soil_Gold(Clone)" :
						Soil_Gold_Effect();
						break;
					case "Rock_Blue(Clone)" :
						Rock_Blue_Effect();
						break;
					case "Rock_Green(Clone)" :
						Rock_Green_Effect();
						break;
					case "Rock_Red(Clone)" :
						Rock_Red_Effect();
						break;
					case "Rock_Silver(Clone)" :
						Rock_Silver_Effect();
						break;
					case "Rock_Gold(Clone)" :
						Rock_Gold_Effect();
						break;	
					case "Red_Blue(Clone)" :
						Red_Blue_Effect();
						break;
					case "Red_Green(Clone)" :
						Red_Green_Effect();
						break;
					case "Red_Red(Clone)" :
						Red_Red_Effect();
						break;
					case "Red_Silver(Clone)" :
						Red_Silver_Effect();
						break;
					case "Red_Gold(Clone)" :
						Red_Gold_Effect();
						break;
					case "Valcon_Blue(Clone)" :
						Valcon_Blue_Effect();
						break;
					case "Valcon_Green(Clone)" :
						Valcon_Green_Effect();
						break;
					case "Valcon_Red(Clone)" :
						Valcon_Red_Effect();
						break;
					case "Valcon_Silver(Clone)" :
						Valcon_Silver_Effect();
						break;
					case "Valcon_Gold(Clone)" :
						Valcon_Gold_Effect();
						break;
					}
				}
				//*******************
			}
			
			// Range contacts on any brick except Ice switch on the cover child: its BoxCollider2D
			// is enabled and the cover animator's status parameter is set to 1. Both references
			// are tested through Unity's implicit bool, which is false when either is unassigned
			// or destroyed, so bricks without a cover are skipped.
			if(PtouchTag == "IceRange" && objectName != "Ice(Clone)") 
			{
				// The BoxCollider2D is fetched with GetComponent on each contact, so the cover
				// object must carry one or this line fails even though the reference test passed.
				if(child_cover&&anim_child_cover)
				{
					child_cover.GetComponent<BoxCollider2D>().enabled = true;
					anim_child_cover.SetInteger("status", 1);
				}
			}
			
			// IceRange2 gets exactly the same treatment as IceRange, including the exemption for
			// Ice bricks.
			if(PtouchTag == "IceRange2" && objectName != "Ice(Clone)") 
			{
				if(child_cover&&anim_child_cover)
				{
					child_cover.GetComponent<BoxCollider2D>().enabled = true;
					anim_child_cover.SetInteger("status", 1);
				}
			}
			
			
			// Every block from here to the end of the method, the direct-contact switch included,
			// sits inside this test, so it runs only when the dragon's status is 2, 6, 7 or 8 on
			// entry. The condition is evaluated once; a status change during a later wait does not
			// stop the blocks inside.
			if ( dragonScript.status == 2 ||
			    dragonScript.status == 6 || 
			    dragonScript.status == 7 ||
			    dragonScript.status == 8 )
			{
				
				// The nested ifs have no braces: when the dragon or a copy touches a brick that is
				// not in crack mode and whose name is not in the excluded list, RC.randCandy is
				// called. The list excludes pickups, special balls, Ice, Fan and Black(Clone), so
				// the Green and other material bricks, with or without gems, qualify.
				if( PtouchName == "dragon" || PtouchName == "dragon(Clone)")
					if(!crackEffect &&
					   transform.gameObject.name != "Mall_Love(Clone)" && 
					   transform.gameObject.name != "Treasure(Clone)" && 
					   transform.gameObject.name != "ToxicBall(Clone)" && 
					   transform.gameObject.name != "ThunderBall(Clone)" && 
					   transform.gameObject.name != "Star3(Clone)" && 
					   transform.gameObject.name != "Star2(Clone)" && 
					   transform.gameObject.name != "Star1(Clone)" && 
					   transform.gameObject.name != "Love(Clone)" && 
					   transform.gameObject.name != "Ice(Clone)" && 
					   transform.gameObject.name != "Hourglass(Clone)" && 
					   transform.gameObject.name != "Bumb(Clone)" && 
					   transform.gameObject.name != "Bell(Clone)" && 
					   transform.gameObject.name != "Black(Clone)" && 
					   transform.gameObject.name != "Fan_R(Clone)" && 
					   transform.gameObject.name != "Fan_L(Clone)")
						RC.randCandy();
				
				//******* ========== boom ========== *******
				if (PtouchTag == "PowerCrackRange" &&
				    !crackEffect) 
				{
					// Each PowerCrackRange contact on a brick not in crack mode adds one to the
					// player's combo before anything else, including bricks whose name matches no
					// case below.
					playerScript.comboNumber += 1;
					// When PowerCrackIce is set the brick gets no Effect call at all; the
					// one-second wait only delays the remaining blocks of this pass.
					if (PowerCrackIce) 
					{
						yield return new WaitForSeconds (1);
					} 
					else 
					{
						// Same name-to-Effect dispatch as the Mall_BigBomb block, with
						// Black(Clone) again doing nothing and Green bricks sent to their Effect
						// method instead of the delayed explosion.
						switch(objectName)
						{
						case "Green(Clone)" :
							Green_Effect();
							break;
						case "Green_Blue(Clone)" :
							Green_Blue_Effect();
							break;
						case "Green_Green(Clone)" :
							Green_Green_Effect();
							break;
						case "Green_Red(Clone)" :
							Green_Red_Effect();
							break;
						case "Green_Silver(Clone)" :
							Green_Silver_Effect();
							break;
						case "Green_Gold(Clone)" :
							Green_Gold_Effect();
							break;	
						case "Green_Bell(Clone)" :
							Green_Bell_Effect();
							break;
						case "Sand(Clone)" :
							Sand_Effect();
							break;
						case "Soil(Clone)" :
							Soil_Effect();
							break;
						case "Rock(Clone)" :
							Rock_Effect();
							break;
						case "Red(Clone)" :
							Red_Effect();
							break;
						case "Valcon(Clone)" :
							Valcon_Effect();
							break;
						case "Black(Clone)" :
							break;		
						case "Sand_Blue(Clone)" :
							Sand_Blue_Effect();
							break;
						case "Sand_Green(Clone)" :
							Sand_Green_Effect();
							break;
						case "Sand_Red(Clone)" :
							Sand_Red_Effect();
							break;
						case "Sand_Silver(Clone)" :
							Sand_Silver_Effect();
							break;
						case "Sand_Gold(Clone)" :
							Sand_Gold_Effect();
							break;
						case "Soil_Blue(Clone)" :
							Soil_Blue_Effect();
							break;
						case "Soil_Green(Clone)" :
							Soil_Green_Effect();
							break;
						case "Soil_Red(Clone)" :
							Soil_Red_Effect();
							break;
						case "Soil_Silver(Clone)" :
							Soil_Silver_Effect();
							break;
						case "Soil_Gold(Clone)" :
							Soil_Gold_Effect();
							break;
						case "Rock_Blue(Clone)" :
							Rock_Blue_Effect();
							break;
						case "Rock_Green(Clone)" :
							Rock_Green_Effect();
							break;
						case "Rock_Red(Clone)" :
							Rock_Red_Effect();
							break;
						case "Rock_Silver(Clone)" :
							Rock_Silver_Effect();
							break;
						case "Rock_Gold(Clone)" :
							Rock_Gold_Effect();
							break;	
						case "Red_Blue(Clone)" :
							Red_Blue_Effect();
							break;
						case "Red_Green(Clone)" :
							Red_Green_Effect();
							break;
						case "Red_Red(Clone)" :
							Red_Red_Effect();
							break;
						case "Red_Silver(Clone)" :
							Red_Silver_Effect();
							break;
						case "Red_Gold(Clone)" :
							Red_Gold_Effect();
							break;
						case "Valcon_Blue(Clone)" :
							Valcon_Blue_Effect();
							break;
						case "Valcon_Green(Clone)" :
							Valcon_Green_Effect();
							break;
						case "Valcon_Red(Clone)" :
							Valcon_Red_Effect();
							break;
						case "Valcon_Silver(Clone)" :
							Valcon_Silver_Effect();
							break;
						case "Valcon_Gold(Clone)" :
							Valcon_Gold_Effect();
							break;
						}
					}
					
				}//**************BOOM END***********
				
				//***** ========== laser ========== *****
				if (PtouchTag == "Laser") 
				{

					// Laser contacts leave the five pickup tags untouched, send the special balls
					// to their handlers, and dispatch every other brick by name. ThunderBall goes
					// to ThunderBallEffect_siimple here, not to the ThunderBallEffect that the
					// other ranges call.
					if (collide_tag == "Bell" ||
					    collide_tag == "Fan" || 
					    collide_tag == "Hourglass" || 
					    collide_tag == "Love" || 
					    collide_tag == "Treasure") {}
					
					else if(collide_tag == "ThunderBall") ThunderBallEffect_siimple();
					else if(collide_tag == "Gunpodwer") GunpowderEffect();
					else if(collide_tag == "ToxicBall") ToxicEffect();
					else if(collide_tag == "Bumb") BumbEffect();
					else
					{
						// Health is set to 1 before dispatch, so each laser hit enters the Effect
						// method with the same health regardless of earlier damage.
						health = 1;
						switch(objectName)
						{
						case "Green(Clone)" :
							Green_Effect();
							break;
						case "Green_Blue(Clone)" :
							Green_Blue_Effect();
							break;
						case "Green_Green(Clone)" :
							Green_Green_Effect();
							break;
						case "Green_Red(Clone)" :
							Green_Red_Effect();
							break;
						case "Green_Silver(Clone)" :
							Green_Silver_Effect();
							break;
						case "Green_Gold(Clone)" :
							Green_Gold_Effect();
							break;	
						case "Green_Bell(Clone)" :
							Green_Bell_Effect();
							break;
						case "Sand(Clone)" :
							Sand_Effect();
							break;
						case "Soil(Clone)" :
							Soil_Effect();
							break;
						case "Rock(Clone)" :
							Rock_Effect();
							break;
						case "Red(Clone)" :
							Red_Effect();
							break;
						case "Valcon(Clone)" :
							Valcon_Effect();
							break;
						// Black_Effect is called only from this laser dispatch; the other three
						// name switches list Black(Clone) with no call.
						case "Black(Clone)" :
							Black_Effect();
							break;		
						case "Sand_Blue(Clone)" :
							Sand_Blue_Effect();
							break;
						case "Sand_Green(Clone)" :
							Sand_Green_Effect();
							break;
						case "Sand_Red(Clone)" :
							Sand_Red_Effect();
							break;
						case "Sand_Silver(Clone)" :
							Sand_Silver_Effect();
							break;
						case "Sand_Gold(Clone)" :
							Sand_Gold_Effect();
							break;
						case "Soil_Blue(Clone)" :
							Soil_Blue_Effect();
							break;
						case "Soil_Green(Clone)" :
							Soil_Green_Effect();
							break;
						case "Soil_Red(Clone)" :
							Soil_Red_Effect();
							break;
						case "Soil_Silver(Clone)" :
							Soil_Silver_Effect();
							break;
						case "Soil_Gold(Clone)" :
							Soil_Gold_Effect();
							break;
						case "Rock_Blue(Clone)" :
							Rock_Blue_Effect();
							break;
						case "Rock_Green(Clone)" :
							Rock_Green_Effect();
							break;
						case "Rock_Red(Clone)" :
							Rock_Red_Effect();
							break;
						case "Rock_Silver(Clone)" :
							Rock_Silver_Effect();
							break;
						case "Rock_Gold(Clone)" :
							Rock_Gold_Effect();
							break;	
						case "Red_Blue(Clone)" :
							Red_Blue_Effect();
							break;
						case "Red_Green(Clone)" :
							Red_Green_Effect();
							break;
						case "Red_Red(Clone)" :
							Red_Red_Effect();
							break;
						case "Red_Silver(Clone)" :
							Red_Silver_Effect();
							break;
						case "Red_Gold(Clone)" :
							Red_Gold_Effect();
							break;
						case "Valcon_Blue(Clone)" :
							Valcon_Blue_Effect();
							break;
						case "Valcon_Green(Clone)" :
							Valcon_Green_Effect();
							break;
						case "Valcon_Red(Clone)" :
							Valcon_Red_Effect();
							break;
						case "Valcon_Silver(Clone)" :
							Valcon_Silver_Effect();
							break;
						case "Valcon_Gold(Clone)" :
							Valcon_Gold_Effect();
							break;
						}
					}
				}//********** laser END**********
				
				//******* ========== BumbRange ========== *******
				if (PtouchTag == "BumbRange") 
				{
					
					// BumbRange combines the two earlier patterns: special balls trigger their own
					// effects first, then Green bricks explode after a delay as in the
					// Mall_BigBomb block, pickups are skipped, and the rest go to the name switch.
					if(collide_tag == "ThunderBall") ThunderBallEffect();
					else if(collide_tag == "ToxicBall") ToxicEffect();
					else if(collide_tag == "Bumb") BumbEffect();
					else if(collide_tag == "Gunpodwer") GunpowderEffect();
					else if (collide_tag =="Green") {
						
						// As in Mall_BigBomb, claiming, zeroing and the single explosion happen
						// before the wait, the cell report and Destroy after it.
						if (!Collected) {
							Collected = true;
							health = 0;
							if(!addExplose)
							{		
								Instantiate(bumbRangeEx, transform.gameObject.transform.position, Quaternion.identity);
								Instantiate(explose, transform.gameObject.transform.position, Quaternion.identity);
								addExplose = true;
							}
							if(levelScript.gameStatus == 5 ) levelScript.Green_Number = levelScript.Green_Number + 1;
							// During this half second the brick is already Collected, so any block
							// or later pass that tests Collected leaves it alone while the
							// explosion plays.
							yield return new WaitForSeconds (0.5f);
							
							NumberAdd(objectName);
							levelScript.getEmptyMessage((int) transform.gameObject.transform.position.x, (int) transform.gameObject.transform.position.y);
							Destroy (transform.gameObject);
						}
					}
					
					//********Non-matching
					
					else if (collide_tag == "Bell" ||
						collide_tag == "Fan" || 
						collide_tag == "Hourglass" || 
						collide_tag == "Love" || 
						collide_tag == "Treasure") {}
					else
					{
						// This is the fourth copy of the name dispatch, after the Mall_BigBomb,
						// PowerCrackRange and Laser blocks; a new brick name has to be added to
						// each of them, or the matching range will ignore it.
						switch(objectName)
						{
						case "Green(Clone)" :
							Green_Effect();
							break;
						case "Green_Blue(Clone)" :
							Green_Blue_Effect();
							break;
						case "Green_Green(Clone)" :
							Green_Green_Effect();
							break;
						case "Green_Red(Clone)" :
							Green_Red_Effect();
							break;
						case "Green_Silver(Clone)" :
							Green_Silver_Effect();
							break;
						case "Green_Gold(Clone)" :
							Green_Gold_Effect();
							break;	
						case "Green_Bell(Clone)" :
							Green_Bell_Effect();
							break;
						case "Sand(Clone)" :
							Sand_Effect();
							break;
						case "Soil(Clone)" :
							Soil_Effect();
							break;
						case "Rock(Clone)" :
							Rock_Effect();
							break;
						case "Red(Clone)" :
							Red_Effect();
							break;
						case "Valcon(Clone)" :
							Valcon_Effect();
							break;
						case "Black(Clone)" :
							break;		
						case "Sand_Blue(Clone)" :
							Sand_Blue_Effect();
							break;
						case "Sand_Green(Clone)" :
							Sand_Green_Effect();
							break;
						case "Sand_Red(Clone)" :
							Sand_Red_Effect();
							break;
						case "Sand_Silver(Clone)" :
							Sand_Silver_Effect();
							break;
						case "Sand_Gold(Clone)" :
							Sand_Gold_Effect();
							break;
						case "Soil_Blue(Clone)" :
							Soil_Blue_Effect();
							break;
						case "Soil_Green(Clone)" :
							Soil_Green_Effect();
							break;
						case "Soil_Red(Clone)" :
							Soil_Red_Effect();
							break;
						case "Soil_Silver(Clone)" :
							Soil_Silver_Effect();
							break;
						case "Soil_Gold(Clone)" :
							Soil_Gold_Effect();
							break;
						case "Rock_Blue(Clone)" :
							Rock_Blue_Effect();
							break;
						case "Rock_Green(Clone)" :
							Rock_Green_Effect();
							break;
						case "Rock_Red(Clone)" :
							Rock_Red_Effect();
							break;
						case "Rock_Silver(Clone)" :
							Rock_Silver_Effect();
							break;
						case "Rock_Gold(Clone)" :
							Rock_Gold_Effect();
							break;	
						case "Red_Blue(Clone)" :
							Red_Blue_Effect();
							break;
						case "Red_Green(Clone)" :
							Red_Green_Effect();
							break;
						case "Red_Red(Clone)" :
							Red_Red_Effect();
							break;
						case "Red_Silver(Clone)" :
							Red_Silver_Effect();
							break;
						case "Red_Gold(Clone)" :
							Red_Gold_Effect();
							break;
						case "Valcon_Blue(Clone)" :
							Valcon_Blue_Effect();
							break;
						case "Valcon_Green(Clone)" :
							Valcon_Green_Effect();
							break;
						case "Valcon_Red(Clone)" :
							Valcon_Red_Effect();
							break;
						case "Valcon_Silver(Clone)" :
							Valcon_Silver_Effect();
							break;
						case "Valcon_Gold(Clone)" :
							Valcon_Gold_Effect();
							break;
						}
					}
					//*******************
					
				}//******* ========== BumbRange END ========== *******
				
				
				//******** ========== Add BumbRangeEx ========== ********
				if (PtouchTag == "BumbRangeEx") 
				{
					
					// BumbRangeEx acts only on Green bricks, with the same claim, explode, wait
					// and remove sequence, but without the Green_Number increment that BumbRange
					// and Mall_BigBomb make. Bricks with any other tag pass through with no effect
					// from this block.
					if (collide_tag =="Green") {
						
						if (!Collected) {
							Collected = true;
							health = 0;
							if(!addExplose)
							{		
								Instantiate(bumbRangeEx, transform.gameObject.transform.position, Quaternion.identity);
								Instantiate(explose, transform.gameObject.transform.position, Quaternion.identity);
								addExplose = true;
							}
							// The pause delays NumberAdd, the (int)-cast cell report and Destroy,
							// as in the other Green branches.
							yield return new WaitForSeconds (0.5f);
							
							NumberAdd(objectName);
							levelScript.getEmptyMessage((int) transform.gameObject.transform.position.x, (int) transform.gameObject.transform.position.y);
							Destroy (transform.gameObject);
						}
					}
				}//****************================= Add BumbRangeEx END =================****************
				
				//======= ========== GunpodwerRange ========== =======
				if (PtouchTag =="GunpodwerRange") 
				{
					// Second GunpodwerRange handler, running only under the status test, and it
					// waits half a second before NumberAdd and removal. For a brick that is not
					// one of the four special balls, the braceless handler at the top has already
					// set Collected, so the collection branch finds it claimed. ThunderBall,
					// ToxicBall, Bumb and Gunpodwer bricks reach their effect method from both
					// handlers on the same contact when the status test holds.
					if(collide_tag == "ThunderBall") ThunderBallEffect();
					else if(collide_tag == "ToxicBall") ToxicEffect();
					else if(collide_tag == "Bumb") BumbEffect();
					else if(collide_tag == "Gunpodwer") GunpowderEffect();
					else if(!Collected)
					{
						Collected = true;
						health = 0;
						if(!addExplose)
						{		
							Instantiate(explose, transform.gameObject.transform.position, Quaternion.identity);
							addExplose = true;
						}
						// The brick is already Collected and zeroed during this wait, and removal
						// goes through SendEmptyAndDestroy, as in the top handler.
						yield return new WaitForSeconds (0.5f);
						
						NumberAdd(objectName);
						BrickPositioner.SendEmptyAndDestroy();
					}
				}//===== ========== GunpodwerRange END ========== ======
				
				//======= ========== ToxicRange ========== =======
				if (PtouchTag == "ToxicRange" && !chageGreen) 
				{
					// chageGreen is set first so a brick converts at most once; it is set even
					// when the name matches none of the lists below, so later ToxicRange contacts
					// are ignored for that brick too.
					chageGreen = true;
					// Each material brick is replaced by the green prefab for its suffix: plain
					// names, Black(Clone) included, map to green_none, and the Blue, Green, Red,
					// Silver, Gold and Bell variants map to the matching green prefab. Example:
					// Rock_Silver(Clone) becomes an instance of green_SilverGem. Green bricks and
					// pickups match no list and stay as they are.
					if(objectName== "Sand(Clone)"||
					   objectName== "Soil(Clone)"||
					   objectName== "Rock(Clone)"||
					   objectName== "Red(Clone)"||
					   objectName== "Valcon(Clone)"||
					   objectName== "Black(Clone)")
					{
						// The replacement inherits XBrick and YBrick from this brick's positioner
						// through its SetBrickPosition component, so each green prefab must carry
						// that component. This brick is then removed with Destroy directly, not
						// through SendEmptyAndDestroy, and no empty-cell message is sent.
						GameObject green=(GameObject)Instantiate(green_none, transform.gameObject.transform.position, Quaternion.identity);
						green.GetComponent<SetBrickPosition>().XBrick = BrickPositioner.XBrick;
						green.GetComponent<SetBrickPosition>().YBrick = BrickPositioner.YBrick;
						Destroy(transform.gameObject);
					}
					else if(objectName== "Sand_Blue(Clone)"||
					        objectName== "Soil_Blue(Clone)"||
					        objectName== "Rock_Blue(Clone)"||
					        objectName== "Red_Blue(Clone)"||
					        objectName== "Valcon_Blue(Clone)")
					{
						Debug.Log ("im here");
						GameObject green=(GameObject)Instantiate(green_BlueGem, transform.gameObject.transform.position, Quaternion.identity);
						green.GetComponent<SetBrickPosition>().XBrick = BrickPositioner.XBrick;
						green.GetComponent<SetBrickPosition>().YBrick = BrickPositioner.YBrick;
						Destroy(transform.gameObject);
					}
					else if(objectName== "Sand_Green(Clone)"||
					        objectName== "Soil_Green(Clone)"||
					        objectName== "Rock_Green(Clone)"||
					        objectName== "Red_Green(Clone)"||
					        objectName== "Valcon_Green(Clone)")
					{
						GameObject green=(GameObject)Instantiate(green_GreenGem, transform.gameObject.transform.position, Quaternion.identity);
						green.GetComponent<SetBrickPosition>().XBrick = BrickPositioner.XBrick;
						green.GetComponent<SetBrickPosition>().YBrick = BrickPositioner.YBrick;
						Destroy(transform.gameObject);
					}
					else if(objectName== "Sand_Red(Clone)"||
					        objectName== "Soil_Red(Clone)"||
					        objectName== "Rock_Red(Clone)"||
					        objectName== "Red_Red(Clone)"||
					        objectName== "Valcon_Red(Clone)")
					{
						GameObject green=(GameObject)Instantiate(green_RedGem, transform.gameObject.transform.position, Quaternion.identity);
						green.GetComponent<SetBrickPosition>().XBrick = BrickPositioner.XBrick;
						green.GetComponent<SetBrickPosition>().YBrick = BrickPositioner.YBrick;
						Destroy(transform.gameObject);
					}
					else if(objectName== "Sand_Silver(Clone)"||
					        objectName== "Soil_Silver(Clone)"||
					        objectName== "Rock_Silver(Clone)"||
					        objectName== "Red_Silver(Clone)"||
					        objectName== "Valcon_Silver(Clone)")
					{
						GameObject green=(GameObject)Instantiate(green_SilverGem, transform.gameObject.transform.position, Quaternion.identity);
						green.GetComponent<SetBrickPosition>().XBrick = BrickPositioner.XBrick;
						green.GetComponent<SetBrickPosition>().YBrick = BrickPositioner.YBrick;
						Destroy(transform.gameObject);
					}
					else if(objectName== "Sand_Gold(Clone)"||
					        objectName== "Soil_Gold(Clone)"||
					        objectName== "Rock_Gold(Clone)"||
					        objectName== "Red_Gold(Clone)"||
					        objectName== "Valcon_Gold(Clone)")
					{
						GameObject green=(GameObject)Instantiate(green_GoldGem, transform.gameObject.transform.position, Quaternion.identity);
						green.GetComponent<SetBrickPosition>().XBrick = BrickPositioner.XBrick;
						green.GetComponent<SetBrickPosition>().YBrick = BrickPositioner.YBrick;
						Destroy(transform.gameObject);
					}
					else if(objectName== "Sand_Bell(Clone)"||
					        objectName== "Soil_Bell(Clone)"||
					        objectName== "Rock_Bell(Clone)"||
					        objectName== "Red_Bell(Clone)"||
					        objectName== "Valcon_Bell(Clone)")
					{						
						GameObject green=(GameObject)Instantiate(green_Bell, transform.gameObject.transform.position, Quaternion.identity);
						green.GetComponent<SetBrickPosition>().XBrick = BrickPositioner.XBrick;
						green.GetComponent<SetBrickPosition>().YBrick = BrickPositioner.YBrick;
						Destroy(transform.gameObject);
					}
				}//===== ========== ToxicRange END ========== ======
			
			// Direct contact by the dragon or a dragon(Clone) copy, still inside the status test
			// above. The switch handles Ice, stars, material bricks and pickups, and after it the
			// Green family is dispatched to their Effect methods.
			if (PtouchName == "dragon" || PtouchName == "dragon(Clone)") 
			{
				switch(objectName)
				{
				// Ice loses one health on every touch, even after it has been collected; the break
				// effects fire only when health first reaches 0 while Collected is still false.
				// Example: an Ice brick with health 2 survives the first touch at 1 and breaks on
				// the second, calling AddScore(6).
				case "Ice(Clone)" :
					health -= 1;
					if (health <= 0 && !Collected) {
						Collected = true;
						score.AddScore (6);
						if(levelScript.gameStatus == 5 ) levelScript.Ice_Number = levelScript.Ice_Number + 1;
						Instantiate(icebreak, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
					
				case "Star1(Clone)" :
					
					// Given the outer status test, excluding 6, 7 and 8 leaves status 2 as the
					// only one that can take Star1, and it is refused while a Star3 is active.
					if (!Collected && dragonScript.status != 6 && dragonScript.status != 7 && dragonScript.status != 8 && !dragonScript.isStar3)
					{
						Collected = true;
						score.AddScore (18);
						frameground.isPlay = true;
						// OnStar1 and the removal of copy dragons happen on the touch itself; the
						// timer, counters, animation and removal wait for health to reach 0.
						dragonScript.OnStar1 ();
						DeleteAllCopyDragons ();
						
						health -= 1;
						// check health
						if (health <= 0){
							// Ten is added to star1Timer rather than assigned, so whatever remains
							// of a running timer is kept and increased.
							playerScript.star1Timer += 10;
							playerScript.isChangedMusic = false;
							if(levelScript.gameStatus == 5 ) levelScript.Star1_Number = levelScript.Star1_Number + 1;
							Instantiate(sound_SUPER, transform.gameObject.transform.position, Quaternion.identity);
							Instantiate(shiny, transform.gameObject.transform.position, Quaternion.identity);
							// The animator's status is set to -1 and the brick stays for 0.2
							// seconds before SendEmptyAndDestroy runs.
							anim.SetInteger("status", -1);
							yield return new WaitForSeconds (0.2f);
							BrickPositioner.SendEmptyAndDestroy();
						}
					}
					break;
				case "Star2(Clone)" :
					
					// Star2 mirrors Star1 with the same status and isStar3 guard, calling OnStar2,
					// AddScore(19) and star2Timer in place of their Star1 equivalents.
					if (!Collected && dragonScript.status != 6 && dragonScript.status != 7 && dragonScript.status != 8 && !dragonScript.isStar3)
					{
						Collected = true;
						score.AddScore (19);
						frameground.isPlay = true;
						dragonScript.OnStar2 ();
						
						DeleteAllCopyDragons ();
						
						health -= 1;
						// check health
						if (health <= 0){	
							playerScript.isChangedMusic = false;
							// star2Timer also grows by 10 on top of its current value.
							playerScript.star2Timer += 10;
							if(levelScript.gameStatus == 5 ) levelScript.Star2_Number = levelScript.Star2_Number + 1;
							Instantiate(sound_SUPER, transform.gameObject.transform.position, Quaternion.identity);
							Instantiate(shiny, transform.gameObject.transform.position, Quaternion.identity);
							anim.SetInteger("status", -1);
							yield return new WaitForSeconds (0.2f);
							BrickPositioner.SendEmptyAndDestroy();
						}
					}
					break;
				case "Star3(Clone)" :
					
					// Star3 uses the same guard as the other stars, so it too is taken only at
					// status 2 and never while isStar3 is already set.
					if (!Collected && dragonScript.status != 6 && dragonScript.status != 7 && dragonScript.status != 8 && !dragonScript.isStar3)
					{
						Collected = true;
						
						// Most of the Star3 work happens before the health check: GoMall_Star1 is
						// cleared, avatarbool and isChangedMusic are set, star3Timer grows by 10,
						// the dragon's status is forced to 2 and isStar3 is raised. Raising
						// isStar3 blocks further Star1, Star2 and Star3 pickups through the shared
						// guard.
						playerScript.GoMall_Star1 = false;
						Debug.Log ("get Star3");
						score.AddScore (20);
						frameground.isPlay = true;
						
						health -= 1;
						
						playerScript.avatarbool = true;
						playerScript.isChangedMusic = false;
						playerScript.star3Timer+=10;
						dragonScript.status = 2;
						
						dragonScript.isStar3 = true;
						// CloseStar1And2 runs on the first touch, after isStar3 has been raised.
						playerScript.CloseStar1And2 ();
						
						// check health
						if (health <= 0)
						{
							if(levelScript.gameStatus == 5 ) levelScript.Star3_Number = levelScript.Star3_Number + 1;
							
							// Existing copies are deleted before the two new ones are
							// instantiated, so this call cannot remove the new pair.
							DeleteAllCopyDragons ();
							
							Instantiate (sound_SUPER, transform.gameObject.transform.position, Quaternion.identity);
							
							// generate 2 dragon
							GameObject Drgon1 = (GameObject)Instantiate (dragonOb, GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position, Quaternion.identity);
							
							// Each copy is instantiated from dragonOb at the Player's current
							// position, put into Star3 mode through its Dragon component, marked
							// copy on its PlayerSC, pushed with force (-450, -450) or (450, 450),
							// and given 10 more star3Timer.
							Drgon1.transform.gameObject.GetComponent<Dragon>().OnStar3 ();
							
							Drgon1.GetComponent<PlayerSC>().copy = true;
							// rigidbody2D is the component shortcut property, so dragonOb needs a
							// Rigidbody2D for the AddForce to work.
							Drgon1.transform.rigidbody2D.AddForce(new Vector2 (-450, -450));
							Drgon1.transform.gameObject.GetComponent<PlayerSC>().star3Timer += 10;
							
							
							GameObject Drgon2 = (GameObject)Instantiate (dragonOb, GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position, Quaternion.identity);
							
							Drgon2.transform.gameObject.GetComponent<Dragon>().OnStar3 ();
							
							Drgon2.GetComponent<PlayerSC>().copy = true;
							Drgon2.transform.rigidbody2D.AddForce(new Vector2 (450, 450));
							Drgon2.transform.gameObject.GetComponent<PlayerSC>().star3Timer += 10;
							
							// 要播放特效
							anim.SetInteger("status", -1);
							// 延時特效時間
							yield return new WaitForSeconds (0.2f);
							// Removal follows the 0.2-second delay after the copies are spawned,
							// the same timing as Star1 and Star2.
							BrickPositioner.SendEmptyAndDestroy();
						}
					}
					break;
				case "Sand(Clone)" :
					
					// Material bricks break on direct dragon contact only at status 6; at status
					// 2, 7 or 8 a touch leaves them whole here. Each material case claims the
					// brick, scores, updates counters, spawns the break sound and smoke, and
					// removes the brick through the positioner.
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						score.AddScore (0);
						if(levelScript.gameStatus == 5 ) levelScript.Sand_Number = levelScript.Sand_Number + 1;
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						// Sand and Soil bricks use smoke2; Rock, Red, Valcon and Black bricks use
						// smoke1.
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Sand_Bell(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Sand_Bell");
						score.AddScore (0);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Sand_Number = levelScript.Sand_Number + 1;
							levelScript.Bell_Number = levelScript.Bell_Number + 1;
						}
						// Bell-suffixed bricks count both their material and a Bell and call
						// ProduceGemAndLove with "Bell"; the plain material cases make no
						// ProduceGemAndLove call at all.
						ProduceGemAndLove ("Bell");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Sand_Blue(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						
						// Gem bricks call AddScore twice, once with the material's value and once
						// with the gem's. Across the cases the material values are Sand 0, Soil 1,
						// Rock 2, Red 3, Valcon 4, Black 5, and the gem values Red 9, Blue 10,
						// Green 11, Silver 12, Gold 13. Example: Rock_Gold(Clone) calls
						// AddScore(2) then AddScore(13). Bell variants make only the material
						// call.
						score.AddScore (0);
						score.AddScore (10);
						// Material and gem counters change only when gameStatus is 5, while score,
						// drops and removal happen at any game status.
						if(levelScript.gameStatus == 5 ) {
							levelScript.Sand_Number = levelScript.Sand_Number + 1;
							levelScript.BlueGem_Number = levelScript.BlueGem_Number + 1;
						}
						ProduceGemAndLove ("Blue");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Sand_Green(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Sand_Green");
						
						score.AddScore (0);
						score.AddScore (11);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Sand_Number = levelScript.Sand_Number + 1;
							levelScript.GreenGem_Number = levelScript.GreenGem_Number + 1;
						}
						ProduceGemAndLove ("Green");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Sand_Red(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Sand_Red");
						
						score.AddScore (0);
						score.AddScore (9);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Sand_Number = levelScript.Sand_Number + 1;
							levelScript.RedGem_Number = levelScript.RedGem_Number + 1;
						}
						ProduceGemAndLove ("Red");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Sand_Silver(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Sand_Silver");
						
						score.AddScore (0);
						score.AddScore (12);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Sand_Number = levelScript.Sand_Number + 1;
							levelScript.SilverGem_Number = levelScript.SilverGem_Number + 1;
						}
						ProduceGemAndLove ("Silver");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Sand_Gold(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Sand_Gold");
						
						score.AddScore (0);
						score.AddScore (13);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Sand_Number = levelScript.Sand_Number + 1;
							levelScript.GoldGem_Number = levelScript.GoldGem_Number + 1;
						}
						ProduceGemAndLove ("Gold");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				// Soil cases mirror the Sand ones with material value 1 and the same smoke2, and
				// their gem variants pass the same gem names to ProduceGemAndLove.
				case "Soil(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Soil");
						score.AddScore (1);
						if(levelScript.gameStatus == 5 ) levelScript.Soil_Number = levelScript.Soil_Number + 1;
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Soil_Bell(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Soil_Bell");
						score.AddScore (1);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Soil_Number = levelScript.Soil_Number + 1;
							levelScript.Bell_Number = levelScript.Bell_Number + 1;
						}
						ProduceGemAndLove ("Bell");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Soil_Blue(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Soil_Blue");
						
						score.AddScore (1);
						score.AddScore (10);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Soil_Number = levelScript.Soil_Number + 1;
							levelScript.BlueGem_Number = levelScript.BlueGem_Number + 1;
						}
						ProduceGemAndLove ("Blue");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Soil_Green(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Soil_Green");
						
						score.AddScore (1);
						score.AddScore (11);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Soil_Number = levelScript.Soil_Number + 1;
							levelScript.GreenGem_Number = levelScript.GreenGem_Number + 1;
						}
						ProduceGemAndLove ("Green");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Soil_Red(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Soil_Red");
						
						score.AddScore (1);
						score.AddScore (9);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Soil_Number = levelScript.Soil_Number + 1;
							levelScript.RedGem_Number = levelScript.RedGem_Number + 1;
						}
						ProduceGemAndLove ("Red");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Soil_Silver(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Soil_Silver");
						
						score.AddScore (1);
						score.AddScore (12);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Soil_Number = levelScript.Soil_Number + 1;
							levelScript.SilverGem_Number = levelScript.SilverGem_Number + 1;
						}
						ProduceGemAndLove ("Silver");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Soil_Gold(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Soil_Gold");
						
						score.AddScore (1);
						score.AddScore (13);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Soil_Number = levelScript.Soil_Number + 1;
							levelScript.GoldGem_Number = levelScript.GoldGem_Number + 1;
						}
						ProduceGemAndLove ("Gold");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke2, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				// Rock cases use material value 2 and smoke1; otherwise they follow the same
				// claim, score, count, drop and remove order.
				case "Rock(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						score.AddScore (2);
						if(levelScript.gameStatus == 5 ) levelScript.Rock_Number = levelScript.Rock_Number + 1;
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Rock_Bell(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Rock_Bell");
						score.AddScore (2);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Rock_Number = levelScript.Rock_Number + 1;
							levelScript.Bell_Number = levelScript.Bell_Number + 1;
						}
						ProduceGemAndLove ("Bell");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Rock_Blue(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Rock_Blue");
						
						score.AddScore (2);
						score.AddScore (10);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Rock_Number = levelScript.Rock_Number + 1;
							levelScript.BlueGem_Number = levelScript.BlueGem_Number + 1;
						}
						ProduceGemAndLove ("Blue");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Rock_Green(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Rock_Green");
						
						score.AddScore (2);
						score.AddScore (11);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Rock_Number = levelScript.Rock_Number + 1;
							levelScript.GreenGem_Number = levelScript.GreenGem_Number + 1;
						}
						ProduceGemAndLove ("Green");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Rock_Red(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Rock_Red");
						
						score.AddScore (2);
						score.AddScore (9);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Rock_Number = levelScript.Rock_Number + 1;
							levelScript.RedGem_Number = levelScript.RedGem_Number + 1;
						}
						ProduceGemAndLove ("Red");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Rock_Silver(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Rock_Silver");
						
						score.AddScore (2);
						score.AddScore (12);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Rock_Number = levelScript.Rock_Number + 1;
							levelScript.SilverGem_Number = levelScript.SilverGem_Number + 1;
						}
						ProduceGemAndLove ("Silver");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Rock_Gold(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Rock_Gold");
						
						score.AddScore (2);
						score.AddScore (13);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Rock_Number = levelScript.Rock_Number + 1;
							levelScript.GoldGem_Number = levelScript.GoldGem_Number + 1;
						}
						ProduceGemAndLove ("Gold");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				// Red cases use material value 3 and smoke1.
				case "Red(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Red");
						score.AddScore (3);
						if(levelScript.gameStatus == 5 ) levelScript.Red_Number = levelScript.Red_Number + 1;
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Red_Bell(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Red_Bell");
						score.AddScore (3);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Red_Number = levelScript.Red_Number + 1;
							levelScript.Bell_Number = levelScript.Bell_Number + 1;
						}
						ProduceGemAndLove ("Bell");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Red_Blue(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Red_Blue");
						
						score.AddScore (3);
						score.AddScore (10);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Red_Number = levelScript.Red_Number + 1;
							levelScript.BlueGem_Number = levelScript.BlueGem_Number + 1;
						}
						ProduceGemAndLove ("Blue");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Red_Green(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Red_Green");
						
						score.AddScore (3);
						score.AddScore (11);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Red_Number = levelScript.Red_Number + 1;
							levelScript.GreenGem_Number = levelScript.GreenGem_Number + 1;
						}
						ProduceGemAndLove ("Green");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Red_Red(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Red_Red");
						
						score.AddScore (3);
						score.AddScore (9);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Red_Number = levelScript.Red_Number + 1;
							levelScript.RedGem_Number = levelScript.RedGem_Number + 1;
						}
						ProduceGemAndLove ("Red");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Red_Silver(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Red_Silver");
						
						score.AddScore (3);
						score.AddScore (12);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Red_Number = levelScript.Red_Number + 1;
							levelScript.SilverGem_Number = levelScript.SilverGem_Number + 1;
						}
						ProduceGemAndLove ("Silver");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Red_Gold(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Red_Gold");
						
						score.AddScore (3);
						score.AddScore (13);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Red_Number = levelScript.Red_Number + 1;
							levelScript.GoldGem_Number = levelScript.GoldGem_Number + 1;
						}
						ProduceGemAndLove ("Gold");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				// Valcon cases use material value 4 and smoke1.
				case "Valcon(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Valcon");
						score.AddScore (4);
						if(levelScript.gameStatus == 5 ) levelScript.Valcon_Number = levelScript.Valcon_Number + 1;
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Valcon_Bell(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Valcon_Bell");
						score.AddScore (4);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Valcon_Number = levelScript.Valcon_Number + 1;
							levelScript.Bell_Number = levelScript.Bell_Number + 1;
						}
						ProduceGemAndLove ("Bell");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Valcon_Blue(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Valcon_Blue");
						
						score.AddScore (4);
						score.AddScore (10);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Valcon_Number = levelScript.Valcon_Number + 1;
							levelScript.BlueGem_Number = levelScript.BlueGem_Number + 1;
						}
						ProduceGemAndLove ("Blue");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Valcon_Green(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Valcon_Green");
						
						score.AddScore (4);
						score.AddScore (11);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Valcon_Number = levelScript.Valcon_Number + 1;
							levelScript.GreenGem_Number = levelScript.GreenGem_Number + 1;
						}
						ProduceGemAndLove ("Green");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Valcon_Red(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Valcon_Red");
						
						score.AddScore (4);
						score.AddScore (9);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Valcon_Number = levelScript.Valcon_Number + 1;
							levelScript.RedGem_Number = levelScript.RedGem_Number + 1;
						}
						ProduceGemAndLove ("Red");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Valcon_Silver(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Valcon_Silver");
						
						score.AddScore (4);
						score.AddScore (12);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Valcon_Number = levelScript.Valcon_Number + 1;
							levelScript.SilverGem_Number = levelScript.SilverGem_Number + 1;
						}
						ProduceGemAndLove ("Silver");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				case "Valcon_Gold(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Valcon_Gold");
						
						score.AddScore (4);
						score.AddScore (13);
						if(levelScript.gameStatus == 5 ) {
							levelScript.Valcon_Number = levelScript.Valcon_Number + 1;
							levelScript.GoldGem_Number = levelScript.GoldGem_Number + 1;
						}
						ProduceGemAndLove ("Gold");
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
				// Black uses material value 5 and smoke1, and has no gem or Bell variants in this
				// switch.
				case "Black(Clone)" :
					
					if (dragonScript.status == 6 && !Collected) {
						Collected = true;
						Debug.Log ("get Black");
						score.AddScore (5);
						if(levelScript.gameStatus == 5 ) levelScript.Black_Number = levelScript.Black_Number + 1;
						Instantiate(sound_BrickBreak, transform.gameObject.transform.position, Quaternion.identity);
						Instantiate(smoke1, transform.gameObject.transform.position, Quaternion.identity);
						BrickPositioner.SendEmptyAndDestroy();
					}
					break;
					
				case "Bell(Clone)" :
					// The Bell, Love and Hourglass pickups need no particular status beyond the
					// outer test. Each is claimed on the first touch even when health remains
					// above 0, so a pickup with more than 1 health is taken once and never removed
					// through this case.
					if (!Collected) 
					{
						Collected = true;
						score.AddScore (21);
						health -= 1;
						if (health <= 0) 
						{
							anim.SetInteger("status", -1);
							if(levelScript.gameStatus == 5 ) levelScript.Bell_Number = levelScript.Bell_Number + 1;
							Instantiate(shiny, transform.gameObject.transform.position, Quaternion.identity);
							// Bell, Love and Hourglass wait half a second before removal, longer
							// than the 0.2 seconds used by the stars.
							yield return new WaitForSeconds (0.5f);
							BrickPositioner.SendEmptyAndDestroy();
						}
					}
					break;
					
				case "Love(Clone)" :
					if (!Collected) 
					{
						Collected = true;
						Debug.Log("get Love");
						score.AddScore (17);
						// Love adds 1 life to both counters, a third of what Mall_Love gives, and
						// its Love_Number honours the gameStatus == 5 test.
						levelScript.dragonLife += 1;
						playerScript.life += 1;
						health -= 1;
						if (health <= 0) 
						{
							
							if(levelScript.gameStatus == 5 ) levelScript.Love_Number = levelScript.Love_Number + 1;
							Instantiate(shiny, transform.gameObject.transform.position, Quaternion.identity);
							Debug.Log("im here");
							yield return new WaitForSeconds (0.5f);
							BrickPositioner.SendEmptyAndDestroy();
						}
					}
					break;
					
				case "Hourglass(Clone)" :
					if (!Collected) 
					{
						Collected = true;
						Debug.Log ("get Hourglass");
						score.AddScore (17);
						// isHourglass is raised on the first touch, before the health check, so
						// the flag is set even if the brick is not removed.
						levelScript.isHourglass = true;
						health -= 1;
						if (health <= 0) 
						{
							
							
							if(levelScript.gameStatus == 5 ) levelScript.Hourglass_Number = levelScript.Hourglass_Number + 1;
							Instantiate(shiny, transform.gameObject.transform.position, Quaternion.identity);
							anim.SetInteger("status", -1);
							yield return new WaitForSeconds (0.5f);
							BrickPositioner.SendEmptyAndDestroy();
						}
					}
					break;
				}
				// After the switch, a Green-family brick touched by the dragon or a copy goes to
				// its Effect method. The switch has no Green cases and none of its waits belongs
				// to a Green name, so this chain runs for those bricks straight after the earlier
				// blocks, at any status in the outer test.
				if (objectName == "Green(Clone)") Green_Effect();
				else if (objectName == "Green_Blue(Clone)") Green_Blue_Effect();
				else if (objectName == "Green_Green(Clone)") Green_Green_Effect();
				else if (objectName == "Green_Red(Clone)") Green_Red_Effect();
				else if (objectName == "Green_Silver(Clone)") Green_Silver_Effect();
				else if (objectName == "Green_Gold(Clone)") Green_Gold_Effect();
				else if (objectName == "Green_Bell(Clone)") Green_Bell_Effect();
			}
			}
		}
		// The final yield ends the coroutine one frame later on every path, including when no
		// Player exists.
		yield return null;
	}
} 
