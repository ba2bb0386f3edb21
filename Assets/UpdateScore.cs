/*
 * Runs once a connection is up, is not reconnecting and a Parse user exists, then uploads the bell
 * count and every stored score whose notUpload flag is 1.
 */
using UnityEngine;
using Parse;

public class UpdateScore : MonoBehaviour {

	public MyParse myParse;
	public TestNetwork testNetwork;
	private bool done;

	// Use this for initialization
	void Start () {

		done = false;

	
	}
	
	// Update is called once per frame
	void Update () {
	
		// done is set before uploading, so this runs only once per component lifetime; for
		// example, key notUpload3-12 sends score3-12.
		if (!done&&testNetwork.isConnect&&!testNetwork.isReConnect&&ParseUser.CurrentUser!=null) 
		{
			
			done = true;
			
			myParse.UpdateBellCount(ShowBellCount.BellCount());

			for(int i=1;i<8;i++)
			{
				for(int j=1;j<=20;j++)
				{
					if(PlayerPrefs.GetInt("notUpload"+i.ToString()+"-"+j.ToString())==1)
					{
						myParse.InsertOrUpdateStageScore(i.ToString() + "-" + j.ToString(),PlayerPrefs.GetInt("score" + i.ToString() + "-" + j.ToString()));
					}
					
				}
				
				
			}
			
		}

	}
}
