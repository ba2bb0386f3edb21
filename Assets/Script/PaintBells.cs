/*
 * Keeps the stage-select screen in step with saved progress. Each frame, Update copies the clear,
 * star and lock arrays from the SaveMyData on this object and repaints every level button it finds
 * by name. On the Stage scene, while LevelSelcet.forRepaintLevel is false, Update also redraws the
 * lock panel through ShowLockBG. ShowLockBG and Unlock read the required treasure list from
 * LoadCSV, and the treasure counts and lock flags from the SaveMyData on the EventControoler
 * object. Both work on the level chosen through the static LevelSelcet fields, and Unlock writes
 * the lock change back.
 */
using UnityEngine;
using System.Collections.Generic;
public class PaintBells : MonoBehaviour {
	public GameObject UnlockSound;
	public int[]	arr_Treasure;
	public int[]	arr_Stage1_Clear;
	public int[]	arr_Stage2_Clear;
	
	public int[]	arr_Stage1_Star;
	public int[]	arr_Stage2_Star;
	
	public int[]	arr_Stage1_Lock;
	public int[]	arr_Stage2_Lock;
	
	public SaveMyData sc;
	
	public GameObject obLock;
	/// <summary>
	/// Copied from LevelSelcet.forRepaintLevel at the start of every Update, so the true that
	/// ShowLockBG sets lasts only until the next frame.
	/// </summary>
	public bool setLock= false;
	void Start () {
		setLock = false;
		// SaveMyData must sit on this same object; Unity runs Start before the first Update, so sc
		// is set before Update reads it.
		sc = this.gameObject.GetComponent<SaveMyData>();
	}
	
	// Update is called once per frame
	void Update () {
		// Because setLock is refreshed from the static flag each frame, ShowLockBG runs again on
		// every frame while the flag stays false and a LockBG-tagged object exists.
		setLock = LevelSelcet.forRepaintLevel;
		
		//寶箱解鎖區
		obLock = GameObject.FindGameObjectWithTag("LockBG");
		if(Application.loadedLevelName == "Stage" && !setLock && obLock){
			ShowLockBG(obLock);
			LevelSelcet.forRepaintLevel = false;
		}
		// The array references are re-read every frame, so RepaintStar always paints from whatever
		// arrays SaveMyData holds at that moment.
		arr_Treasure = sc.arr_Treasure;
		
		arr_Stage1_Clear = sc.arr_Stage1_Clear;
		arr_Stage2_Clear = sc.arr_Stage2_Clear;
		
		arr_Stage1_Star = sc.arr_Stage1_Star;
		arr_Stage2_Star = sc.arr_Stage2_Star;
		
		arr_Stage1_Lock = sc.arr_Stage1_Lock;
		arr_Stage2_Lock = sc.arr_Stage2_Lock;
		
		
		
		RepaintStar();
	}
	
	
	
