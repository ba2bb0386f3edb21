/*
 * Shows the items collected in the finished level and adds them to the saved treasure counts.
 * Update waits until MyStage.gameStatus is 6, then runs once, guarded by paintOK: it copies the
 * item list, paints the item slots and saves the counts.
 */
using UnityEngine;
using System.Collections.Generic;
public class PaintMyItem : MonoBehaviour {

	public GameObject LevelNow;
	public GameObject item1pic;
	public GameObject item2pic;
	public GameObject item3pic;
	public GameObject item4pic;
	
	public MyStage sc;
	public SaveMyData sd;
	public List<int> listMyItem;
	
	public bool paintOK = false;
	void Start () {
		sc = this.gameObject.GetComponent<MyStage>();
		
		LevelNow.GetComponent<UILabel>().text = LevelSelcet.pressNow_LevelName;
		
		sd = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<SaveMyData>();
		
	}
	
	
	void Update () {
		if(sc.gameStatus == 6 && !paintOK){
			listMyItem = sc.listMyItem;
			PaintNow();
			SaveMyTreasure();
			paintOK = true;
		}
	}
	public void SaveMyTreasure(){
		for(int i=0; i<listMyItem.Count;i++){
			// Item ids are 1-based, so id 3 updates arr_Treasure[2]. The count rises even on a
			// loss; SetTreasure is called only on a win.
			int index = listMyItem[i]-1;
			sd.arr_Treasure[index]++;
			
			if(sc.isWin){
				sd.SetTreasure(index,1);
			}
			
		}
	}

	
	
	private void PaintNow(){
		for(int i=0;i<listMyItem.Count;i++){
			
			string putItem = string.Empty;
		
			// Ids 1 to 9 get two zeros (7 gives item007) and others get one (12 gives item012);
			// only the first four items get a slot.
			if(listMyItem[i] > 0 && listMyItem[i] <10){
				putItem = "item00"+listMyItem[i];
			}
			else{
				putItem = "item0"+listMyItem[i];
			}
			
			
			if(i == 0 ){
				item1pic.SetActive(true);
				item1pic.GetComponent<UISprite>().spriteName = putItem;
			}
			if(i == 1 ){
				item2pic.SetActive(true);
				item2pic.GetComponent<UISprite>().spriteName = putItem;
			}
			if(i == 2 ){
				item3pic.SetActive(true);
				item3pic.GetComponent<UISprite>().spriteName = putItem;
			}
			if(i == 3 ){
				item4pic.SetActive(true);
				item4pic.GetComponent<UISprite>().spriteName = putItem;
			}
		}		
	}
}
