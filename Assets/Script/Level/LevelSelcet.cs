/*
 * Handles level selection and scene changes. A clicked button's name such as "3-12" is stored in
 * static fields and split into stage and level numbers, which later calls read. Each scene change
 * writes a target name ("Stage", "Game" or "Story") to Global's loadName and then loads the
 * "Loading" scene. Most state is static, so all instances share it and it survives scene loads.
 * Several methods look up scene objects by name or tag and need them to be present.
 */
using UnityEngine;

public class LevelSelcet : MonoBehaviour 
{
	 public  static string language="CH";
	 public static string loadName;
	 /// <summary>
	 /// Holds a name in "stage-level" form. ChangeStageLevelInfo parses it, so it needs a dash with
	 /// an integer on each side.
	 /// </summary>
	 public static string pressNow_LevelName = string.Empty;
	 public static bool openLevelPanel;
	 public static bool openPlayPanel;
	 public static bool isQuit;
	 public static bool isMoveNext;
	 public static bool forRepaintLevel;
	
	 /// <summary>
	 /// Update acts only while this is false and then sets it back to true, so the lv1/lv2 lookup
	 /// runs once for each reset.
	 /// </summary>
	 private static bool isOpenLevel = true;

	public Animator anim;
	

	public string s,l;

  
	public bool openBomb;
	public bool openStar;
	public bool openLoveOrTime;
	public bool openRandomItem;

	public static string stage;
	public static string level;
	public static int stageInt;
	public static int levelInt;
	public bool isPause;
	public GameObject voiceControll;

	public AudioClip bgmSource;

	public bool isTeachMallItem;

	public int itemTeachIndex;
	

	public GameObject x1;
	public GameObject x2;



	public void GotoScene_Satge () 
	{
		// Music is reset only when leaving a scene other than Start. Time.timeScale is set back to
		// 1 afterwards, undoing any pause that set it to 0.
		if (Application.loadedLevelName != "Start") 
		{
			AudioSource nn = GameObject.Find ("MusicBox").GetComponent<AudioSource> ();
			AudioSource VD = GameObject.Find ("soundVD").GetComponent<AudioSource> ();
			nn.clip = bgmSource;
			nn.volume = PlayerPrefs.GetFloat ("musicVolume");
			nn.pitch = 1f;
			isQuit = true;
		}
		Global.GetInstance ().loadName = "Stage";
		Application.LoadLevel ("Loading");
		Time.timeScale = 1f;
	}
	
	public void GotoScene_Game ()
	{	
		Application.LoadLevel ("Game");
	}

	public void OpenGUI(GameObject ob)
	{
	
			
		ob.SetActive (true);
		
	}

	public void CloseGUI(GameObject ob)
	{
		ob.SetActive(false);
	}

	public void setLevel(GameObject ob)
	{
		pressNow_LevelName = ob.name;
       
		
		ChangeStageLevelInfo();
	}

	public void LoadingGame()
	{

		// Reads s and l from the component on EventControoler, which Update fills from the static
		// numbers. Stage 1 level 1 loads Story instead of Game.
		if (GameObject.Find("EventControoler").GetComponent<LevelSelcet>().s=="1"
			&&GameObject.Find("EventControoler").GetComponent<LevelSelcet>().l=="1")
		{
			Global.GetInstance ().loadName = "Story";
			Application.LoadLevel ("Loading");
		}
		else
		{
			

			Global.GetInstance ().loadName = "Game";
			Application.LoadLevel ("Loading");
		}
	}

	public void RePlayGame ()
	{
		AudioSource nn = GameObject.Find ("MusicBox").GetComponent<AudioSource> ();
		AudioSource VD = GameObject.Find ("soundVD").GetComponent<AudioSource> ();
		nn.clip = bgmSource;
		nn.volume = PlayerPrefs.GetFloat ("musicVolume");
		nn.pitch = 1f;
		Global.GetInstance ().loadName = "Game";
		Application.LoadLevel ("Loading");
	}
	
	public void ChangeStageLevelInfo()
	{
		string[] tempStr;
		
		// For "2-15" this gives stage "2", level "15", stageInt 2 and levelInt 15. A name without
		// a dash throws on index 1, and non-numeric parts make int.Parse throw.
		tempStr = pressNow_LevelName.Split('-');
		
		stage = tempStr[0];
		level = tempStr[1];
		stageInt = int.Parse(tempStr[0]);
		levelInt = int.Parse(tempStr[1]);

	}
	
