/*
 * Every frame, writes stage-level text such as 2-5 into the Label child of each brick tagged lv1
 * to lv20, using stageNow from the Test on the TestSc-tagged object.
 */
using UnityEngine;

public class levelnfoPaint : MonoBehaviour {


	public Test TestSc;
	
	// Use this for initialization
	void Start () {
	
		TestSc = GameObject.FindGameObjectWithTag ("TestSc").GetComponent<Test> ();

	}
	
	// Update is called once per frame
	void Update () {
	
		SetUILabel ();

	}

	public void SetUILabel()
	{
		for (int i = 1; i <= 20; i++)
		{
			string SpriteBrickName = "lv" +(i);
			
			
			Transform[] allChild = GameObject.FindGameObjectWithTag(SpriteBrickName).GetComponentsInChildren<Transform>();
				
				foreach (Transform ThisChild in allChild)
				{

					if (ThisChild.name=="Label")
					{
						print("label");
						ThisChild.GetComponent<UILabel>().text = TestSc.stageNow + "-" +i;//LevelNumberLabel
					}


								
				}
			
				



		}


	}

}
