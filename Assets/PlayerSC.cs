/*
 * Runs a slingshot-launched player character: each Update reads the level's gameStatus from
 * MyStage and the animation state from the Dragon component, sends health and combo back to
 * MyStage, and then branches on both states. While aiming, the body follows the clamped mouse
 * position; on release a fixed-length force is pushed away from the bow arm. During flight, health
 * drives a heavy fall or a reset, and the combo count nudges speed toward a band limit. Star
 * states count timers down and switch every brick collider between trigger and solid. A hold timer
 * moves GasState through the gas effects, and Start must find the tagged managers before any
 * Update runs.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerSC : MonoBehaviour {

	/// <summary>
	/// Compared with comboLv2 and comboLv3 in ComboSpeed to pick a speed band; DetectDead resets it
	/// to 0 and Update copies it to levelScript every frame.
	/// </summary>
	public int comboNumber;
	/// <summary>
	/// These three defaults are overwritten once from saveSc in SetDefaultLife; only comboLv2 and
	/// comboLv3 pick speed bands, and comboLv1 is just forwarded to levelScript.
	/// </summary>
	public int comboLv1 = 5;
	public int comboLv2 = 10;
	public int comboLv3 = 15;

	/// <summary>
	/// Grows by real seconds while the button is held in the aim state and drops to 0 on release;
	/// for example, a 9-second hold passes powerThreshold 8 and starts GasState 1.
	/// </summary>
	public float powerTimer;
	public int powerThreshold = 8;		//需要按多只秒才能進入到噴火狀態
	/// <summary>
	/// Once powerTimer passes this value, powerExsit is set true and no line in this class sets it
	/// back, so Update stops forcing GasState 0 each frame.
	/// </summary>
	public float powerGasFinishTime = 3.4f;
	/// <summary>
	/// Aim indicator: ShowArmLine shows it only under the aiming conditions and rotates its z angle
	/// every call.
	/// </summary>
	public GameObject Taget;
	/// <summary>
	/// Set true on every OnGUI call, and Update calls ShowArmLine only after that has happened.
	/// </summary>
	public bool BuyArmLine;

	/// <summary>
	/// Copied from levelScript.gameStatus partway through each Update, so OnGUI and OnMouseDown see
	/// the value from the latest Update.
	/// </summary>
	public int gameStatus;
	/// <summary>
	/// Copied from dragon.status each Update and used as the second state switch; 0 is the ball
	/// state, 1 aiming, 2 flying and 6 to 8 the star states.
	/// </summary>
	public int dragonStatus;
	
	public Dragon dragon;

	public GameObject sound_Shot;
	public GameObject sound_Confuse;
	public GameObject sound_HeHe;
	public GameObject sound_Sprise;
	public GameObject sound_SUPER;
	public GameObject sound_Walk;
	public GameObject sound_WuWu;
	public GameObject sound_Go;
	/// <summary>
	/// Accumulates deltaTime times walkTimeSpeed and spawns one walk sound each time it passes 1;
	/// walkTimeSpeed has no initializer, so without an Inspector value it stays 0 and no sound
	/// plays.
	/// </summary>
	public float timerWalk;
	public float walkTimeSpeed;
	/// <summary>
	/// Units per second that MovToMiddle walks toward x = 0; goToOgPosition_Force uses a fixed 30
	/// instead.
	/// </summary>
	public float walkSpeed = 3;
	/// <summary>
	/// Scaled seconds since DetectDead began; after more than 1 the walk home starts and it returns
	/// to 0.
	/// </summary>
	public float deadTimer;

	/// <summary>
	/// Rest height; Start builds startPos from it, and a reset at health -2 or lower snaps y back
	/// to it.
	/// </summary>
	static public readonly float DEF_Y = -9.6f;
	/// <summary>
	/// FixRange clamps a dragged y into DRAG_BOTTOM..DRAG_TOP, and a release at exactly DRAG_TOP
	/// cancels the shot.
	/// </summary>
	static public readonly float DRAG_TOP = -9.15f;
	static public readonly float DRAG_BOTTOM = -12.5f;
	public const int DEF_X = 0;
	/// <summary>
	/// Half-width of the drag area: FixRange keeps x inside -7.5..7.5.
	/// </summary>
	public const float DRAG_WIDTH = 7.5f;
	/// <summary>
	/// Length of every force vector GenerateSpd returns.
	/// </summary>
	public const int MAX_SPD = 800;
	public const int MIN_SPD = 200;
	/// <summary>
	/// Scales both offsets in GenerateSpd, but the normalization there cancels it, so it does not
	/// change the result.
	/// </summary>
	public const int DEF_FORCE = 500;

	/// <summary>
	/// When true, the band line renderers and the avatar are left untouched, and Start does not
	/// fetch the renderers.
	/// </summary>
	public bool copy;
	/// <summary>
	/// Multiplier applied to deltaTime by the sleep, dead, main and star timers.
	/// </summary>
	public float timeSpeed = 1;
	/// <summary>
	/// Counts down only in gameStatus 5 and only when levelScript.timeLimited is set.
	/// </summary>
	public float Timer;

	public int defaultHealth = 3;			//初始體力
	public int defaultLife = 3;			//初始生命

	/// <summary>
	/// Set when the character must walk back to the start. MovToMiddle and goToOgPosition_Force
	/// clear it on arrival, and in gameStatus 2 a false value moves the level on to status 3.
	/// </summary>
	public bool go;
	public bool got;
	/// <summary>
	/// Makes the life decrement in DetectDead run once per death; DetectDrapDown clears it when
	/// health reaches -2 or lower.
	/// </summary>
	public bool isLifeDes;
	
	/// <summary>
	/// Both starting values are replaced by SetDefaultLife: health from saved energy, life from
	/// levelScript.dragonLife.
	/// </summary>
	public int health = 5;
	public int life = 10;

	/// <summary>
	/// Set in Start to (0, -9.6); the walk-home methods snap the body here on arrival.
	/// </summary>
	public Vector2 startPos;

	/// <summary>
	/// Star timers count down in dragon states 6, 7 and 8. While one runs, the other two are held
	/// at 0.1, which keeps them above the &lt;= 0 checks in Update.
	/// </summary>
	public float star1Timer;
	public float star2Timer;
	public float star3Timer;

	public GameObject pleaseAdd;
	public MyStage levelScript;
	public GameObject LevelLimitText;
	/// <summary>
	/// Reset to 0 by a click on the collider and by any held button in dragon state 10.
	/// </summary>
	public float sleepTimer;

	public float width = 1f;
	public Color color = Color.black;

	public float ratRange = 1.2f;

	public LineRenderer lineRenderer1;
	public LineRenderer lineRenderer2;

	public string levelNameNow;

	/// <summary>
	/// Set by MovToMiddle; while false in gameStatus 2, Update keeps playing the walk-left
	/// animation.
	/// </summary>
	public bool gotPosition;

	/// <summary>
	/// spark1 alternates this renderer between aSprite and bSprite.
	/// </summary>
	public SpriteRenderer shine;

	public Sprite aSprite;
	public Sprite bSprite;

	/// <summary>
	/// spark2 enables the hoods renderer and animator; star 2 ending, state 6 and CloseStar1And2
	/// disable them.
	/// </summary>
	public Transform hoods;
	public Transform avatar;

	public GameObject GasEffects;					//噴火特效
	public GameObject GasEffects_Finish2;
	public GameObject GasEffects_fly;				//噴火特效_起飛
	public bool isGasEffects;						//噴火特效是否出現
	/// <summary>
	/// Both times start at Time.time in GasState 1, and Update then adds deltaTime to this one, so
	/// their difference is the elapsed time in that state.
	/// </summary>
	public float GasStateNowTime;					//噴火狀態所持續的時間 若大於GasStateChangeTime 噴火狀態便切換
	public float GasStateChangeTime = 1.4f;			//噴火狀態持續多久後切換噴火狀態
	public float GameNowTime;						//遊戲目前進行的時間
	public int GasState;							//噴火狀態(0.沒噴火  1.變身開始狀態(會自動切換為噴火) 2.噴火狀態(尚未起飛) 3.噴火狀態(已起飛))
	public GameObject sound_DragonGas;				//噴火聲音
	public GameObject sound_DragonGasFinsh;
	/// <summary>
	/// Shows the avatar renderer and animator when true; Update clears it once star3Timer or health
	/// is 0 or less.
	/// </summary>
	public bool avatarbool;

	/// <summary>
	/// Its isPlay flag is cleared when health hits 0 and when star 1, star 2 or the session ends.
	/// </summary>
	public FrameGroundStar frameground;

	/// <summary>
	/// In dragon states 0 and 1 it runs spark1. In flight it adds 10 to star1Timer every frame and
	/// calls OnStar1, and it is cleared when star 1 runs out or star 2 starts.
	/// </summary>
	public bool GoMall_Star1;

	/// <summary>
	/// Makes the 1.3 pitch raise run only while it is false, since every star state sets it to true
	/// on the same frame.
	/// </summary>
	public bool isChangedMusic;

	/// <summary>
	/// True while the button is held in the aim state and false after release; ShowArmLine needs it
	/// true to show Taget.
	/// </summary>
	public bool mousePutStaus;
	public bool powerExsit;
	/// <summary>
	/// Advanced by 5 per second in each spark method; spark1 uses its whole-number parity to choose
	/// a sprite.
	/// </summary>
	public float SPTimer;
	/// <summary>
	/// DetectDrapDown divides the velocity by speedScale whenever its length is above this.
	/// </summary>
	public float maxVelocity = 30;

	public MyMusic musicSc;

	/// <summary>
	/// saveSc, musicSc and levelScript are found by tag in Start.
	/// </summary>
	public LoadCSV saveSc;
	public CharacterToBeCall conSc;
	/// <summary>
	/// The trap object passed to DragonTrap; in dragon state 9 the body is pinned to it until
	/// release, and then it is destroyed.
	/// </summary>
	public GameObject tempOb;
	public bool isTrap;
	/// <summary>
	/// Makes SetDefaultLife load saved values only once.
	/// </summary>
	public bool isGotDefult;
	public bool isCAncelCollision;

	/// <summary>
	/// ComboSpeed nudges speed toward speedLimit2 or speedLimit3 by speedScale each frame;
	/// speedLimit1 is not read in this class.
	/// </summary>
	public int speedLimit1 = 32;
	public int speedLimit2 = 64;
	public int speedLimit3 = 96;
	public float speedScale = 1.01f;
	public bool holeGo;
	/// <summary>
	/// Dragon state 9 releases the body once this passes 5; at holeTimeGo's rate of 1.2 per second
	/// that takes about 4.2 seconds of calls.
	/// </summary>
	public float holeTimer;
	public bool gotBreak;
	/// <summary>
	/// OnGUI draws one band from each anchor to its drag point.
	/// </summary>
	public GameObject LeftBandAnchor;
	public GameObject RightBandAnchor;
	public GameObject LeftDragPoint;
	public GameObject RightDragPoint;
	public GameObject bow;
	/// <summary>
	/// Start fills this by the "Bow_arm" tag, and the shot direction and the aim angle are measured
	/// from the body to it.
	/// </summary>
	public GameObject bow_arm;

	public Vector2 tempForce;

	/// <summary>
	/// Update calls this after GasState 1 has lasted GasStateChangeTime. On the object named
	/// "dragon" it swaps the looping gas sound for the finish sound at the saved volume, then
	/// applies the GasState 2 effects.
	/// </summary>
	virtual public void ChangeGasState() {
		if (transform.name == "dragon") {
			sound_DragonGas.active = false;			
			sound_DragonGasFinsh.active = true;
			sound_DragonGasFinsh.audio.volume = PlayerPrefs.GetFloat ("soundVolume");	
		}
		GasState = 2;
		DragonGas ();
	}
	/// <summary>
	/// Callers set GasState first and then call this, which applies that state's effects; objects
	/// not named "dragon" are ignored.
	/// </summary>
	virtual public void DragonGas() {
		if (this.name == "dragon") {					//控制小龍是否噴火
		switch(GasState) {
		case 0 : 
												//平常狀態
				GasEffects_fly.active = false;
				GasEffects.active = false;
				GasEffects_Finish2.active = false;				
				sound_DragonGasFinsh.active = false;
				break;
		case 1 :
												//噴火開始會持續一段時間後切換狀態
				Component[] children = GetComponentsInChildren(typeof(Transform));	//打開power的特效
				foreach (Transform component in children)
				{
				if (component.name == "power" ) 
					{
							(component.transform.GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).enabled = true;
							(component.transform.GetComponent (typeof(Animator)) as Animator).enabled = true;
							(component.transform.GetComponent (typeof(Animator)) as Animator).Play ("power03", -1, 0f);
					}
				}										//打開本身的噴火特效
				sound_DragonGas.active = true;
				sound_DragonGas.audio.volume = PlayerPrefs.GetFloat ("soundVolume");
				// Both are set to the current time so the elapsed difference Update tracks starts
				// at 0.
				GameNowTime = Time.time;
				GasStateNowTime = Time.time;
				break;
		case 2 : 
												//尚未起飛 
				Component[] components0 = GetComponentsInChildren(typeof(Transform));	//關閉power的特效
				foreach (Transform component0 in components0)
				{
				if (component0.name == "power" ) 
					{
							(component0.transform.GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).enabled = false;
							(component0.transform.GetComponent (typeof(Animator)) as Animator).enabled = false;
					}
				}
				GasEffects.active = true;
				GasEffects_Finish2.active = true;
				break;
		// Runs on release. Clearing isGasEffects lets the next hold past powerThreshold start the
		// effect again.
		case 3 : 												//已經起飛										
				Component[] components1 = GetComponentsInChildren(typeof(Transform));	//關閉power的特效
				foreach (Transform component1 in components1)
				{
					if (component1.name == "power" ) 
					{
							(component1.transform.GetComponent (typeof(SpriteRenderer)) as SpriteRenderer).enabled = false;
							(component1.transform.GetComponent (typeof(Animator)) as Animator).enabled = false;
					}
				}
				sound_DragonGas.active = false;
				sound_DragonGasFinsh.active = false;
				isGasEffects = false;
				break;
		}
		}
	}

	/// <summary>
	/// Pushes vertical speed one unit away from zero when it is small. For example, 2 becomes 3 and
	/// -3 becomes -4, while 0 or any magnitude of 5 or more is unchanged. Both tests use the speed
	/// read before either change, so at most one applies.
	/// </summary>
	public void OnCollisionEnter2D(Collision2D coll) {
		float velY = this.transform.rigidbody2D.velocity.y;
		if ( !( velY >= 5 ) && !( velY <= 0 ) ) {
			float newVelY = this.transform.rigidbody2D.velocity.y + 1;
			Vector2 temp = this.transform.rigidbody2D.velocity;
			temp.y = newVelY;
			this.transform.rigidbody2D.velocity = temp;
		}

		if ( !( velY <= -5 ) && !( velY >= 0 ) ) {
			float newVelY = this.transform.rigidbody2D.velocity.y - 1;
			Vector2 temp = this.transform.rigidbody2D.velocity;
			temp.y = newVelY;
			this.transform.rigidbody2D.velocity = temp;
		}
	}

	virtual public void PowerTimerIns() {
		// Called once per frame while the button is held during aiming, so the value is seconds
		// held, not scaled by timeSpeed.
		powerTimer += Time.deltaTime*1;
	}

	/// <summary>
	/// OnGUI can run several times a frame; each call sets the band endpoints to the anchors and
	/// drag points while the dragon is a ball or aiming, and hides them otherwise.
	/// </summary>
	virtual public void OnGUI() {
		BuyArmLine = true;
		if (dragonStatus == 1 || dragonStatus == 0) {
			if ( !copy ) {
				lineRenderer1.enabled = true;
				lineRenderer1.SetPosition( 0, LeftBandAnchor.transform.position );
				lineRenderer1.SetPosition( 1, LeftDragPoint.transform.position );

				lineRenderer2.enabled = true;
				lineRenderer2.SetPosition( 0, RightBandAnchor.transform.position);
				lineRenderer2.SetPosition( 1, RightDragPoint.transform.position );
			}	

		}else {
			if ( !copy ) {
				lineRenderer1.enabled = false;
				lineRenderer2.enabled = false;
			}		
		}
	}

	
	virtual public void ShowArmLine() {
		
		bool pressed = true;
			
		// Vector3.Angle gives 0 to 180 between the body's up and the bow arm; the sign comes from
		// which side of x = 0 the body is on, so at x = -2 an angle of 30 becomes -30.
		Vector3 toArm = (bow_arm.transform.position - this.transform.position);
		Vector3 up = this.transform.up;
		
		float angle = Vector3.Angle(toArm, up);
		if ( this.transform.position.x < 0 ) {
			angle = -angle;
		}
		
		// Taget shows only in gameStatus 5 while aiming with the button held and with the angle
		// strictly between -85 and 85.
		if ( gameStatus == 5 && dragonStatus == 1 && !( angle <= -85 ) && !( angle >= 85 ) && mousePutStaus == pressed ) {
			if ( Taget ) {
				Taget.SetActive ( true);
			}				
		}else {
			if ( Taget ) {
				Taget.SetActive ( false );
			}				
		}
		
		if ( Taget ) {
			Vector3 tempA = Taget.transform.eulerAngles;
			tempA.z = angle;
			Taget.transform.eulerAngles = tempA;
		}
	}
	

	//接下來放進兩個「相同」檔名的Sprite就可以互相切換來實現閃爍效果囉！
	
	virtual public void spark1(){
		// At 5 per second the whole-number part changes every 0.2 s, so the sprite flips five
		// times a second, for example 2.3 floors to 2 and shows aSprite, while 3.1 shows bSprite.
		SPTimer += Time.deltaTime*5;
		int tempSPTimer = Mathf.FloorToInt ( SPTimer );
		shine.gameObject.SetActive ( true );
		
		if ( tempSPTimer % 2 == 0 ) {
			this.shine.sprite = aSprite;
		}else {
			this.shine.sprite = bSprite;
		}
	}
	
	virtual public void spark2(){
		SPTimer += Time.deltaTime*5;
		int tempSPTimer = Mathf.FloorToInt(SPTimer);
		(hoods.transform.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = true;
		(hoods.transform.GetComponent(typeof(Animator)) as Animator).enabled = true;
	}
	
	virtual public void spark3(){
		SPTimer += Time.deltaTime*5;
		int tempSPTimer = Mathf.FloorToInt(SPTimer);	
	}

	/// <summary>
	/// These timers advance or count down by deltaTime times timeSpeed, one step per call.
	/// </summary>
	virtual public void SleepTimerIns() {
		sleepTimer += Time.deltaTime*timeSpeed;
	}

	virtual public void DeadTimerIns() {
		deadTimer += Time.deltaTime*timeSpeed;
	}

	virtual public void MainTimerDes() {
		Timer -= Time.deltaTime*timeSpeed;
	}

	virtual public void Star1TimerDes() {
		star1Timer -= Time.deltaTime*timeSpeed;
	}

	virtual public void Star2TimerDes() {
		star2Timer -= Time.deltaTime*timeSpeed;
	}

	virtual public void Star3TimerDes() {
		star3Timer -= Time.deltaTime*timeSpeed;
	}

	virtual public void SetAllBrickTrigger() {

		// FindGameObjectsWithTag throws if a tag is not defined in the project, so all nine tags
		// must exist.
		GameObject[] sands = GameObject.FindGameObjectsWithTag("Sand");
		GameObject[] soils = GameObject.FindGameObjectsWithTag("Soil");
		GameObject[] rocks = GameObject.FindGameObjectsWithTag("Rock");
		GameObject[] reds = GameObject.FindGameObjectsWithTag("Red");
		GameObject[] valcons = GameObject.FindGameObjectsWithTag("Valcon");
		GameObject[] blacks = GameObject.FindGameObjectsWithTag("Black");
		GameObject[] greens = GameObject.FindGameObjectsWithTag("Green");
		GameObject[] covers = GameObject.FindGameObjectsWithTag("cover");
		GameObject[] ices = GameObject.FindGameObjectsWithTag("Ice");

		// Each tagged object with a BoxCollider2D becomes a trigger, so the body passes through
		// it; objects without one are skipped.
		foreach ( GameObject sand in sands ) if ((BoxCollider2D)sand.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)sand.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = true;
		foreach ( GameObject soil in soils) if ((BoxCollider2D)soil.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)soil.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = true; ;
		foreach ( GameObject rock in rocks) if ((BoxCollider2D)rock.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)rock.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = true;;
		foreach ( GameObject red in reds) if ((BoxCollider2D)red.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)red.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = true;;
		foreach ( GameObject valcon in valcons) if ((BoxCollider2D)valcon.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)valcon.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = true;;
		foreach ( GameObject black in blacks) if ((BoxCollider2D)black.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)black.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = true;;
		foreach ( GameObject green in greens) if ((BoxCollider2D)green.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)green.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = true;;
		foreach ( GameObject cover in covers) if ((BoxCollider2D)cover.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)cover.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = true;;
		foreach ( GameObject ice in ices) if ((BoxCollider2D)ice.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)ice.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = true;;

	}

	virtual public void SetAllBrickCollision() {
		// Restores seven of the nine tags that SetAllBrickTrigger changes, leaving "cover" and
		// "Ice" objects as they are.
		GameObject[] sands = GameObject.FindGameObjectsWithTag("Sand");
		GameObject[] soils = GameObject.FindGameObjectsWithTag("Soil");
		GameObject[] rocks = GameObject.FindGameObjectsWithTag("Rock");
		GameObject[] reds = GameObject.FindGameObjectsWithTag("Red");
		GameObject[] valcons = GameObject.FindGameObjectsWithTag("Valcon");
		GameObject[] blacks = GameObject.FindGameObjectsWithTag("Black");
		GameObject[] greens = GameObject.FindGameObjectsWithTag("Green");

		if ( sands != null ) foreach ( GameObject sand in sands ) if ((BoxCollider2D)sand.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)sand.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = false;
		if ( soils != null ) foreach ( GameObject soil in soils) if ((BoxCollider2D)soil.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)soil.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = false;
		if ( rocks != null ) foreach ( GameObject rock in rocks) if ((BoxCollider2D)rock.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)rock.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = false;
		if ( reds != null ) foreach ( GameObject red in reds) if ((BoxCollider2D)red.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)red.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = false;
		if ( valcons != null ) foreach ( GameObject valcon in valcons) if ((BoxCollider2D)valcon.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)valcon.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = false;
		if ( blacks != null ) foreach ( GameObject black in blacks) if ((BoxCollider2D)black.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)black.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = false;
		if ( greens != null ) foreach ( GameObject green in greens) if ((BoxCollider2D)green.GetComponent(typeof(BoxCollider2D))) ((BoxCollider2D)green.GetComponent(typeof(BoxCollider2D))).collider2D.isTrigger = false;
	}

	virtual public void DetectDead() {

		// The first call after isLifeDes was cleared takes one life from both counters, asks
		// levelScript to add support, and resets health and combo.
		if ( !isLifeDes) {
			levelScript.dragonLife = levelScript.dragonLife -1;			
			life = life -1;
			levelScript.RandomAddSupport ();

			health = defaultHealth;
			comboNumber = 0;
			isLifeDes = true;
		}

		DeadTimerIns();

		// After more than one scaled second the walk home begins toward the centre: walk left from
		// positive x, right otherwise.
		if ( deadTimer > 1) {
			go = true;		
			if ( this.transform.position.x > 0 ) {
				dragon.OnWalkToLeft();
				}else {
					dragon.OnWalkToRight();
				}
			deadTimer = 0;
		}
	}

	virtual public void DetectDrapDown() {
		
		// At exactly 0 health every frame damps velocity by 1 percent, adds 5 to the mass and sets
		// gravityScale 5, so a body of mass 1 weighs 51 after ten frames.
		if ( health == 0 ) {
			frameground.isPlay = false;
			shine.gameObject.SetActive ( false );		
			star1Timer = 0;
			Vector2 tempVel = this.transform.rigidbody2D.velocity;
			float curSpd = tempVel.magnitude;
			if ( curSpd > maxVelocity ) {
				tempVel /= speedScale;
				this.rigidbody2D.velocity = tempVel;
			}
			
			this.transform.rigidbody2D.velocity = new Vector2( this.transform.rigidbody2D.velocity.x*0.99f, this.transform.rigidbody2D.velocity.y*0.99f );
			this.transform.rigidbody2D.mass += 5;
			this.transform.rigidbody2D.gravityScale = 5;
			this.transform.rigidbody2D.angularVelocity = 0;
		}
		
		// Health of -1 does nothing here; at -2 or below the body stops, snaps to DEF_Y and plays
		// one of two death animations.
		if ( health <= -2 ){
			shine.gameObject.SetActive ( false );
			star1Timer = 0;
			this.transform.rigidbody2D.velocity = new Vector2( 0, 0 );
			this.transform.rigidbody2D.mass = 0.5f;
			this.transform.rigidbody2D.gravityScale = 0;
			this.transform.rigidbody2D.angularVelocity = 0;
			
			Vector3	tempPos = this.transform.position;
			tempPos.y = DEF_Y;
			this.transform.position = tempPos;
			
			// The int overload of Random.Range excludes its maximum, so deadType is 0 or 1.
			int deadType = UnityEngine.Random.Range( 0 , 2); 
			if ( deadType == 0 ) 
			{
				isLifeDes = false;
				dragon.OnDead();
			} else if ( deadType == 1) 
			{
				isLifeDes = false;
				dragon.OnDead2();
			}
		}
		
		
	}

	//與開始遊戲	有關
	virtual public void Start ()
	{
		// Each tag lookup must find an object carrying the named component, or later calls on
		// these fields throw.
		saveSc = (LoadCSV)GameObject.FindGameObjectWithTag ("EventControoler").GetComponent (typeof (LoadCSV));
		musicSc = (MyMusic)GameObject.FindGameObjectWithTag ("MusicBox").GetComponent (typeof (MyMusic));
		levelScript = (MyStage)GameObject.FindGameObjectWithTag( "LevelManager" ).GetComponent( typeof( MyStage ) );

		dragon = (Dragon)this.gameObject.GetComponent( typeof( Dragon ) );

		bow_arm = GameObject.FindGameObjectWithTag( "Bow_arm" );
					
		this.musicSc.audio.pitch = 1.0f;
		if ( !copy ) {
			lineRenderer1 = (LineRenderer)LeftBandAnchor.transform.GetComponent( typeof( LineRenderer ) );
			lineRenderer2 = (LineRenderer)RightBandAnchor.transform.GetComponent( typeof( LineRenderer ) );
		}

		// startPos is fixed at DEF_X, DEF_Y; both walk-home paths snap the body here on arrival.
		startPos = new Vector2( DEF_X, DEF_Y );

		frameground = ( FrameGroundStar )GameObject.Find("FrameGround").GetComponent( typeof( FrameGroundStar ) );
	}

	virtual public void SetDefaultLife() {
		// Loads saved values once, in gameStatus 2; the returned combo array needs at least three
		// entries, and life comes from levelScript, not from defaultLife.
		if ( levelScript.gameStatus == 2 && !isGotDefult ) {
			int[] comboLevels = saveSc.GetComboNumber123();
			comboLv1 = comboLevels[0];
			comboLv2 = comboLevels[1];
			comboLv3 = comboLevels[2];
			defaultHealth = saveSc.GetDefaultEnergy();
			defaultLife = saveSc.GetDefaultLife();
			health = defaultHealth;
			life = levelScript.dragonLife;
			isGotDefult = true;
		}
	}

	//遊戲每次開始前先把星之狀態歸零 以防止還有效果
	virtual public void CloseStar1And2() {
		// Hides the star 1 shine and the star 2 hoods effect on the object named "dragon".
		if ( this.transform.name == "dragon" ) {
			shine.gameObject.SetActive ( false );
			( hoods.transform.GetComponent( typeof( SpriteRenderer ) ) as SpriteRenderer).enabled = false;
			( hoods.transform.GetComponent( typeof( Animator ) ) as Animator).enabled = false;

		}
	}

	/// <summary>
	/// The int parameter means only whole pitch values can be set through this method.
	/// </summary>
	virtual public void SetMusicSpeed ( int musicSpeed ) {
		this.musicSc.audio.pitch = musicSpeed;
	}

	virtual public void SetDragonColor( Color dragonColor ) {
		( this.transform.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).renderer.material.color = dragonColor;
	}

	/// <summary>
	/// Below comboLv2 nothing changes. In the comboLv2..comboLv3 band the limit is 64 and from
	/// comboLv3 up it is 96, and every "Copy"-tagged body gets the same nudge. With the default
	/// levels, combo 12 turns speed 40 into 40.4 in one frame, combo 20 turns 100 into about 99.0,
	/// and a speed exactly at the limit is left alone.
	/// </summary>
	virtual public void ComboSpeed() {
		GameObject[] copies = GameObject.FindGameObjectsWithTag( "Copy" );
		Vector2  temp = this.transform.rigidbody2D.velocity;
		float tempNum = temp.magnitude;
		
		if ( comboNumber >= comboLv2 && comboNumber < comboLv3 ) {
			if ( tempNum < speedLimit2 ) {
				temp *= speedScale;
			}else if ( tempNum > speedLimit2 ) {
				temp /= speedScale;
			}
			foreach ( GameObject copy in copies ) {
				Vector2 tempD = copy.transform.rigidbody2D.velocity;
				float tempNumD = tempD.magnitude;
				if ( tempNumD < speedLimit2 ) {
					tempD *= speedScale;
				}else if ( tempNumD > speedLimit2 ) {
					tempD /= speedScale;
				}
				copy.rigidbody2D.velocity = tempD;
			}
			this.rigidbody2D.velocity = temp;
		}else if ( comboNumber >= comboLv3 ) {
			if ( tempNum < speedLimit3 ) {
				temp *= speedScale;
			}else if ( tempNum > speedLimit3 ) {
				temp /= speedScale;
			}
			foreach ( GameObject copy in copies ) {
				Vector2 tempD = copy.transform.rigidbody2D.velocity;
				float tempNumD = tempD.magnitude;
				if ( tempNumD < speedLimit3 ) {
					tempD *= speedScale;
				}else if ( tempNumD > speedLimit3 ) {
					tempD /= speedScale;
				}
				copy.rigidbody2D.velocity = tempD;
			}
			this.rigidbody2D.velocity = temp;
		}
		
	}

	//與遊戲邏輯有關
	virtual public void Update ()
	{
		// Update adds deltaTime to the value Time.time set on entry, so the difference passes 1.4
		// after 1.4 seconds; resetting it to 0 keeps this block from firing again once GasState is
		// 2.
		if (GasState == 1) {
						GasStateNowTime += Time.deltaTime;
						if (GasStateNowTime - GameNowTime >= GasStateChangeTime) {
								ChangeGasState ();
								GasStateNowTime = 0;
						}
				}
		if ( star1Timer <= 0 && this.transform.name == "dragon" ) {
			shine.gameObject.SetActive ( false );
		}
		if ( star3Timer <= 0 || health <= 0 ) {
			avatarbool = false;
			dragon.isStar3 = false;
		}


		if ( avatar && !copy ) {
			if ( avatarbool ) {
				( avatar.transform.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = true;
				( avatar.transform.GetComponent(typeof(Animator)) as Animator).enabled = true;		
			}else if ( !avatarbool && !copy && avatar ) {
				( avatar.transform.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).enabled = false;
				( avatar.transform.GetComponent(typeof(Animator)) as Animator).enabled = false;		
			}			
		}
		// Health is loaded before it is published, so levelScript sees the saved value on the
		// loading frame.
		SetDefaultLife ();
		levelScript.dragonHealth = health;		//调用MySCtage這個MonoBehaviour的變量名稱叫dragonHealth然後把health傳進去（變成MyStage.dragonHealth）
		levelScript.dragonCombo = comboNumber;
		levelScript.comboLv1 = comboLv1;

		gameStatus = levelScript.gameStatus;
		dragonStatus = this.dragon.status;
		if( BuyArmLine == true ) {
			ShowArmLine ();	
		}	

		// isGasEffects stops this from restarting the effect every frame after the hold passes
		// powerThreshold.
		if ( powerTimer > powerThreshold  && isGasEffects == false) {
			GasState = 1;
			DragonGas();
			isGasEffects = true;
		}

		if ( powerTimer > powerGasFinishTime ) {
			powerExsit = true;
		}

		// Until powerExsit latches, every frame without an active effect forces GasState 0 and its
		// effects off.
		if ( powerExsit == false && isGasEffects == false) {
			GasState = 0;
			DragonGas ();
		}

		switch ( gameStatus ) {
		case 0 :
			break;
		case 1 :
			go = true;
			break;
		case 2 : 
			if ( gotPosition == false ) {		//若小龍還沒到中心點
				dragon.OnWalkToLeft();
			}
			if ( go ==false) {
				levelScript.gameStatus = 3;
			}
			break;
		case 3 :
			break;

		case 4 :
			break;
				
		case 5 : 
			if ( levelScript.timeLimited ) MainTimerDes();
			// In the ball state the collider is the wider 5.5 radius offset up by 1.5, the body is
			// held at the start point and health is refilled; in other states the radius is 2.75.
			if ( dragon.status == 0 ) {
				(( CircleCollider2D )this.GetComponent ( typeof ( CircleCollider2D ))).radius = 5.5f;
				(( CircleCollider2D )this.GetComponent ( typeof ( CircleCollider2D ))).center = new Vector2 ( 0.0f , 1.5f );

				this.transform.localPosition = new Vector3( DEF_X, DEF_Y, 0.0f );
				if ( health != defaultHealth ) health = defaultHealth;
			}else {
				(( CircleCollider2D )this.GetComponent ( typeof ( CircleCollider2D ))).radius = 2.75f;
				(( CircleCollider2D )this.GetComponent ( typeof ( CircleCollider2D ))).center = new Vector2 ( 0.0f , 0.0f );
			}
			break;
		case 6 :
			this.transform.rigidbody2D.velocity = new Vector2( 0.0f , 0.0f );
			((Animator)this.transform.GetComponent ( typeof ( Animator ) )).active = false;
			break;
		case 7 :
			break;
		case 8 :
			this.transform.rigidbody2D.velocity = new Vector2( 0.0f , 0.0f );
			((Animator)this.transform.GetComponent ( typeof ( Animator ) )).active = false;
			break;
		}



		Vector2 shotForce;

		switch ( dragonStatus ) {
		case 0 :					//球状態	

			if( GoMall_Star1 ) spark1 ();
			// The ball and aim states zero all star timers so no star effect carries into the next
			// shot.
			star1Timer = 0;
			star2Timer = 0;
			star3Timer = 0;
			break;
		case 1 :					//瞄準狀態				

			if( GoMall_Star1 ) spark1 ();

			SetMusicSpeed( 1 );
			SetDragonColor( Color.white );

			star1Timer = 0;
			star2Timer = 0;
			star3Timer = 0;

			// While go is set, input is ignored and the body slides to the start at 30 units per
			// second.
			if ( go ) goToOgPosition_Force();
			else {
				Vector2 mouseWorldPos = GameObject.FindGameObjectWithTag( "MainCamera" ).transform.camera.ScreenToWorldPoint( Input.mousePosition );
				// Input.touchCount <= 1 ignores the hold while two or more fingers touch the
				// screen.
				if ( Input.GetMouseButton ( 0 ) && Input.touchCount <= 1 ) {					

					mousePutStaus = true;
					FixRange( mouseWorldPos.x , mouseWorldPos.y );
					PowerTimerIns ();
				}
				if ( Input.GetMouseButtonUp ( 0 ) ) {
					GasState = 3;
					DragonGas();
					
					mousePutStaus = false;

					powerTimer = 0;

					// A cursor released above DRAG_TOP was clamped to exactly -9.15, so the
					// equality holds; the shot is cancelled and the body returns.
					if ( this.transform.position.y == DRAG_TOP ) {
						go = true;
						GasState = 0;
						DragonGas();
					}
					else {
						
						// GenerateSpd reverses the sign of each axis, so the force points away
						// from the bow arm.
						shotForce = GenerateSpd( ( bow_arm.gameObject.transform.position.x - this.transform.position.x ), ( bow_arm.gameObject.transform.position.y - this.transform.position.y));
						this.transform.rigidbody2D.AddForce( shotForce );
						
						dragon.OnFly();
						// Each shot sound is a new instance placed under the "SoundBox" object.
						GameObject sd = (GameObject)Instantiate( sound_Shot , this.gameObject.transform.position , Quaternion.identity);
						sd.transform.parent = GameObject.FindGameObjectWithTag( "SoundBox" ).transform;
					}
				}
			}
			break;
		case  2 :					//飛行狀態	

			if ( GoMall_Star1 ) {
				this.transform.collider2D.enabled = true;
				// Each frame this branch runs adds 10 more seconds to star 1.
				star1Timer += 10;
				dragon.OnStar1();
			}else {
				this.transform.collider2D.enabled = true;
				// Normal flight: checks for the fall, makes bricks solid again, and adjusts combo
				// speed only while health is above 0.
				DetectDrapDown();
				SetAllBrickCollision();
				if ( health > 0 ) ComboSpeed();
			}
				break;
	case  3 :					//死亡狀態			

			star1Timer = 0;
			star2Timer = 0;
			star3Timer = 0;
	
				

				((SpriteRenderer)this.transform.GetComponent ( typeof ( SpriteRenderer ) )).renderer.material.color = Color.white;
			DetectDead();
			break;

		case 4	:						//死完回家			
				
			((SpriteRenderer)this.transform.GetComponent ( typeof ( SpriteRenderer ) )).renderer.material.color = Color.white;

			if ( go ) goToOgPosition();
			break;

		case 5 :						//聊天狀態			

			((SpriteRenderer)this.transform.GetComponent ( typeof ( SpriteRenderer ) )).renderer.material.color = Color.white;

			if ( go ) goToOgPosition();
			break;

		case 6 :						//星消耗狀態1			

			// Star 1 turns the gas and star 2 effects off, raises pitch once, and makes bricks
			// passable until star1Timer runs out, after which bricks are solid and flight resumes.
			GasState = 0;
			DragonGas();
			( hoods.transform.GetComponent( typeof( SpriteRenderer ) ) as SpriteRenderer).enabled = false;
			( hoods.transform.GetComponent( typeof( Animator ) ) as Animator).enabled = false;
			avatarbool = false;
			if ( isChangedMusic == false ) {
				this.musicSc.audio.pitch = 1.3f;
				isChangedMusic = true;
			}

			spark1();
			Star1TimerDes ();
			SetAllBrickTrigger();

			star2Timer = 0.1f;
			star3Timer = 0.1f;

			if ( star1Timer <= 0 ) {
				GoMall_Star1 = false;
				shine.gameObject.SetActive ( false );
				SetAllBrickCollision();
				star1Timer = 0;
				dragon.OnFly();
				((SpriteRenderer)this.transform.GetComponent ( typeof ( SpriteRenderer ) )).renderer.material.color = Color.white;
				this.musicSc.audio.pitch = 1.0f;
				frameground.isPlay = false;
			}
			
			DetectDrapDown();
			break;
				
		case 7 :						//星消耗狀態2			

			// Health is refilled every frame, so damage cannot build up while star 2 lasts.
			if ( health > 0 ) ComboSpeed();

			GoMall_Star1 = false;
			if ( isChangedMusic == false ) {
				this.musicSc.audio.pitch = 1.3f;
				isChangedMusic = true;
			}
			
			shine.gameObject.SetActive ( false );

			avatarbool = false;


			SetAllBrickCollision();

			spark2 ();
			Star2TimerDes ();
			health = defaultHealth;

			star1Timer = 0.1f;
			star3Timer = 0.1f;
				
			if ( star2Timer <= 0 ) {
				( hoods.transform.GetComponent( typeof( SpriteRenderer ) ) as SpriteRenderer).enabled = false;
				( hoods.transform.GetComponent( typeof( Animator ) ) as Animator).enabled = false;
				star2Timer = 0;
				dragon.OnFly();
				((SpriteRenderer)this.transform.GetComponent ( typeof ( SpriteRenderer ) )).renderer.material.color = Color.white;
				this.musicSc.audio.pitch = 1.0f;
				frameground.isPlay = false;
			}
			
			DetectDrapDown();
			break;
				
		case 8 :						//星消耗狀態3			

			if ( isChangedMusic == false ) {
				this.musicSc.audio.pitch = 1.3f;
				isChangedMusic = true;
			}

			SetAllBrickCollision();

			// Reads the health of the object tagged "Player", which can be a different instance
			// from this one.
			int playerHealth = (( PlayerSC )GameObject.FindGameObjectWithTag( "Player" ).GetComponent( typeof( PlayerSC ) ) ).health;
			spark3 ();
			Star3TimerDes ();


			star1Timer = 0.1f;
			star2Timer = 0.1f;

			if ( star3Timer <= 0 ) {	
				star3Timer = 0;
				// Destroy takes effect at the end of the frame, so the colour and pitch lines
				// after it still run.
				Destroy ( this.gameObject );
				((SpriteRenderer)this.transform.GetComponent ( typeof ( SpriteRenderer ) )).renderer.material.color = Color.white;
				this.musicSc.audio.pitch = 1.0f;
			}else if ( playerHealth <= 0 ) {
				star3Timer = 0;
				Destroy ( this.gameObject );
				((SpriteRenderer)this.transform.GetComponent ( typeof ( SpriteRenderer ) )).renderer.material.color = Color.white;
				this.musicSc.audio.pitch = 1.0f;
			}

			break;
				
		case 9 : 						//掉入洞狀態			

				
			// The trap is released after 5 units of holeTimer or as soon as gotBreak is set.
			if ( holeTimer > 5 || gotBreak ) {
				if ( tempOb != null ) {
					((Animator)tempOb.gameObject.GetComponent( typeof( Animator ) )).SetInteger ("status", -1);
					tempOb.transform.collider2D.enabled = false;
					Destroy( tempOb , 0.3f);
				}
				holeGo = false;
				dragon.OnFly();
				holeTimer = 0;
				gotBreak = false;

			}else if ( holeTimer <= 5 ) {
				if ( tempOb != null ) {
					// Until release, the body is pinned to the trap's position with its collider
					// off each frame.
					this.gameObject.transform.position = tempOb.transform.position;
				}
				this.transform.collider2D.enabled = false;
				holeGo = true;

			}			

			break;

		case 10	:
			star1Timer = 0;
			star2Timer = 0;
			star3Timer = 0;
			((SpriteRenderer)this.transform.GetComponent ( typeof ( SpriteRenderer ) )).renderer.material.color = Color.white;
			
			// Any held left button leaves state 10 by resetting sleepTimer and going idle.
			if ( Input.GetMouseButton( 0 ) ) {
				sleepTimer = 0;
				dragon.OnIdle();
			}
			
			
			break;

		case 11 :							//使用者退出遊戲狀態		

			this.musicSc.audio.pitch = 1.0f;
			star1Timer = 0;
			star2Timer = 0;
			star3Timer = 0;
			((SpriteRenderer)this.transform.GetComponent ( typeof ( SpriteRenderer ) )).renderer.material.color = Color.white;
			frameground.isPlay = false;
			// Leaving the session runs the same death bookkeeping as dragon state 3.
			DetectDead();
			break;

		case 12 :
			break;

		}
	}

	virtual public void OnMouseDown() {
		sleepTimer = 0;
		// A click on this object's collider starts aiming only in gameStatus 5 and only from the
		// ball state or state 10.
		if ( dragonStatus == 0 || dragonStatus == 10 ) if ( gameStatus == 5 ) dragon.OnPrapare();
	}

	virtual public void FixRange( float x , float y ) {

		
		// x / |x| keeps the sign, so -10 becomes -7.5; an x of 0 never passes the test.
		if (Mathf.Abs( x ) > DRAG_WIDTH ) x = DRAG_WIDTH * ( x / Mathf.Abs( x ) );


		// y is kept in -12.5..-9.15, so -14 becomes -12.5; the position is written as a Vector2,
		// which sets z to 0.
		if (y < DRAG_BOTTOM) y = DRAG_BOTTOM;
		else if (y > DRAG_TOP) y = DRAG_TOP;
		
		this.transform.position = new Vector2(x, y);	

		//檢查Y BECOME -9.15fand -12.5f
	}

	/// <summary>
	/// Returns a vector of length MAX_SPD along the offset with both signs flipped. For offset (3,
	/// 4), forX is 1500 and forY is 2000, giving 480 and 640, and the result is (-480, -640). Two
	/// zero offsets give 0/0, and both parts are NaN.
	/// </summary>
	virtual public Vector2 GenerateSpd( float posX , float posY ) {
		bool xStatus = ( posX > 0 ) ? false : true;
		bool yStatus = ( posY > 0 ) ? false : true;
		float forX = posX*DEF_FORCE;
		float forY = posY*DEF_FORCE;
		Vector2 curF = new Vector2( 0 , 0 );
		curF.x = Mathf.Sqrt( Mathf.Pow( forX , 2 )*Mathf.Pow( MAX_SPD , 2 )/( Mathf.Pow( forX , 2 ) + Mathf.Pow( forY , 2 ) ) );
		curF.y = Mathf.Sqrt( Mathf.Pow( forY , 2 )*Mathf.Pow( MAX_SPD , 2 )/( Mathf.Pow( forX , 2 ) + Mathf.Pow( forY , 2 ) ) );
		curF.x = ( xStatus ) ? curF.x : curF.x* -1;
		curF.y = ( yStatus ) ? curF.y : curF.y* -1;		//方向依舊可以決定作用力方向	

		return curF;
	}
	
	/// <summary>
	/// A negative damage raises health. Nothing stops health going below 0, and DetectDrapDown
	/// reacts at exactly 0 and at -2 or below.
	/// </summary>
	virtual public void DecreaseHealth( int damage ) {
		health -= damage;
	}
	
	virtual public int GetPlayerStatus() {
		return dragon.status;
	}
	
	virtual public void ProduceWalkSound() {

		// One walk sound plays each time timerWalk passes 1, so walkTimeSpeed is the number of
		// sounds per second.
		timerWalk += Time.deltaTime*walkTimeSpeed;
		if ( timerWalk > 1 ) {
			GameObject sd = (GameObject)Instantiate( sound_Walk , this.gameObject.transform.position , Quaternion.identity );
			sd.transform.parent = GameObject.FindGameObjectWithTag( "SoundBox" ).transform;
			timerWalk = 0;
		}
	}

	/// <summary>
	/// Steps toward x = 0 at walkSpeed each frame. Inside the window between -0.1 and 0.1 it snaps
	/// to startPos, clears go, re-enables the collider and idles. At 3 units per second and 0.02 s
	/// frames each step is 0.06, smaller than the 0.2-wide window.
	/// </summary>
	virtual public void MovToMiddle() {
		if ( this.transform.position.x > 0.1f )	{
			float posX = ( this.transform.position.x - (Time.deltaTime*walkSpeed));
			Vector3 tempA = this.transform.position;
			tempA.x = posX;
			this.transform.position = tempA;

			gotPosition = false;
			dragon.OnWalkToLeft();
		}else if ( this.transform.position.x < -0.1f ) {
			float posX = ( this.transform.position.x + (Time.deltaTime*walkSpeed));
			Vector3 tempA = this.transform.position;
			tempA.x = posX;
			this.transform.position = tempA;			
			
			gotPosition = false;
			dragon.OnWalkToRight();
		}else if ( this.transform.position.x > -0.1f ) {
			if ( this.transform.position.x < 0.1f ) {
				gotPosition = true;
				got = true;

				this.transform.position = startPos;
				go = false;
				((CircleCollider2D)this.gameObject.GetComponent( typeof( CircleCollider2D ) )).enabled = true;
				dragon.OnIdle();			
			}
		}
	}	

	/// <summary>
	/// The collider stays off for the whole walk and is turned back on only when MovToMiddle
	/// arrives.
	/// </summary>
	virtual public void goToOgPosition() {
		((CircleCollider2D)this.gameObject.GetComponent( typeof( CircleCollider2D ) )).enabled = false;
		ProduceWalkSound();
		MovToMiddle();
	}

	/// <summary>
	/// A silent return at 30 units per second that leaves gotPosition and got unchanged.
	/// </summary>
	virtual public void goToOgPosition_Force() {
		((CircleCollider2D)this.gameObject.GetComponent( typeof( CircleCollider2D ) )).enabled = false;
		
		if ( this.transform.position.x > 0.1f )	{
			float posX = ( this.transform.position.x - (Time.deltaTime*30) );
			Vector3 tempA = this.transform.position;
			tempA.x = posX;
			this.transform.position = tempA;
		}else if ( this.transform.position.x < -0.1f ) {
			float posX = ( this.transform.position.x + (Time.deltaTime*30) );
			Vector3 tempA = this.transform.position;
			tempA.x = posX;
			this.transform.position = tempA;			
		}else if ( this.transform.position.x > -0.1f ) {
			if ( this.transform.position.x < 0.1f ) {
				this.transform.position = startPos;
				go = false;
				((CircleCollider2D)this.gameObject.GetComponent( typeof( CircleCollider2D ) )).enabled = true;
				dragon.OnIdle();			
			}
		}
	}

	/// <summary>
	/// Health becomes 1 and the collider turns off; the object is kept so dragon state 9 can pin
	/// the body to it.
	/// </summary>
	virtual public void DragonTrap( GameObject ob ) {
		this.transform.collider2D.enabled = false;
		health = 1;
		tempOb = ob;
		dragon.OnTrap();
	}

	virtual public void holeTimeGo() {
		// Each call adds 1.2 times the frame time, so 5 is passed after about 4.2 seconds of
		// calls.
		holeTimer += Time.deltaTime*1.2f;
	}

	virtual public void Main() {}

}
