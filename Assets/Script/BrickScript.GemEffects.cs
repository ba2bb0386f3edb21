/*
 * Handles a hit on a brick that holds a gem: each effect method lowers health by one and plays a
 * crack step while health remains, and on the hit that ends it adds score, spawns the gem and
 * hands the brick to its positioner. The Red_ silver/gold and all Valcon_ variants spell these
 * steps out inline, while the Sand_, Soil_, Rock_ and Red_ blue/green/red variants pass a base
 * score, a gem score, a colour name, a gem prefab and a smoke prefab to GemBrick_Effect. Every
 * path reads and writes the same brick state: health, the Collected flag, the score object, the
 * animator on anim_child_break and the levelScript counters. Collected lets the break run only
 * once per brick, so further hits before removal add no score.
 */
using UnityEngine;

public partial class BrickScript : MonoBehaviour {

	/// <summary>
	/// Red base brick with a silver gem. After the decrement, health 3, 2 and 1 set animator status
	/// 2, 3 and 4, which is 5 minus health. A hit that leaves health at 4 or more matches no branch
	/// and only lowers health.
	/// </summary>
	public virtual void Red_Silver_Effect() {
		// The decrement comes before every test, so each branch compares health after this hit: a
		// brick at 1 enters with 1 and is tested as 0.
		this.health -= 1;
		// Each crack step spawns smoke and a crack sound at the brick's position with no rotation,
		// then moves the break animation one frame along.
		if (this.health == 3) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 2);
		} else if (this.health == 2) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 3);
		} else if (this.health == 1) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 4);
		} else if (this.health == 0 && !(this.Collected)) {
			// Set first, before any scoring, so nothing later in this branch can run the break a
			// second time for this brick.
			this.Collected = true;
			Debug.Log("get Red_Silver");
			// Two calls, base then gem: here 3 + 12 adds 15 in total.
			this.score.AddScore(3);
			this.score.AddScore(12);
			// As a trigger the collider no longer blocks physics contacts, so the ball passes
			// through the brick for whatever time it remains.
			this.GetComponent<Collider2D>().isTrigger = true;
			this.ProduceGemAndLove("Silver");
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
			// Smoke, break sound and the silver gem prefab all appear at the brick's current
			// position, so they are spawned before the brick is handed off below.
			Instantiate(this.silverGem, this.gameObject.transform.position, Quaternion.identity);
			// The level counters move only when gameStatus is 5 or 2. In any other status the
			// break still scores and still spawns the gem.
			if (this.levelScript.gameStatus == 5 || this.levelScript.gameStatus == 2) {
				this.levelScript.Red_Number = (this.levelScript.Red_Number + 1);
				this.levelScript.SilverGem_Number = (this.levelScript.SilverGem_Number + 1);
			}
			// Called last, after every spawn has read this brick's transform.
			this.BrickPositioner.SendEmptyAndDestroy();
		}
	}

	/// <summary>
	/// Same steps as Red_Silver_Effect, but with gem score 13, colour "Gold", the gold gem prefab
	/// and the gold counter.
	/// </summary>
	public virtual void Red_Gold_Effect() {
		this.health -= 1;
		if (this.health == 3) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 2);
		} else if (this.health == 2) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 3);
		} else if (this.health == 1) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 4);
		} else if (this.health == 0 && !(this.Collected)) {
			this.Collected = true;
			Debug.Log("get Red_Gold");
			// 3 for the red base plus 13 for gold, 16 in total.
			this.score.AddScore(3);
			this.score.AddScore(13);
			this.GetComponent<Collider2D>().isTrigger = true;
			this.ProduceGemAndLove("Gold");
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.goldGem, this.gameObject.transform.position, Quaternion.identity);
			if (this.levelScript.gameStatus == 5 || this.levelScript.gameStatus == 2) {
				this.levelScript.Red_Number = (this.levelScript.Red_Number + 1);
				this.levelScript.GoldGem_Number = (this.levelScript.GoldGem_Number + 1);
			}
			this.BrickPositioner.SendEmptyAndDestroy();
		}
	}

	/// <summary>
	/// Valcon base brick with a blue gem. It has one more crack step than the Red_ versions: health
	/// 4, 3, 2, 1 after the decrement set status 1, 2, 3, 4, which again is 5 minus health.
	/// </summary>
	public virtual void Valcon_Blue_Effect() {
		this.health -= 1;
		// A Valcon brick entering with 5 health shows status 1 on its first hit. Any value of 5 or
		// more after the decrement matches no branch.
		if (this.health == 4) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 1);
		} else if (this.health == 3) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 2);
		} else if (this.health == 2) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 3);
		} else if (this.health == 1) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 4);
		} else if (this.health == 0 && !(this.Collected)) {
			this.Collected = true;
			Debug.Log("get Valcon_Blue");
			// The Valcon base is worth 4, so a blue break adds 4 + 10 = 14.
			this.score.AddScore(4);
			this.score.AddScore(10);
			this.GetComponent<Collider2D>().isTrigger = true;
			this.ProduceGemAndLove("Blue");
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.blueGem, this.gameObject.transform.position, Quaternion.identity);
			if (this.levelScript.gameStatus == 5 || this.levelScript.gameStatus == 2) {
				this.levelScript.Valcon_Number = (this.levelScript.Valcon_Number + 1);
				this.levelScript.BlueGem_Number = (this.levelScript.BlueGem_Number + 1);
			}
			this.BrickPositioner.SendEmptyAndDestroy();
		}
	}

	/// <summary>
	/// Valcon with a green gem: gem score 11, colour "Green", green gem prefab and GreenGem_Number.
	/// </summary>
	public virtual void Valcon_Green_Effect() {
		this.health -= 1;
		if (this.health == 4) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 1);
		} else if (this.health == 3) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 2);
		} else if (this.health == 2) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 3);
		} else if (this.health == 1) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 4);
		} else if (this.health == 0 && !(this.Collected)) {
			this.Collected = true;
			Debug.Log("get Valcon_Green");
			// 4 + 11, 15 in total.
			this.score.AddScore(4);
			this.score.AddScore(11);
			this.GetComponent<Collider2D>().isTrigger = true;
			this.ProduceGemAndLove("Green");
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.greenGem, this.gameObject.transform.position, Quaternion.identity);
			if (this.levelScript.gameStatus == 5 || this.levelScript.gameStatus == 2) {
				this.levelScript.Valcon_Number = (this.levelScript.Valcon_Number + 1);
				this.levelScript.GreenGem_Number = (this.levelScript.GreenGem_Number + 1);
			}
			this.BrickPositioner.SendEmptyAndDestroy();
		}
	}

	/// <summary>
	/// Valcon with a red gem: gem score 9, colour "Red", red gem prefab and RedGem_Number.
	/// </summary>
	public virtual void Valcon_Red_Effect() {
		this.health -= 1;
		if (this.health == 4) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 1);
		} else if (this.health == 3) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 2);
		} else if (this.health == 2) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 3);
		} else if (this.health == 1) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 4);
		} else if (this.health == 0 && !(this.Collected)) {
			this.Collected = true;
			Debug.Log("get Valcon_Red");
			// 4 + 9, 13 in total, the lowest Valcon break.
			this.score.AddScore(4);
			this.score.AddScore(9);
			this.GetComponent<Collider2D>().isTrigger = true;
			this.ProduceGemAndLove("Red");
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.redGem, this.gameObject.transform.position, Quaternion.identity);
			if (this.levelScript.gameStatus == 5 || this.levelScript.gameStatus == 2) {
				this.levelScript.Valcon_Number = (this.levelScript.Valcon_Number + 1);
				this.levelScript.RedGem_Number = (this.levelScript.RedGem_Number + 1);
			}
			this.BrickPositioner.SendEmptyAndDestroy();
		}
	}

	/// <summary>
	/// Valcon with a silver gem. It shares gem score 12, colour "Silver" and the silver counter
	/// with Red_Silver_Effect.
	/// </summary>
	public virtual void Valcon_Silver_Effect() {
		this.health -= 1;
		if (this.health == 4) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 1);
		} else if (this.health == 3) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 2);
		} else if (this.health == 2) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 3);
		} else if (this.health == 1) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 4);
		} else if (this.health == 0 && !(this.Collected)) {
			this.Collected = true;
			Debug.Log("get Valcon_Silver");
			// 4 + 12, 16 in total.
			this.score.AddScore(4);
			this.score.AddScore(12);
			this.GetComponent<Collider2D>().isTrigger = true;
			this.ProduceGemAndLove("Silver");
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.silverGem, this.gameObject.transform.position, Quaternion.identity);
			if (this.levelScript.gameStatus == 5 || this.levelScript.gameStatus == 2) {
				this.levelScript.Valcon_Number = (this.levelScript.Valcon_Number + 1);
				this.levelScript.SilverGem_Number = (this.levelScript.SilverGem_Number + 1);
			}
			this.BrickPositioner.SendEmptyAndDestroy();
		}
	}

	/// <summary>
	/// Valcon with a gold gem: gem score 13, colour "Gold", the gold gem prefab and GoldGem_Number.
	/// </summary>
	public virtual void Valcon_Gold_Effect() {
		this.health -= 1;
		if (this.health == 4) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 1);
		} else if (this.health == 3) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 2);
		} else if (this.health == 2) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 3);
		} else if (this.health == 1) {
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			this.anim_child_break.SetInteger("status", 4);
		} else if (this.health == 0 && !(this.Collected)) {
			this.Collected = true;
			Debug.Log("get Valcon_Gold");
			// 4 + 13, 17 in total, the highest of the inline variants.
			this.score.AddScore(4);
			this.score.AddScore(13);
			this.GetComponent<Collider2D>().isTrigger = true;
			this.ProduceGemAndLove("Gold");
			Instantiate(this.smoke1, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.goldGem, this.gameObject.transform.position, Quaternion.identity);
			if (this.levelScript.gameStatus == 5 || this.levelScript.gameStatus == 2) {
				this.levelScript.Valcon_Number = (this.levelScript.Valcon_Number + 1);
				this.levelScript.GoldGem_Number = (this.levelScript.GoldGem_Number + 1);
			}
			this.BrickPositioner.SendEmptyAndDestroy();
		}
	}

	/// <summary>
	/// Sand bricks pass base score 0 and smoke2, so a sand break scores only its gem, for example
	/// 10 for blue. The gem scores follow the same table as the inline methods: red 9, blue 10,
	/// green 11, silver 12, gold 13.
	/// </summary>
	public virtual void Sand_Blue_Effect() { this.GemBrick_Effect(0, 10, "Blue", this.blueGem, this.smoke2); }
	public virtual void Sand_Green_Effect() { this.GemBrick_Effect(0, 11, "Green", this.greenGem, this.smoke2); }
	public virtual void Sand_Red_Effect() { this.GemBrick_Effect(0, 9, "Red", this.redGem, this.smoke2); }
	public virtual void Sand_Silver_Effect() { this.GemBrick_Effect(0, 12, "Silver", this.silverGem, this.smoke2); }
	public virtual void Sand_Gold_Effect() { this.GemBrick_Effect(0, 13, "Gold", this.goldGem, this.smoke2); }
	/// <summary>
	/// Soil passes base score 1 and the same smoke2 as sand, so a soil gold break adds 1 + 13 = 14.
	/// </summary>
	public virtual void Soil_Blue_Effect() { this.GemBrick_Effect(1, 10, "Blue", this.blueGem, this.smoke2); }
	public virtual void Soil_Green_Effect() { this.GemBrick_Effect(1, 11, "Green", this.greenGem, this.smoke2); }
	public virtual void Soil_Red_Effect() { this.GemBrick_Effect(1, 9, "Red", this.redGem, this.smoke2); }
	public virtual void Soil_Silver_Effect() { this.GemBrick_Effect(1, 12, "Silver", this.silverGem, this.smoke2); }
	public virtual void Soil_Gold_Effect() { this.GemBrick_Effect(1, 13, "Gold", this.goldGem, this.smoke2); }
	/// <summary>
	/// Rock switches to smoke1 and base score 2, so a rock red break adds 2 + 9 = 11.
	/// </summary>
	public virtual void Rock_Blue_Effect() { this.GemBrick_Effect(2, 10, "Blue", this.blueGem, this.smoke1); }
	public virtual void Rock_Green_Effect() { this.GemBrick_Effect(2, 11, "Green", this.greenGem, this.smoke1); }
	public virtual void Rock_Red_Effect() { this.GemBrick_Effect(2, 9, "Red", this.redGem, this.smoke1); }
	public virtual void Rock_Silver_Effect() { this.GemBrick_Effect(2, 12, "Silver", this.silverGem, this.smoke1); }
	public virtual void Rock_Gold_Effect() { this.GemBrick_Effect(2, 13, "Gold", this.goldGem, this.smoke1); }
	/// <summary>
	/// These Red_ variants pass base 3 and smoke1, the same base score the inline Red_Silver and
	/// Red_Gold methods add.
	/// </summary>
	public virtual void Red_Blue_Effect() { this.GemBrick_Effect(3, 10, "Blue", this.blueGem, this.smoke1); }
	public virtual void Red_Green_Effect() { this.GemBrick_Effect(3, 11, "Green", this.greenGem, this.smoke1); }
	public virtual void Red_Red_Effect() { this.GemBrick_Effect(3, 9, "Red", this.redGem, this.smoke1); }

	// A brick with a gem: the crack steps of its base brick, then on breaking the base's and the gem's scores, the gem and the two counters.
	public virtual void GemBrick_Effect(int baseScore, int gemScore, string gemColour, GameObject gem, GameObject smoke) {
		// As in the inline methods, health is tested after this hit.
		this.health -= 1;
		// Any positive remaining health counts as a crack step, so a brick's number of steps is
		// set only by its starting health.
		if (this.health > 0) {
			Instantiate(smoke, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickCrack, this.gameObject.transform.position, Quaternion.identity);
			// Status is derived as 5 minus health: health 4 gives 1, and health 1 gives 4. A brick
			// starting above 5 would send 0 or a negative number to the animator.
			this.anim_child_break.SetInteger("status", 5 - this.health);
		} else if (!(this.Collected)) {
			this.Collected = true;
			Debug.Log("get " + this.gameObject.name);
			// Base then gem, as in the inline methods: a soil silver break adds 1 and then 12.
			this.score.AddScore(baseScore);
			this.score.AddScore(gemScore);
			// This is done before ProduceGemAndLove and the spawns, the same order the inline
			// methods use.
			this.GetComponent<Collider2D>().isTrigger = true;
			this.ProduceGemAndLove(gemColour);
			Instantiate(smoke, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(this.sound_BrickBreak, this.gameObject.transform.position, Quaternion.identity);
			Instantiate(gem, this.gameObject.transform.position, Quaternion.identity);
			// The same gameStatus 5 or 2 gate as the inline methods.
			if (this.levelScript.gameStatus == 5 || this.levelScript.gameStatus == 2) {
				// The counters are chosen from the brick's GameObject name, not from the
				// arguments, so the name must match what NumberAdd expects.
				this.NumberAdd(this.gameObject.name);
			}
			// This runs only in the break branch, after the gem and effects have been spawned at
			// the brick's position.
			this.BrickPositioner.SendEmptyAndDestroy();
		}
	}
}
