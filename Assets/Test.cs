/*
 * Drives the stage-select screen by building one island per stage from the CSV count plus a
 * trailing filler island, reading the current stage from the SpringPanel target x, and matching
 * the background sprites to it. It also refreshes the twenty level bricks' labels, bell icons and
 * locks from saved clear and star data. Start first serves the static LevelSelcet request flags
 * and then looks up its collaborators by tag. Update then runs island building, stage detection
 * and brick refresh in that order every frame, so the stageNow set by GetStageInfo feeds
 * SetLevelBrickName in the same frame.
 */
using UnityEngine;


public class Test : MonoBehaviour {

    public GameObject item;
    public GameObject FakeStage;
    public SaveMyData saveSc;
    public UIGrid scoll;
    public LoadCSV CSVsc;
    public int stageNumber;
    public bool isGotStage;
    public float gridValue;
    public GameObject StageLabel;
    public GameObject uisp;
    public GameObject uisp_foreGround;
    public Sprite[] bg5;

    /// <summary>
    /// Current stage, counted from 1. GetStageInfo rewrites it, and it selects the background
    /// sprites, the island art offset and which stage's save data fill the bricks.
    /// </summary>
    public int stageNow = 1;
    /// <summary>
    /// Horizontal spacing of one island, so stage n spans x from -410*(n-1) to -410*n.
    /// </summary>
    private float islandWidth = 410f;

    // Use this for initialization
    void Start () {

        // This can run before the tag lookups below because it needs only the LevelSelcet statics
        // and that component.
        ProduceLevelPlayPanel();

        

        scoll = GameObject.FindGameObjectWithTag("Island").GetComponent<UIGrid>();
        CSVsc = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<LoadCSV>();
        saveSc = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<SaveMyData>();
        StageLabel = GameObject.FindGameObjectWithTag("StageLabel");
        uisp = GameObject.FindGameObjectWithTag("World_Panel");
        uisp_foreGround = GameObject.FindGameObjectWithTag("ForeGround");

    }
	
    private void Update()
    {

        ProduceIsland();
        GetStageInfo();   
        SetLevelBrickName();

    }

    /// <summary>
    /// Acts on request flags set elsewhere as LevelSelcet statics, then clears all three so that
    /// each request is served only once.
    /// </summary>
    private void ProduceLevelPlayPanel()
    {
        LevelSelcet LevelScript = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<LevelSelcet>();

        if (LevelSelcet.openLevelPanel)
        {
            LevelScript.OpenLevelNGUI();
        }
        if (LevelSelcet.openPlayPanel)
        {
            LevelScript.ProducePlayPanel();
        }
        if (LevelSelcet.isMoveNext)
        {
            // A SpringPanel is added if missing, and its target centres island stageInt: for
            // stageInt 2 it is 410/2 - 410*2 = -615, which GetStageInfo maps back to stage 2.
            if (!GetComponent<SpringPanel>()) gameObject.AddComponent<SpringPanel>();
            GetComponent<SpringPanel>().target = new Vector3(islandWidth / 2 - islandWidth * LevelSelcet.stageInt, 0, 0);
        }
        LevelSelcet.openLevelPanel = LevelSelcet.openPlayPanel = LevelSelcet.isMoveNext = false;
    
    }

    /// <summary>
    /// Polls the CSV stage count every frame but builds islands only the first time the count is
    /// positive, after which isGotStage blocks any rebuild even if the count changes.
    /// </summary>
    public void ProduceIsland()
    {
        
        if(CSVsc)
        {
            stageNumber = CSVsc.GetAllStageNumber();

               
        }


        if (stageNumber > 0 && !isGotStage)
        {

            for(int i=1; i<=stageNumber; i++)
            {
                GameObject newBrick = (GameObject)Instantiate(item);
                // Names run stage01 to stage09 and then stage010 for i = 10, because the zero is
                // always added.
                newBrick.transform.name = "stage0" + i;
                newBrick.transform.parent = scoll.transform;
                newBrick.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
                newBrick.transform.localScale = new Vector3(37.0f,35.0f,1.0f);


                // The art index depends on stageNow at build time: with stageNow 1, island i takes
                // bg5[i], so bg5 needs at least stageNow + stageNumber entries.
                newBrick.transform.GetComponent<SpriteRenderer>().sprite = bg5[stageNow + i - 1];
                // Gives each island's StageLock its stage number, counted from 1.
                newBrick.GetComponentInChildren<StageLock>().index = i;                

                // Flags the UIGrid to lay its children out again after this insertion.
                scoll.repositionNow = true;

            }

			//多生出一個NoStage 的島嶼
            GameObject newBrick2 = (GameObject)Instantiate(FakeStage);
            // The filler island gets no name, sprite or index, and it keeps unit scale rather than
            // the 37×35 used for stage islands.
            newBrick2.transform.parent = scoll.transform;
            newBrick2.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            newBrick2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            


            isGotStage = true;
        }
        


    }

