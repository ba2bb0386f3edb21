/*
 * On click, loads the Resources prefab Level under World_Panel, only when no LevelNGUI object
 * exists and this button's stage index equals the parent's current stage.
 */
using UnityEngine;

public class OpenLevelNGUI : MonoBehaviour {
		
	void OnClick () {

		if(GameObject.FindGameObjectWithTag("LevelNGUI")== null&&this.gameObject.GetComponentInChildren<StageLock>().index == GetComponentInParent<Test>().stageNow  ){

				GameObject go = (GameObject)Object.Instantiate(Resources.Load("Level"));
				go.transform.parent = GameObject.FindGameObjectWithTag("World_Panel").transform;
				go.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
				go.transform.localScale = new Vector3(1.0f,1.0f,1.0f);			
				go.SetActive(true);


		}
	

	}
}