	public void PlayNextLevel()
	{
		// Re-parses the current name so the counters match it before they are advanced.
		ChangeStageLevelInfo();

		LoadCSV CSVLevel = GameObject.FindGameObjectWithTag ("EventControoler").GetComponent<LoadCSV> ();

		int NumberOfThisStage = CSVLevel.GetLevelNumberOfThisStage (stageInt);
		int AllStageNumber = CSVLevel.GetAllStageNumber ();

		// Moves to the next stage after the last level of a non-final stage, and also after 7-20
		// whatever the CSV counts say. With 20 levels in stage 3, "3-20" becomes "4-1", while
		// "3-5" becomes "3-6".
		if ((levelInt == NumberOfThisStage && stageInt < AllStageNumber)||(stageInt==7&&levelInt==20)) 
		{
			stageInt ++;
			levelInt = 1;

			stage = stageInt.ToString ();
			level = levelInt.ToString ();

			pressNow_LevelName = stage + "-" + level;

			print(pressNow_LevelName);
			isMoveNext = true;
		}
		else 
		{
			levelInt++;

			level = levelInt.ToString ();

			pressNow_LevelName = stage+"-"+level;
			
			// Only the same-stage branch sets these flags; a stage change sets isMoveNext instead.
			openLevelPanel = true;
			openPlayPanel = true;
			
		}
	

		AudioSource nn = GameObject.Find ("MusicBox").GetComponent<AudioSource> ();
		nn.clip = bgmSource;
		nn.volume = PlayerPrefs.GetFloat ("musicVolume");
		nn.pitch = 1f;
		Global.GetInstance ().loadName = "Stage";
		Application.LoadLevel ("Loading");
	}

	public void PauseEventOn () 
	{
		isPause = true;
		Time.timeScale = 0f;
	}
	
	public void PauseEventOff () 
	{
		isPause = false;
		Time.timeScale = 1f;
	}
	
	public void clearAll()
	{
		SaveMyData Save = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<SaveMyData>();

		Save.ClearAllStageRecord ();
	}

	public void OpenLevelNGUI()
	{
		// Creates the Level prefab under World_Panel only if nothing tagged LevelNGUI exists, so
		// repeated calls don't stack copies.
		if (GameObject.FindGameObjectWithTag ("LevelNGUI") == null) 
		{
			GameObject level = (GameObject)Instantiate (Resources.Load ("Level"));
			level.transform.parent = GameObject.FindGameObjectWithTag ("World_Panel").transform;
			level.transform.localPosition = new Vector3 (0, 0, 0);
			level.transform.localScale = new Vector3 (1, 1, 1);
			level.SetActive (true);
		}
	}
	
	public void CloseLevelNGUI()
	{
		GameObject ob = GameObject.FindGameObjectWithTag ("LevelNGUI");

		Destroy (ob,0.5f);
	}

	public void ProducePlayPanel()
	{
		GameObject play = (GameObject)Instantiate (Resources.Load ("Play"));
		play.transform.parent = GameObject.FindGameObjectWithTag ("SecondPanel").transform;
		play.transform.localPosition = new Vector3 (-2.5f, 90, 0);
		play.transform.localScale = new Vector3 (1, 1, 1);
	}


	public void DestroyNGUI(GameObject ob)
	{
		Destroy(ob);
	}

	void Start () 
	{
		stage = "1";
		level = "1";

		
		// The object holding this component is kept across scene loads.
		DontDestroyOnLoad (this);
	}
	
	public void AutoOpenGUI()
	{
		
		// Stage 1 shows x1 and hides x2, and stage 2 does the reverse; other stages change
		// neither. Each is null-checked because the tag lookups can return nothing.
		if(stageInt==1)
		{
			if(x1)
			{
				x1.SetActive(true);
			}
			
			if(x2)
			{
				x2.SetActive(false);
			}
		}
		else if(stageInt==2)
		{
			if(x1)
			{
				x1.SetActive(false);
			}
			
			if(x2)
			{
				x2.SetActive(true);
			}
		}
	}


	
	
	public void changeVoice1(GameObject voice)
	{
		
		
		
	}




	public void changeVoice2()
	{
	

	}

	void Update()
	{
		// Refreshed every frame so that LoadingGame reads the current numbers through s and l.
		s = stageInt.ToString ();
		l = levelInt.ToString ();


		if(isOpenLevel==false)
		{
			x1 = GameObject.FindGameObjectWithTag("lv1");
			x2 = GameObject.FindGameObjectWithTag("lv2");
			
			AutoOpenGUI();
			
			isOpenLevel = true;
		}	


	}
}