    public void GetStageInfo()
    {
        //隨著UIGrid 位置來抓取目前及將到達地島嶼為何
        if(transform.GetComponent<SpringPanel>())
        {
            // Without a SpringPanel, gridValue keeps its previous or inspector value.
            gridValue = transform.GetComponent<SpringPanel>().target.x;
        }

        

        // The loop covers stageNumber+1 slots so the filler island counts as well. The comparisons
        // are strict, so an x exactly on a boundary such as -410, or any x above 0, leaves
        // stageNow unchanged; for example, x = -615 matches i = 2.
        for (int i = 1; i <= stageNumber+1; i++)
        {
            if (gridValue < -islandWidth * (i - 1) && gridValue > -islandWidth * (i))
            {
                stageNow = i;
            }
        }
        

        // Sprite names are built from the stage number, so stage 3 gives bg03_1 and bg03_2.
        uisp.GetComponent<UISprite>().spriteName = "bg0" + stageNow + "_1";
        uisp_foreGround.GetComponent<UISprite>().spriteName = "bg0" + stageNow + "_2";
    }

    /// <summary>
    /// Refreshes up to twenty bricks tagged lv1 to lv20 and skips any tag that finds no object. The
    /// star and clear arrays are indexed by level minus one, so they must hold at least as many
    /// entries as the stage has levels.
    /// </summary>
    public void SetLevelBrickName()
    {

        int thisStageLevelNumber = CSVsc.GetLevelNumberOfThisStage(stageNow);
        int[] thisStageIsClear = saveSc.GetStage_Clear(stageNow);
        int[] thisStageClearStar = saveSc.GetStage_Star(stageNow);
        

        for(int i =1; i<=20 ; i++)
        {
            string SpriteBrickName = "lv" +(i);

            if (GameObject.FindGameObjectWithTag(SpriteBrickName))
            {
                Transform[] allChild = GameObject.FindGameObjectWithTag(SpriteBrickName).GetComponentsInChildren<Transform>();

                foreach (Transform ThisChild in allChild)
                {

                    // Levels past the stage's level count keep whatever label and bells they had,
                    // and only their lock is changed below.
                    if (i <= thisStageLevelNumber)
                    {

                        if (ThisChild.name == "Label")
                        {
                            ThisChild.GetComponent<UILabel>().text = i.ToString();//LevelNumberLabel
                        }

                        // The star count sets how many bells are shown from left to right, and a
                        // value outside 0–3 leaves the bells as they are. The switch runs for
                        // every child but only affects children named bell1, bell2 or bell3.
                        switch (thisStageClearStar[i-1])
                        {

                            case 0:
                                if (ThisChild.name == "bell1")
                                {
                                    ThisChild.transform.GetComponent<UISprite>().enabled = false;//LevelBell1
                                }
                                if (ThisChild.name == "bell2")
                                {
                                    ThisChild.transform.GetComponent<UISprite>().enabled = false;//LevelBell2
                                }
                                if (ThisChild.name == "bell3")
                                {
                                    ThisChild.transform.GetComponent<UISprite>().enabled = false;//LevelBell3
                                }

                                break;

                            case 1:
                                if (ThisChild.name == "bell1")
                                {
                                    ThisChild.transform.GetComponent<UISprite>().enabled = true;//LevelBell1
                                }
                                if (ThisChild.name == "bell2")
                                {
                                    ThisChild.transform.GetComponent<UISprite>().enabled = false;//LevelBell2
                                }
                                if (ThisChild.name == "bell3")
                                {
                                    ThisChild.transform.GetComponent<UISprite>().enabled = false;//LevelBell3
                                }
                                break;
                            

                            case 2:
                                if (ThisChild.name == "bell1")
                                {
                                    ThisChild.transform.GetComponent<UISprite>().enabled = true;//LevelBell1
                                }
                                if (ThisChild.name == "bell2")
                                {
                                    ThisChild.transform.GetComponent<UISprite>().enabled = true;//LevelBell2
                                }
                                if (ThisChild.name == "bell3")
                                {
                                    ThisChild.transform.GetComponent<UISprite>().enabled = false;//LevelBell3
                                }
                                break;

                            case 3:
                                if (ThisChild.name == "bell1")
                                {
                                    ThisChild.transform.GetComponent<UISprite>().enabled = true;//LevelBell1
                                }
                                if (ThisChild.name == "bell2")
                                {
                                    ThisChild.transform.GetComponent<UISprite>().enabled = true;//LevelBell2
                                }
                                if (ThisChild.name == "bell3")
                                {
                                    ThisChild.transform.GetComponent<UISprite>().enabled = true;//LevelBell3
                                }
                                break;
                        }
                    }

                    if (ThisChild.name == "Lock_Background")
                    {

                        // Levels beyond the stage's count are locked, and their collider is turned
                        // on as well so they are blocked.
                        if (i > thisStageLevelNumber)
                        {
                            ThisChild.GetComponent<UISprite>().enabled = true;//Locker
                            ThisChild.GetComponent<BoxCollider>().enabled = true;//Collider

                        }
                        else if (i <= thisStageLevelNumber)
                        {
                            // The first level of stage 1 is always open.
                            if (stageNow == 1 && i == 1)
                            {
                                ThisChild.GetComponent<UISprite>().enabled = false;//Locker
                                ThisChild.GetComponent<BoxCollider>().enabled = false;//Locker

                            }
                            else if (i > 1)
                            {
                                
                                // Any other level opens when the previous level's clear flag
                                // equals 1, so level 5 checks entry 3.
                                if (thisStageIsClear[i - 2] == 1)
                                {
                                    ThisChild.GetComponent<UISprite>().enabled = false;//Locker
                                    ThisChild.GetComponent<BoxCollider>().enabled = false;//Locker
                                }
                                else
                                {
                                    ThisChild.GetComponent<UISprite>().enabled = true;//Locker  
                                    ThisChild.GetComponent<BoxCollider>().enabled = true;//Locker
                                }

                            }
                            else if (i == 1)
                            {
                                
                                // The first level of a later stage opens when the last level of
                                // the previous stage is cleared: if stage 2 has 20 levels, stage
                                // 3's first brick reads entry 19 of stage 2's clear array.
                                int[] lastStageIsClear = saveSc.GetStage_Clear(stageNow - 1);

                                int isClear = lastStageIsClear[CSVsc.GetLevelNumberOfThisStage(stageNow - 1) - 1];

                                if (isClear == 1)
                                {
                                    ThisChild.GetComponent<UISprite>().enabled = false;//Locker
                                    ThisChild.GetComponent<BoxCollider>().enabled = false;//Locker

                                }
                                else
                                {
                                    ThisChild.GetComponent<UISprite>().enabled = true;//Locker  
                                    ThisChild.GetComponent<BoxCollider>().enabled = true;//Locker

                                }

                            }
                        }
                    }

                    


                }





            }

            

        }
 


    }

    /// <summary>
    /// Turns a brick name such as lv7 into level 7 and publishes the stage, the level and a label
    /// like 2-7 through LevelSelcet statics. The stage comes from the Test on the Island-tagged
    /// object rather than from this instance. int.Parse throws if anything other than digits
    /// remains after lv is removed.
    /// </summary>
    public void SetLevelName(GameObject ob)
    {

        string longLevelName = ob.name;
        longLevelName = longLevelName.Replace("lv", string.Empty);
        int sNow = GameObject.FindGameObjectWithTag("Island").GetComponent <Test> ().stageNow;

        LevelSelcet.pressNow_LevelName = sNow + "-" + longLevelName;
        LevelSelcet.stageInt = sNow;
        LevelSelcet.levelInt = int.Parse(longLevelName);
    }

    

}