	/// <summary>
	/// Unlocks the selected level once every required treasure has a count above zero; an empty
	/// requirement list never unlocks. The flag is written and the sound spawned only while the
	/// flag is 1, and the panel is hidden either way. levelInt is 1-based, so level 3 reads
	/// arrLock[2].
	/// </summary>
	public void Unlock(GameObject obLock){
		// Both components come from the object tagged EventControoler, not from sc on this object.
		SaveMyData sd = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<SaveMyData>();
		LoadCSV    lc = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<LoadCSV>();
		List<int> needNum = lc.GetLockItemsNeed(LevelSelcet.pressNow_LevelName);
		int numHave = 0;
		// Counts the required treasures that are held. With needs {2, 5}, arr_Treasure[2]=1 and
		// arr_Treasure[5]=0, numHave is 1 and nothing unlocks.
		for(int j=0;j<needNum.Count;j++){
			if(sd.arr_Treasure[needNum[j]] > 0 ){
				numHave ++;
			}
		}             
		if(needNum.Count > 0 && numHave == needNum.Count){
			int[] arrLock = sd.GetStage_Lock(LevelSelcet.stageInt);
			if(arrLock[LevelSelcet.levelInt-1] == 1){
				Instantiate(UnlockSound,this.gameObject.transform.position,Quaternion.identity);
				sd.SetStage_Lock( LevelSelcet.stageInt, LevelSelcet.levelInt-1);
			}
		
			// Hides the panel's own sprite, the Describe1 to Describe3 labels, and the lock and
			// fake play button sprites, found by walking all descendants by name.
			obLock.GetComponent<UISprite>().enabled = false;
			Transform[] componentsInChildren = obLock.GetComponentsInChildren<Transform>();
			foreach(Transform component in componentsInChildren){
				if(component.gameObject.name == "Describe1" || 
					component.gameObject.name == "Describe2" ||
					component.gameObject.name == "Describe3" ){
					component.GetComponent<UILabel>().enabled = false;
				}
				if(component.gameObject.name == "Lock Button" ||
					component.gameObject.name == "Play_Button_Fake" ){
					component.GetComponent<UISprite>().enabled = false;
				}	
			}
			// Only the slots this level uses (at most three) are hidden. GameObject.Find only
			// returns active objects, so each used slot must exist and be active.
			for(int j=0;j<3;j++){
				GameObject needIcon = GameObject.Find("Need Icon"+(j+1));
				if(j<needNum.Count){	
					needIcon.GetComponent<UISprite>().enabled = false;
					Transform[] arraySprite = needIcon.GetComponentsInChildren<Transform>();	
					foreach(Transform component in arraySprite){						
						if(component.name == "Sprite"){
							component.gameObject.GetComponent<UISprite>().enabled = false;
						}
						if(component.name == "cover"){
							component.gameObject.GetComponent<UISprite>().enabled = false;
						}
					}
				}
			}	
		}
	}
	/// <summary>
	/// Draws the lock panel for the selected level. The panel is shown only when the level has at
	/// least one requirement and its lock flag is 1. Otherwise it is hidden and the first two icon
	/// slots are blanked. When shown, each required item's icon is painted, and a cover is shown
	/// over items not yet collected.
	/// </summary>
	public void ShowLockBG(GameObject obLock){
		SaveMyData sd = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<SaveMyData>();
		LoadCSV    lc = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<LoadCSV>();
		// levelInt-1 picks this level's flag from the stage's lock array.
		int[]      arrLock = sd.GetStage_Lock(LevelSelcet.stageInt);
		List<int> needNum = lc.GetLockItemsNeed(LevelSelcet.pressNow_LevelName);
		int numHave = 0;
		for(int i=0;i<needNum.Count;i++){
			if(sd.arr_Treasure[needNum[i]] > 0 ){
				numHave ++;
			}
		}		
		if(needNum.Count > 0 && arrLock[LevelSelcet.levelInt-1] == 1){
		
			// Both the collected and not-collected branches enable the same panel parts; only the
			// not-collected branch also blanks Need Icon3.
			if(numHave == needNum.Count){	
				obLock.GetComponent<UISprite>().enabled = true;
				Transform[] componentsInChildren = obLock.GetComponentsInChildren<Transform>();
				foreach(Transform component in componentsInChildren){
					if(component.gameObject.name == "Describe1" || 
						component.gameObject.name == "Describe2" ||
						component.gameObject.name == "Describe3" ){
						component.GetComponent<UILabel>().enabled = true;
					}
					if(component.gameObject.name == "Lock Button" ||
						component.gameObject.name == "Play_Button_Fake" ){
						component.GetComponent<UISprite>().enabled = true;
					}	
				}
				for(int j=0;j<needNum.Count;j++){
					GameObject needIcon = GameObject.Find("Need Icon"+(j+1));				
					needIcon.gameObject.GetComponent<UISprite>().enabled = true;
					// Each slot gets a fixed background sprite; the item picture is on the child
					// named Sprite and the not-collected overlay on the child named cover.
					needIcon.gameObject.GetComponent<UISprite>().spriteName = "28";
					Transform[] arraySprite = needIcon.GetComponentsInChildren<Transform>();					
					foreach(Transform component in arraySprite){
						string putName = string.Empty;
						// Treasure indices are 0-based but sprite names are 1-based and padded:
						// need 4 gives item005, need 11 gives item012.
						if(needNum[j]+1 > 0 && needNum[j]+1 < 10){
							putName = "item00"+(needNum[j]+1);
						}
						else{
							putName = "item0"+(needNum[j]+1);
						}
						
						// A collected item shows its picture with the cover hidden; a missing item
						// also enables the cover and gives it the same picture.
						if(sd.arr_Treasure[needNum[j]] > 0 ){						
							if(component.name == "Sprite"){
								component.gameObject.GetComponent<UISprite>().spriteName = putName;
							}
							if(component.name == "cover"){
								component.gameObject.GetComponent<UISprite>().enabled = false;
							}							
						}
						else{							
							if(component.name == "Sprite"){
								component.gameObject.GetComponent<UISprite>().spriteName = putName;
							}
							if(component.name == "cover"){
								component.gameObject.GetComponent<UISprite>().enabled = true;
								component.gameObject.GetComponent<UISprite>().spriteName = putName;
							}		
						}
					}
				}
			}
			else{
				print("沒集滿");
				obLock.GetComponent<UISprite>().enabled = true;
				Transform[] componentsInChildren = obLock.GetComponentsInChildren<Transform>();
				foreach(Transform component in componentsInChildren){
					if(component.gameObject.name == "Describe1" || 
						component.gameObject.name == "Describe2" ||
						component.gameObject.name == "Describe3" ){
						component.GetComponent<UILabel>().enabled = true;
					}
					if(component.gameObject.name == "Lock Button" ||
						component.gameObject.name == "Play_Button_Fake" ){
						component.GetComponent<UISprite>().enabled = true;
					}	
				}
				for(int j=0;j<needNum.Count;j++){
					// Runs the same reset once per requirement. It blanks Need Icon3 when fewer
					// than three items are needed, because the loop below only touches slots 1 to
					// needNum.Count. Unlike the other lookups, this one checks that the slot
					// exists.
					if(needNum.Count < 3){
						if(GameObject.Find("Need Icon"+(3))){
							GameObject needIcone = GameObject.Find("Need Icon"+(3));	
							needIcone.gameObject.GetComponent<UISprite>().spriteName = "28";
							Transform[] arraySpritee = needIcone.GetComponentsInChildren<Transform>();					
							foreach(Transform component in arraySpritee){								
								if(component.name == "Sprite"){
									component.gameObject.GetComponent<UISprite>().spriteName = "";
								}
								if(component.name == "cover"){
									component.gameObject.GetComponent<UISprite>().enabled = false;
								}															
							}
						}
					}
				}

				for(int j=0;j<needNum.Count;j++){
					GameObject needIcon = GameObject.Find("Need Icon"+(j+1));				
					needIcon.gameObject.GetComponent<UISprite>().enabled = true;
					needIcon.gameObject.GetComponent<UISprite>().spriteName = "28";
					Transform[] arraySprite = needIcon.GetComponentsInChildren<Transform>();					
					foreach(Transform component in arraySprite){
						string putName = string.Empty;
						if(needNum[j]+1 > 0 && needNum[j]+1 < 10){
							putName = "item00"+(needNum[j]+1);
						}
						else{
							putName = "item0"+(needNum[j]+1);
						}
						
						if(sd.arr_Treasure[needNum[j]] > 0 ){						
							if(component.name == "Sprite"){
								component.gameObject.GetComponent<UISprite>().spriteName = putName;
							}
							if(component.name == "cover"){
								component.gameObject.GetComponent<UISprite>().enabled = false;
							}							
						}
						else{							
							if(component.name == "Sprite"){
								component.gameObject.GetComponent<UISprite>().spriteName = putName;
							}
							if(component.name == "cover"){
								component.gameObject.GetComponent<UISprite>().enabled = true;
								component.gameObject.GetComponent<UISprite>().spriteName = putName;
							}		
						}
					}
				}
			}
			
		}
		else{
			// The level is unlocked or needs nothing, so every panel part is hidden.
			obLock.GetComponent<UISprite>().enabled = false;
			Transform[] componentsInChildren = obLock.GetComponentsInChildren<Transform>();
			foreach(Transform component in componentsInChildren){
				if(component.gameObject.name == "Describe1" || 
					component.gameObject.name == "Describe2" ||
					component.gameObject.name == "Describe3" ){
					component.GetComponent<UILabel>().enabled = false;
				}
				if(component.gameObject.name == "Lock Button" ||
					component.gameObject.name == "Play_Button_Fake" ){
					component.GetComponent<UISprite>().enabled = false;
				}	
			}
			// Only slots 1 and 2 are cleared here; Need Icon3 keeps whatever it last showed.
			for(int j=0;j<2;j++){
				GameObject needIcon = GameObject.Find("Need Icon"+(j+1));
					needIcon.gameObject.GetComponent<UISprite>().spriteName = "";
					Transform[] arraySprite = needIcon.GetComponentsInChildren<Transform>();
					foreach(Transform component in arraySprite){
						if(component.name == "Sprite"){
							component.gameObject.GetComponent<UISprite>().spriteName = "";
						}
						if(component.name == "cover"){
							component.gameObject.GetComponent<UISprite>().enabled = false;
						}
					}
			}
		}
		setLock = true;
	}


	/// <summary>
	/// Repaints the stage-1 and stage-2 level buttons, found by names such as 1-4, where index i
	/// maps to level i+1. Stage-1 names cover ten levels and stage-2 names cover six. The Clear
	/// arrays are indexed up to the Star arrays' length, so they must be at least as long. Buttons
	/// absent from the scene are skipped.
	/// </summary>
	private void RepaintStar(){
			
		for(int i=0;i<arr_Stage1_Star.Length;i++){
			string gameObjectName = string.Empty;
			
			switch(i){
				case 0:
				gameObjectName ="1-1";
				break;
				
				case 1:
				gameObjectName ="1-2";
				break;
				
				case 2:
				gameObjectName ="1-3";
				break;
				
				case 3:
				gameObjectName ="1-4";
				break;
				
				case 4:
				gameObjectName ="1-5";
				break;
				
				case 5:
				gameObjectName ="1-6";
				break;
				
				case 6:
				gameObjectName ="1-7";
				break;
				
				case 7:
				gameObjectName ="1-8";
				break;
				
				case 8:
				gameObjectName ="1-9";
				break;
				
				case 9:
				gameObjectName ="1-10";
				break;
				
				
				
				
			}
			
			GameObject putBell = GameObject.Find(gameObjectName);
			
			if(putBell != null){
				
				// A clear flag of 1 hides the Lock_Background sprite and its BoxCollider together
				// and 0 shows both; any other value leaves them unchanged.
				if(arr_Stage1_Clear[i] == 1){
					Transform[] trr = putBell.GetComponentsInChildren<Transform>();
					foreach (Transform t in trr) {
						if(t.name == "Lock_Background"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
							t.gameObject.GetComponent<BoxCollider>().enabled = false;
						}
					}
				}
				else if(arr_Stage1_Clear[i] == 0){
					Transform[] trr = putBell.GetComponentsInChildren<Transform>();
					foreach (Transform t in trr) {
						if(t.name == "Lock_Background"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
							t.gameObject.GetComponent<BoxCollider>().enabled = true;
						}
					}
				}
				
				// A star count of 0 to 3 turns on that many of bell, bell2 and bell3 in order, so
				// 2 shows bell and bell2 and hides bell3. Any other value leaves the sprites
				// unchanged.
				if(arr_Stage1_Star[i] == 0 ){
					Transform[] tr = putBell.GetComponentsInChildren<Transform>();
					foreach (Transform t in tr) {
						if(t.name == "bell"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
						}
						if(t.name == "bell2"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
						}
						if(t.name == "bell3"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
						}						
					}
				}
				else if(arr_Stage1_Star[i] == 1 ){
					Transform[] tr = putBell.GetComponentsInChildren<Transform>();
					foreach (Transform t in tr) {
						if(t.name == "bell"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
						}
						if(t.name == "bell2"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
						}
						if(t.name == "bell3"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
						}						
					}
				}
				else if(arr_Stage1_Star[i] == 2 ){
					Transform[] tr = putBell.GetComponentsInChildren<Transform>();
					foreach (Transform t in tr) {
						if(t.name == "bell"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
						}
						if(t.name == "bell2"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
						}
						if(t.name == "bell3"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
						}						
					}
				}
				
				else if(arr_Stage1_Star[i] == 3 ){
					Transform[] tr = putBell.GetComponentsInChildren<Transform>();
					foreach (Transform t in tr) {
						if(t.name == "bell"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
						}
						if(t.name == "bell2"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
						}
						if(t.name == "bell3"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
						}						
					}
				}
				
				
			}
		}
		
		// Same painting for stage 2, whose names run 2-1 to 2-6.
		for(int i=0;i<arr_Stage2_Star.Length;i++){
			string gameObjectName = string.Empty;
			
			switch(i){
				case 0:
				gameObjectName ="2-1";
				break;
				
				case 1:
				gameObjectName ="2-2";
				break;
				
				case 2:
				gameObjectName ="2-3";
				break;
				
				case 3:
				gameObjectName ="2-4";
				break;
				
				case 4:
				gameObjectName ="2-5";
				break;
				
				case 5:
				gameObjectName ="2-6";
				break;
				
			
				
				
				
				
			}
			
			GameObject putBell = GameObject.Find(gameObjectName);
			
			if(putBell != null){
				
				if(arr_Stage2_Clear[i] == 1){
					Transform[] trr = putBell.GetComponentsInChildren<Transform>();
					foreach (Transform t in trr) {
						if(t.name == "Lock_Background"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
							t.gameObject.GetComponent<BoxCollider>().enabled = false;
						}
					}
				}
				else if(arr_Stage2_Clear[i] == 0){
					Transform[] trr = putBell.GetComponentsInChildren<Transform>();
					foreach (Transform t in trr) {
						if(t.name == "Lock_Background"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
							t.gameObject.GetComponent<BoxCollider>().enabled = true;
						}
					}
				}
				
				if(arr_Stage2_Star[i] == 0 ){
					Transform[] tr = putBell.GetComponentsInChildren<Transform>();
					foreach (Transform t in tr) {
						if(t.name == "bell"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
						}
						if(t.name == "bell2"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
						}
						if(t.name == "bell3"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
						}						
					}
				}
				else if(arr_Stage2_Star[i] == 1 ){
					Transform[] tr = putBell.GetComponentsInChildren<Transform>();
					foreach (Transform t in tr) {
						if(t.name == "bell"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
						}
						if(t.name == "bell2"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
						}
						if(t.name == "bell3"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
						}						
					}
				}
				else if(arr_Stage2_Star[i] == 2 ){
					Transform[] tr = putBell.GetComponentsInChildren<Transform>();
					foreach (Transform t in tr) {
						if(t.name == "bell"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
						}
						if(t.name == "bell2"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
						}
						if(t.name == "bell3"){
							t.gameObject.GetComponent<UISprite>().enabled = false;
						}						
					}
				}
				else if(arr_Stage2_Star[i] == 3 ){
					Transform[] tr = putBell.GetComponentsInChildren<Transform>();
					foreach (Transform t in tr) {
						if(t.name == "bell"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
						}
						if(t.name == "bell2"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
						}
						if(t.name == "bell3"){
							t.gameObject.GetComponent<UISprite>().enabled = true;
						}						
					}
				}
				
				
			}
		}
	}
		
	
}
