/*
 * Decides whether a level is won or lost from its one or two goal rules, and shows the result.
 * Once MyStage reports its data as read, Update parses the rule names and numbers into limit slots
 * through SetCondition. After that, each frame it copies MyStage's counters into the fields below,
 * turns them into pass flags with ClearCondition1 and ClearCondition2, redraws the goal icons and
 * progress text, and starts a DetectLevelClear run. That coroutine compares the number of passed
 * flags with the rule count once PlayerSC.got is true, then calls LevelClear or LevelFail. Those
 * two share dealWithEND and isVoicePlay so their end-screen work and sound happen once, and
 * GetBellAndPinat shows the bell rating and saves progress.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MyScore : MonoBehaviour
{
	/// <summary>
	/// Prefabs instantiated once at the end of a level, as children of the object tagged SoundBox.
	/// </summary>
	public GameObject sound_clear;
	public GameObject sound_fail;

	/// <summary>
	/// Set by LevelClear or LevelFail after the result panel is shown; while true, both skip their
	/// sound, panel and time-stop steps.
	/// </summary>
	public bool dealWithEND = false;
	/// <summary>
	/// Set by DetectLevelClear before its 0.5 second wait; this is separate from
	/// levelScript.isGameOver, which LevelClear and LevelFail set.
	/// </summary>
	public bool isGameOver = false; // 確定遊戲結束

	/// <summary>
	/// Result UI: LoseWin_NGUI is the shared parent, and Win_Panel or LOSE_Panel is switched on
	/// beside it.
	/// </summary>
	public GameObject LoseWin_NGUI;
	public GameObject Win_Panel;
	public GameObject LOSE_Panel;
	
	/// <summary>
	/// Bell icons and rating texts; GetBellAndPinat turns on as many bells as Bell25_Nnumber (0 to
	/// 3) and exactly one matching text.
	/// </summary>
	public GameObject bell01;
	public GameObject bell02;
	public GameObject bell03;
	
	public GameObject clearText_Congratuation;
	public GameObject clearText_GoodJob;
	public GameObject clearText_Excellent;
	
	/// <summary>
	/// Counters below are overwritten every Update from MyStage; values set here or in the
	/// inspector do not survive the first frame.
	/// </summary>
	public int blueGem_Number = 0;
	public int greenGem_Number = 0;
	public int redGem_Number = 0;
	public int silverGem_Number = 0;
	public int goldGem_Number = 0;
	public int love_Number = 0;
	public int hourGlass_Number = 0;
	public int star1_Number = 0;
	public int star2_Number = 0;
	public int star3_Number = 0;
	/// <summary>
	/// Both condition lists and both limit lists have 22 slots indexed by rule kind: 0-3 the four
	/// brick kinds, 4 clear all non-black blocks, 5 any gem, 6-10 blue, green, red, silver and gold
	/// gems, 11-13 bubbles, webs and fans to break, 14 hearts or hourglasses, 15-17 the three
	/// stars, 18 treasure, 19-21 bubbles, webs and fans that must not be broken. Slots whose limit
	/// is -1 are never updated and stay false, so DetectLevelClear counts only active rules.
	/// </summary>
	public List<bool> listCondition1 = new List<bool>(); // 通過
	public List<bool> listCondition2 = new List<bool>(); // 通過
	/// <summary>
	/// A limit of -1 marks an inactive slot; Start fills every slot with -1, and SetCondition
	/// writes a real limit into one slot per list.
	/// </summary>
	public List<int> listLimit1 = new List<int>();
	public List<int> listLimit2 = new List<int>();
	/// <summary>
	/// Update fills Brick1 to Brick4 from MyStage's soil, rock, red and black counts, which feed
	/// slots 0-3.
	/// </summary>
	public int Brick1_Nnumber = 0;
    public int Brick2_Nnumber = 0;
    public int Brick3_Nnumber = 0;
    public int Brick4_Nnumber = 0;
    public int Brick5_Nnumber = 0;
    public int Brick6_Nnumber = 0;
    public int Brick7_Nnumber = 0;
    public int Brick8_Nnumber = 0;
    public int Brick9_Nnumber = 0;
    public int Brick10_Nnumber = 0;
    public int Brick11_Nnumber = 0;
    public int Brick12_Nnumber = 0;
    public int Brick13_Nnumber = 0;
    public int Brick14_Nnumber = 0;
    public int Brick15_Nnumber = 0;
    public int Brick16_Nnumber = 0;
    public int Brick17_Nnumber = 0;
    public int Brick18_Nnumber = 0;
    public int Brick19_Nnumber = 0;
    /// <summary>
    /// Treasure feeds slot 18; Bob21 feeds slots 11 and 19, SpiderSilk22 feeds slots 12 and 20, and
    /// the two fan counts are summed for slots 13 and 21.
    /// </summary>
    public int Treasure20_Nnumber = 0;
    public int Bob21_Nnumber = 0;
    public int SpiderSilk22_Nnumber = 0;
    public int FanR23_Nnumber = 0;
    public int FanL24_Nnumber = 0;
    /// <summary>
    /// Bell count from MyStage; LevelClear passes it back to MyStage and GetBellAndPinat uses it
    /// for the rating and the saved star value.
    /// </summary>
    public int Bell25_Nnumber = 0;
	
	/// <summary>
	/// Becomes true once the rule lists have been read and passed to SetCondition, so the parsing
	/// happens only once.
	/// </summary>
	public bool isGotData = false;
	public MyMusic musicScript;
	public PlayerSC playerScript;
	public MyStage levelScript;

	/// <summary>
	/// After the first read, these refer to MyStage's own rule lists rather than copies; entry i of
	/// listNumber is the number text for the rule named in entry i of listName.
	/// </summary>
	public List<string> listName = new List<string>();
	public List<string> listNumber = new List<string>();

	/// <summary>
	/// Slot 0 of listName drives con1_pic and con1_text, and slot 1 drives the con2 pair.
	/// </summary>
	public GameObject con1_pic;
	public GameObject con2_pic;
	public GameObject con1_text;
	public GameObject con2_text;

	/// <summary>
	/// TimeMode selects the timer branch in DetectLevelClear, the out-of-time text in LevelFail,
	/// and the hourglass counter for slot 14 instead of hearts.
	/// </summary>
	public bool TimeMode = false;
	public bool LifeMode = false;
	
	/// <summary>
	/// Increased only by LevelFail through ShowTextTimerIns; the out-of-time or out-of-move text
	/// stays up until it passes 2.
	/// </summary>
	public float showTextTimer = 0.0f;
	public bool isShowText = false;
	
	public GameObject text_outOfTime;
	public GameObject text_outOfMove;
	public GameObject Text_NGUI;
	public GameObject CoverPanel_NGUI;

	/// <summary>
	/// isVoicePlay lets only one end sound be created.
	/// </summary>
	public bool isVoicePlay = false;
	/// <summary>
	/// isOutOfLimit is set when a failure comes from an unmet rule rather than from running out of
	/// time or steps, so LevelFail skips the out-of-time or out-of-move line.
	/// </summary>
	public bool isOutOfLimit = false;
	/// <summary>
	/// isBellSaved is set after the first save in GetBellAndPinat, so repeated clear checks do not
	/// write the save data again.
	/// </summary>
	public bool isBellSaved = false;
	public SaveMyData saveScript;
	
	/// <summary>
	/// Adds 1.2 times the frame time. At 60 frames per second each call adds about 0.02, so around
	/// 100 calls are needed before LevelFail gets past its 2-unit text delay.
	/// </summary>
	public void ShowTextTimerIns()
	{
		showTextTimer += Time.deltaTime * 1.2f;
	}
	
	/// <summary>
	/// Records the win and the bell count on MyStage on every call. Only the first call, while
	/// dealWithEND is false, plays the sound, shows the win panel and stops time.
	/// </summary>
	public void LevelClear()
	{
		levelScript.isWin = true;
		levelScript.bellNumber = Bell25_Nnumber;
		
		if(dealWithEND == false)
		{
			if(isVoicePlay == false)
			{
				// Needs an object tagged SoundBox in the scene, because the new sound is parented
				// to it.
				GameObject clearSound = (GameObject)Instantiate(sound_clear,gameObject.transform.position,Quaternion.identity);
				clearSound.transform.parent = GameObject.FindGameObjectWithTag("SoundBox").transform;
				isVoicePlay = true;
			}
		
			levelScript.isGameOver = true;
			LoseWin_NGUI.SetActive(true);
			Win_Panel.SetActive(true);
			dealWithEND = true;
			// Once timeScale is 0, DetectLevelClear runs that are still waiting in WaitForSeconds
			// stop advancing, because that wait uses scaled time.
			Time.timeScale = 0;
		}
	}	
	
	/// <summary>
	/// Works in two stages across repeated calls. Each call shows the cover panel and adds to
	/// showTextTimer. Until the timer passes 2, the call shows the out-of-time or out-of-move text
	/// and returns. A later call hides that text, shows the lose panel and stops time. The repeated
	/// calls come from the DetectLevelClear runs that Update starts each frame while the failing
	/// state lasts.
	/// </summary>
	public void LevelFail()
	{
		CoverPanel_NGUI.SetActive(true);
		ShowTextTimerIns();
		
		levelScript.isWin = false;
		
		if(dealWithEND == false)
		{
			if(isVoicePlay == false)
			{
				GameObject failSound = (GameObject)Instantiate(sound_fail,gameObject.transform.position,Quaternion.identity);
				failSound.transform.parent = GameObject.FindGameObjectWithTag("SoundBox").transform;
				isVoicePlay = true;
			}
		
			levelScript.isGameOver = true;
			
			// Text_NGUI is shown in both modes. The specific out-of-time or out-of-move line is
			// added only when the failure was not caused by an unmet rule.
			if(TimeMode == true) // 時間模式
			{
				Text_NGUI.SetActive(true);
				if(isOutOfLimit == false)
				text_outOfTime.SetActive(true);
			}
			else // 步數模式
			{
				Text_NGUI.SetActive(true);
				if(isOutOfLimit == false)
				text_outOfMove.SetActive(true);
			}
			
			// Example: if the first call leaves the timer at 0.02, this returns. Only after the
			// timer exceeds 2 do the later calls reach the lose panel below.
			if(showTextTimer <= 2 )
				return;
				
			if(TimeMode == true) // 時間模式
			{
				Text_NGUI.SetActive(false);
				text_outOfTime.SetActive(false);
			}
			else // 步數模式
			{
				Text_NGUI.SetActive(false);
				text_outOfMove.SetActive(false);
			}
		
			LoseWin_NGUI.SetActive(true);
			LOSE_Panel.SetActive(true);
			Time.timeScale = 0;
			dealWithEND = true;
		}
	}
	
	/// <summary>
	/// Sum of the five gem colours, used by slot 5 and its progress text; for example, 2 blue plus
	/// 1 gold gives 3.
	/// </summary>
	public int getAllGemNumber()
	{
		int number = 0;
		number = blueGem_Number + greenGem_Number + redGem_Number + silverGem_Number + goldGem_Number;
		return number;
	}
	
	/// <summary>
	/// Counts the true flags in both condition lists. Since inactive slots stay false, this count
	/// equals the number of satisfied rules, which is then compared with listName.Count. Nothing is
	/// decided until PlayerSC.got is true. Each ending waits 0.5 seconds of scaled time before
	/// calling LevelClear or LevelFail.
	/// </summary>
	public IEnumerator DetectLevelClear()
	{
		int number = 0;
		bool flag = true; // true 達成
		
		for(int i = 0; i < listCondition1.Count; i++)
		{
			if(listCondition1[i]==flag)
				number+=1;
		}
		
		for(int j = 0; j < listCondition2.Count; j++)
		{
			if(listCondition2[j]==flag)
				number+=1;
		}

		// Stays false when no PlayerSC was found, so no result is decided.
		bool arrived = false;

		if(playerScript)
		{
			arrived = playerScript.got;
		}

		if(arrived == true) // 已經到達終點
		{
		
			if(TimeMode == true) // 時間模式
			{
				// Timer is truncated toward zero by the cast, so a fractional remainder counts as
				// the whole second below it.
				int timeLeft = (int)playerScript.Timer;
				
				// True if either rule slot holds a must-not-break rule, which changes what ends
				// the level. Example: with "no bubbles" active, the level can only clear when time
				// runs out with every rule still passing; while time remains, any unmet rule ends
				// it as a failure.
				if(
					listLimit2[19] != -1 ||
					listLimit2[20] != -1 ||
					listLimit2[21] != -1 ||
					listLimit1[19] != -1 ||
					listLimit1[20] != -1 ||
					listLimit1[21] != -1
				)
				{
					// Example: a Timer of -0.5 casts to 0 and gives 1, so time is not yet up; a
					// Timer of -1.0 casts to -1 and gives 0, so time is up.
					if(timeLeft + 1 <= 0) // 時間到達
					{
						// The number > 0 test keeps a level with no rules from clearing when the
						// counts 0 and 0 match.
						if(number == listName.Count && number > 0)
						{
							isGameOver = true;
							GetBellAndPinat();
							musicScript.musicStatus = false;
							yield return new WaitForSeconds(0.5f);
							LevelClear();
						}
					}
					else // 時間內
					{
						if(number < listName.Count)
						{
							// Marks the failure as rule-based, so LevelFail does not show the
							// out-of-time line.
							isOutOfLimit = true;
							isGameOver = true;
							musicScript.musicStatus = false;
							yield return new WaitForSeconds(0.5f);
							LevelFail();
						}
					}
				}
				else
				{
					// Without a must-not-break rule, meeting every rule clears at once; otherwise
					// running out of time fails.
					if(number == listName.Count && number > 0)
					{
						isGameOver = true;
						GetBellAndPinat();
						musicScript.musicStatus = false;
						yield return new WaitForSeconds(0.5f);
						LevelClear();
					}
					else if(timeLeft + 1 <= 0)
					{
						isGameOver = true;
						musicScript.musicStatus = false;
						yield return new WaitForSeconds(0.5f);
						LevelFail();
					}
				}


			}
			else // 步數模式
			{
				// Defaults to 0 when there is no player script, which takes the out-of-steps
				// failure branch.
				int lifeLeft = 0;
				if(playerScript)
				{
					lifeLeft = playerScript.life;
				}

				// Running out of steps fails regardless of the rules. isOutOfLimit is left false
				// here, so LevelFail shows the out-of-move text.
				if(lifeLeft<= 0) // 步數到達 
				{
					isGameOver = true;
					musicScript.musicStatus = false;
					yield return new WaitForSeconds(0.5f);
					LevelFail();
				}
				else // 步數內
				{
					// With a must-not-break rule active, this branch only checks for failure: any
					// unmet rule fails the level with isOutOfLimit set.
					if(
						listLimit2[19] != -1 ||
						listLimit2[20] != -1 ||
						listLimit2[21] != -1 ||
						listLimit1[19] != -1 ||
						listLimit1[20] != -1 ||
						listLimit1[21] != -1
					)
					{
						if(number < listName.Count)
						{
							isOutOfLimit = true;
							isGameOver = true;
							musicScript.musicStatus = false;
							yield return new WaitForSeconds(0.5f);
							LevelFail();
						}
					}
					else
					{
						// Without must-not-break rules, every rule passing clears the level while
						// steps remain.
						if(number == listName.Count && number > 0)
						{
							isGameOver = true;
							GetBellAndPinat();
							musicScript.musicStatus = false;
							yield return new WaitForSeconds(0.5f);
							LevelClear();
						}
					}


				}
			}
		}
	}
	
	/// <summary>
	/// Sets the bell icons and rating text for bell counts 0 to 3; any other count leaves them as
	/// they were. On the first call only, it raises the saved star value, stores a new best score
	/// and marks the level cleared.
	/// </summary>
	public void GetBellAndPinat()
	{
		if(Bell25_Nnumber == 0)
		{
			bell01.SetActive(false);
			bell02.SetActive(false);
			bell03.SetActive(false);
			
			clearText_Congratuation.SetActive(false);
			clearText_GoodJob.SetActive(false);
			clearText_Excellent.SetActive(false);
			
		}
		else if(Bell25_Nnumber == 1) // 過關
		{
			bell01.SetActive(true);
			bell02.SetActive(false);
			bell03.SetActive(false);
			
			clearText_Congratuation.SetActive(true);
			clearText_GoodJob.SetActive(false);
			clearText_Excellent.SetActive(false);
		}
		else if(Bell25_Nnumber == 2)
		{
			bell01.SetActive(true);
			bell02.SetActive(true);
			bell03.SetActive(false);
			
			clearText_Congratuation.SetActive(false);
			clearText_GoodJob.SetActive(true);
			clearText_Excellent.SetActive(false);
		}
		else if(Bell25_Nnumber == 3)
		{
			bell01.SetActive(true);
			bell02.SetActive(true);
			bell03.SetActive(true);
			
			clearText_Congratuation.SetActive(false);
			clearText_GoodJob.SetActive(false);
			clearText_Excellent.SetActive(true);
			
		}
		
		// Runs once per level; the flag at the end stops later clear checks from writing again.
		if(isBellSaved == false)
		{
			// 存小鈴鐺 & 存過關 & 記錄最好成績
			
			int[] my_bell = saveScript.GetStage_Star(LevelSelcet.stageInt);
				
			// Stage stars come back as one array per stage, and levelInt starts at 1, so level 1
			// reads element 0.
			int past_bell = my_bell[LevelSelcet.levelInt - 1];
	
			// Writes only an improvement: with 2 bells saved, 3 is stored but 1 or 2 leaves the
			// save unchanged.
			if(Bell25_Nnumber > past_bell)
				saveScript.SetStage_Star(LevelSelcet.stageInt,LevelSelcet.levelInt,Bell25_Nnumber);
			
			// 最好成績 (上傳前 notUpload = 1)
			
			string levelName = LevelSelcet.stageInt + "-" + LevelSelcet.levelInt;
			// Reads the total from the LoadScore component on the object named ScoreData, which
			// must be in the scene.
			int my_score = GameObject.Find("ScoreData").GetComponent<LoadScore>().totalScore;
			
			// Example: for stage 2, level 5 the key is "score2-5". PlayerPrefs.GetInt returns 0
			// for a missing key, so the first positive score is always stored.
			if(my_score > PlayerPrefs.GetInt("score" + levelName))
			{
				PlayerPrefs.SetInt("score" + levelName, my_score);
				// Sets the matching notUpload flag to 1 whenever a new best is written.
				PlayerPrefs.SetInt("notUpload" + levelName, 1);
			}
			
			// 過關
			saveScript.SetStage_Clear(LevelSelcet.stageInt,LevelSelcet.levelInt);

		
			isBellSaved = true;	
		}
		


	}
	
	/// <summary>
	/// Sets the pass flag for the first rule's active slot from the current counters; slots with
	/// limit -1 are skipped. Most slots pass when the count reaches the limit, but the
	/// must-not-break slots 19-21 pass only while the count stays below it. Because it runs every
	/// frame, a flag can turn back to false.
	/// </summary>
	public void ClearCondition1()
	{
		// 清光磚塊

		if(listLimit1[0] != -1)
		{
			// Example: with a limit of 3, Brick1 at 2 gives false and at 3 gives true.
			if(Brick1_Nnumber >= listLimit1[0])
				listCondition1[0] = true;
			if(Brick1_Nnumber < listLimit1[0])
				listCondition1[0] = false;
		}
		if(listLimit1[1] != -1)
		{
			if(Brick2_Nnumber >= listLimit1[1])
				listCondition1[1] = true;
			if(Brick2_Nnumber < listLimit1[1])
				listCondition1[1] = false;
		}
		if(listLimit1[2] != -1)
		{
			if(Brick3_Nnumber >= listLimit1[2])
				listCondition1[2] = true;
			if(Brick3_Nnumber< listLimit1[2])
				listCondition1[2] = false;
		}
		if(listLimit1[3] != -1)
		{
			if(Brick4_Nnumber >= listLimit1[3])
				listCondition1[3] = true;
			if(Brick4_Nnumber < listLimit1[3])
				listCondition1[3] = false;
		}
		if(listLimit1[4] != -1)
		{
			// The limit value here only marks the slot as active; the slot passes only when
			// MyStage reports zero remaining non-black blocks.
			if(levelScript.getAllBlockWithoutBlack() == 0)
				listCondition1[4] = true;
			else if(levelScript.getAllBlockWithoutBlack() > 0)
				listCondition1[4] = false;
		}
		
		// 收集寶石

		if(listLimit1[5] != -1)
		{
			// Any mix of colours counts toward this slot, using the summed gem total.
			if(getAllGemNumber() >= listLimit1[5])
				listCondition1[5] = true;
			else if(getAllGemNumber() < listLimit1[5])
				listCondition1[5] = false;
		}
		if(listLimit1[6] != -1)
		{
			if(blueGem_Number >= listLimit1[6])
				listCondition1[6] = true;
			else if(blueGem_Number < listLimit1[6])
				listCondition1[6] = false;
		}
		if(listLimit1[7] != -1)
		{	
			if(greenGem_Number >= listLimit1[7])
				listCondition1[7] = true;
			else if(greenGem_Number < listLimit1[7])
				listCondition1[7] = false;	
		}
		if(listLimit1[8] != -1)
		{			
			if(redGem_Number >= listLimit1[8])
				listCondition1[8] = true;
			else if(redGem_Number < listLimit1[8])
				listCondition1[8] = false;
		}
		if(listLimit1[9] != -1)
		{
			if(silverGem_Number >= listLimit1[9])
				listCondition1[9] = true;
			else if(silverGem_Number < listLimit1[9])
				listCondition1[9] = false;
		}
		if(listLimit1[10] != -1)
		{
			if(goldGem_Number >= listLimit1[10])
				listCondition1[10] = true;
			else if(goldGem_Number < listLimit1[10])
				listCondition1[10] = false;
		}

		// 障礙物跟道具
		
		if(listLimit1[11] != -1)
		{
			if(Bob21_Nnumber >= listLimit1[11])
				listCondition1[11] = true;
			else if(Bob21_Nnumber < listLimit1[11])
				listCondition1[11] = false;
		}
		if(listLimit1[12] != -1)
		{
			if(SpiderSilk22_Nnumber >= listLimit1[12])
				listCondition1[12] = true;
			else if(SpiderSilk22_Nnumber < listLimit1[12])
				listCondition1[12] = false;
		}
		if(listLimit1[13] != -1)
		{
			// Right and left fans are added together, so one fan of each kind counts as 2.
			if((FanR23_Nnumber + FanL24_Nnumber) >= listLimit1[13])
				listCondition1[13] = true;
			else if((FanR23_Nnumber + FanL24_Nnumber) < listLimit1[13])
				listCondition1[13] = false;
		}
		
		// 吃到愛心 : 時間模式下指的是沙漏 , 其他指的是愛心數
		
		if(listLimit1[14] != -1)
		{
			// The same slot tracks hourglasses in time mode and hearts otherwise, matching the
			// icon choice in ShowConditionText.
			if(TimeMode == true)
			{
				if(hourGlass_Number >= listLimit1[14])
					listCondition1[14] = true;
				else if(hourGlass_Number < listLimit1[14])
					listCondition1[14] = false;	
			}
			else
			{
				if(love_Number >= listLimit1[14])
					listCondition1[14] = true;
				else if(love_Number < listLimit1[14])
					listCondition1[14] = false;
			}		
		}
		
		// 吃到星星
		
		if(listLimit1[15] != -1)
		{
			if(star1_Number >= listLimit1[15])
				listCondition1[15] = true;
			else if(star1_Number < listLimit1[15])
				listCondition1[15] = false;
		}
		if(listLimit1[16] != -1)
		{
			if(star2_Number >= listLimit1[16])
				listCondition1[16] = true;
			else if(star2_Number < listLimit1[16])
				listCondition1[16] = false;
		}
		if(listLimit1[17] != -1)
		{
			if(star3_Number >= listLimit1[17])
				listCondition1[17] = true;
			else if(star3_Number < listLimit1[17])
				listCondition1[17] = false;
		}
		// 吃到寶箱	
		
		if(listLimit1[18] != -1)
		{
			if(Treasure20_Nnumber >= listLimit1[18])
				listCondition1[18] = true;
			else if(Treasure20_Nnumber < listLimit1[18])
				listCondition1[18] = false;
		}
		
		// 不可碰到的泡泡 蜘蛛網 風扇
		
		if(listLimit1[19] != -1)
		{
			// Inverted test: with a limit of 1, zero bubbles passes and the first bubble fails the
			// rule.
			if(Bob21_Nnumber < listLimit1[19])
				listCondition1[19] = true;
			else if(Bob21_Nnumber >= listLimit1[19])
				listCondition1[19] = false;
		}	
		if(listLimit1[20] != -1)
		{
			if(SpiderSilk22_Nnumber < listLimit1[20])
				listCondition1[20] = true;
			else if(SpiderSilk22_Nnumber >= listLimit1[20])
				listCondition1[20] = false;
		}
		
		if(listLimit1[21] != -1)
		{
			if((FanR23_Nnumber + FanL24_Nnumber) < listLimit1[21])
				listCondition1[21] = true;
			else if((FanR23_Nnumber + FanL24_Nnumber) >= listLimit1[21])
				listCondition1[21] = false;
		}
	}
	
	/// <summary>
	/// Same checks as ClearCondition1, applied to the second rule's slots in listLimit2 and
	/// listCondition2.
	/// </summary>
	public void ClearCondition2()
	{
		// 清光磚塊

		if(listLimit2[0] != -1)
		{
			if(Brick1_Nnumber >= listLimit2[0])
				listCondition2[0] = true;
			if(Brick1_Nnumber < listLimit2[0])
				listCondition2[0] = false;
		}
		if(listLimit2[1] != -1)
		{
			if(Brick2_Nnumber >= listLimit2[1])
				listCondition2[1] = true;
			if(Brick2_Nnumber < listLimit2[1])
				listCondition2[1] = false;
		}
		if(listLimit2[2] != -1)
		{
			if(Brick3_Nnumber >= listLimit2[2])
				listCondition2[2] = true;
			if(Brick3_Nnumber< listLimit2[2])
				listCondition2[2] = false;
		}
		if(listLimit2[3] != -1)
		{
			if(Brick4_Nnumber >= listLimit2[3])
				listCondition2[3] = true;
			if(Brick4_Nnumber < listLimit2[3])
				listCondition2[3] = false;
		}
		if(listLimit2[4] != -1)
		{
			if(levelScript.getAllBlockWithoutBlack() == 0)
				listCondition2[4] = true;
			else if(levelScript.getAllBlockWithoutBlack() > 0)
				listCondition2[4] = false;
		}
		
		// 收集寶石

		if(listLimit2[5] != -1)
		{
			if(getAllGemNumber() >= listLimit2[5])
				listCondition2[5] = true;
			else if(getAllGemNumber() < listLimit2[5])
				listCondition2[5] = false;
		}
		if(listLimit2[6] != -1)
		{
			if(blueGem_Number >= listLimit2[6])
				listCondition2[6] = true;
			else if(blueGem_Number < listLimit2[6])
				listCondition2[6] = false;
		}
		if(listLimit2[7] != -1)
		{	
			if(greenGem_Number >= listLimit2[7])
				listCondition2[7] = true;
			else if(greenGem_Number < listLimit2[7])
				listCondition2[7] = false;	
		}
		if(listLimit2[8] != -1)
		{			
			if(redGem_Number >= listLimit2[8])
				listCondition2[8] = true;
			else if(redGem_Number < listLimit2[8])
				listCondition2[8] = false;
		}
		if(listLimit2[9] != -1)
		{
			if(silverGem_Number >= listLimit2[9])
				listCondition2[9] = true;
			else if(silverGem_Number < listLimit2[9])
				listCondition2[9] = false;
		}
		if(listLimit2[10] != -1)
		{
			if(goldGem_Number >= listLimit2[10])
				listCondition2[10] = true;
			else if(goldGem_Number < listLimit2[10])
				listCondition2[10] = false;
		}

		// 障礙物跟道具
		
		if(listLimit2[11] != -1)
		{
			if(Bob21_Nnumber >= listLimit2[11])
				listCondition2[11] = true;
			else if(Bob21_Nnumber < listLimit2[11])
				listCondition2[11] = false;
		}
		if(listLimit2[12] != -1)
		{
			if(SpiderSilk22_Nnumber >= listLimit2[12])
				listCondition2[12] = true;
			else if(SpiderSilk22_Nnumber < listLimit2[12])
				listCondition2[12] = false;
		}
		if(listLimit2[13] != -1)
		{
			if((FanR23_Nnumber + FanL24_Nnumber) >= listLimit2[13])
				listCondition2[13] = true;
			else if((FanR23_Nnumber + FanL24_Nnumber) < listLimit2[13])
				listCondition2[13] = false;
		}
		
		// 吃到愛心 : 時間模式下指的是沙漏 , 其他指的是愛心數
		
		if(listLimit2[14] != -1)
		{
			if(TimeMode == true)
			{
				if(hourGlass_Number >= listLimit2[14])
					listCondition2[14] = true;
				else if(hourGlass_Number < listLimit2[14])
					listCondition2[14] = false;	
			}
			else
			{
				if(love_Number >= listLimit2[14])
					listCondition2[14] = true;
				else if(love_Number < listLimit2[14])
					listCondition2[14] = false;
			}		
		}
		
		// 吃到星星
		
		if(listLimit2[15] != -1)
		{
			if(star1_Number >= listLimit2[15])
				listCondition2[15] = true;
			else if(star1_Number < listLimit2[15])
				listCondition2[15] = false;
		}
		if(listLimit2[16] != -1)
		{
			if(star2_Number >= listLimit2[16])
				listCondition2[16] = true;
			else if(star2_Number < listLimit2[16])
				listCondition2[16] = false;
		}
		if(listLimit2[17] != -1)
		{
			if(star3_Number >= listLimit2[17])
				listCondition2[17] = true;
			else if(star3_Number < listLimit2[17])
				listCondition2[17] = false;
		}
		// 吃到寶箱	
		
		if(listLimit2[18] != -1)
		{
			if(Treasure20_Nnumber >= listLimit2[18])
				listCondition2[18] = true;
			else if(Treasure20_Nnumber < listLimit2[18])
				listCondition2[18] = false;
		}
		
		// 不可碰到的泡泡 蜘蛛網 風扇
		
		if(listLimit2[19] != -1)
		{
			if(Bob21_Nnumber < listLimit2[19])
				listCondition2[19] = true;
			else if(Bob21_Nnumber >= listLimit2[19])
				listCondition2[19] = false;
		}	
		if(listLimit2[20] != -1)
		{
			if(SpiderSilk22_Nnumber < listLimit2[20])
				listCondition2[20] = true;
			else if(SpiderSilk22_Nnumber >= listLimit2[20])
				listCondition2[20] = false;
		}
		
		if(listLimit2[21] != -1)
		{
			if((FanR23_Nnumber + FanL24_Nnumber) < listLimit2[21])
				listCondition2[21] = true;
			else if((FanR23_Nnumber + FanL24_Nnumber) >= listLimit2[21])
				listCondition2[21] = false;
		}
	}

	/// <summary>
	/// Finds the music, level and player components by tag, so objects tagged MusicBox,
	/// LevelManager and Player must exist. saveScript is assigned only when an object tagged
	/// EventControoler is present.
	/// </summary>
	public void Start () 
	{
		isVoicePlay = false;
		musicScript = GameObject.FindGameObjectWithTag("MusicBox").GetComponent<MyMusic>();
		musicScript.musicStatus = true;
		levelScript = GameObject.FindGameObjectWithTag("LevelManager").GetComponent<MyStage>();
		playerScript = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerSC>();
		
		if(GameObject.FindGameObjectWithTag("EventControoler"))
		saveScript = GameObject.FindGameObjectWithTag("EventControoler").GetComponent<SaveMyData>();
		
		isGameOver = false;
		// Time is restored to normal speed here because LevelClear and LevelFail leave timeScale
		// at 0.
		Time.timeScale = 1;
		
		// 初始化
		
		for(int s = 0 ; s < 22 ; s ++)
		{
			listCondition1.Add(false);
			listCondition2.Add(false);
			listLimit1.Add(-1);
			listLimit2.Add(-1);
		}
	}

	/// <summary>
	/// Order matters each frame. Rules are parsed once, the progress text is drawn, counters are
	/// copied from MyStage, flags are recomputed from those counters, and then a DetectLevelClear
	/// run reads the flags.
	/// </summary>
	public void Update () 
	{
		// Waits until MyStage has read the level data, then takes its rule lists and mode flags
		// once.
		if(levelScript.isRead && !isGotData )
		{
			listName = levelScript.arrayOfLimitedRule;
			listNumber = levelScript.arrayOfLimitedRuleNumber;
			TimeMode = levelScript.timeLimited;
			LifeMode = levelScript.lifeLimited;
			
			// With no rules, Update returns here on every frame and never sets isGotData. As a
			// result, the counters, flags and clear detection below never run for such a level.
			if(listName.Count==0)
			{
				return;
			}
			else if(listName.Count==1)
			{
				SetCondition(listName[0],listNumber[0],string.Empty,string.Empty);
				
			}
			else if(listName.Count==2)
			{
				SetCondition(listName[0],listNumber[0],listName[1],listNumber[1]);
			}
			
			isGotData = true;
		}
		
		// Before the rule data is read, listName is the empty list created with the field, so this
		// loop does nothing.
		for(int i = 0; i < listName.Count ; i ++)
		{
			ShowConditionText(i,listName[i],listNumber[i]);
		}

		// 關卡中擊破與收集的數量 (MyStage 計數)
		
		Brick1_Nnumber = levelScript.Soil_Number;
		Brick2_Nnumber = levelScript.Rock_Number;
		Brick3_Nnumber = levelScript.Red_Number;
		Brick4_Nnumber = levelScript.Black_Number;
		blueGem_Number = levelScript.BlueGem_Number;
		greenGem_Number = levelScript.GreenGem_Number;
		redGem_Number = levelScript.RedGem_Number;
		silverGem_Number = levelScript.SilverGem_Number;
		goldGem_Number = levelScript.GoldGem_Number;
		love_Number = levelScript.Love_Number;
		hourGlass_Number = levelScript.Hourglass_Number;
		star1_Number = levelScript.Star1_Number;
		star2_Number = levelScript.Star2_Number;
		star3_Number = levelScript.Star3_Number;
		Treasure20_Nnumber = levelScript.Treasure_Number;
		// Right and left fan counts are kept separate here and summed wherever a rule reads them.
		FanR23_Nnumber = levelScript.FanR_Number;
		FanL24_Nnumber = levelScript.FanL_Number;
		Bell25_Nnumber = levelScript.Bell_Number;
		
		// Flags must be recomputed after the counters are copied and before DetectLevelClear
		// counts them.
		ClearCondition1();
		ClearCondition2();
		
		// A new run starts every frame. Each run waits 0.5 seconds before it acts, so several can
		// be pending at the same time; dealWithEND keeps the end-screen work from repeating.
		StartCoroutine(DetectLevelClear());
	}
	
	/// <summary>
	/// Sets the icon and the "count/limit" text for rule position conditionNumber (0 uses the con1
	/// pair, any other value uses con2). Sprites are reloaded from Resources on every call. Text is
	/// written only while the count does not exceed the limit, so it keeps the last value it
	/// showed. For example, with a limit of 5, counts 0 to 5 display "0/5" to "5/5", and at 6 the
	/// text stays at "5/5".
	/// </summary>
	public void ShowConditionText(int conditionNumber,string conditionName,string conditionLimit)
	{
		int limitNumber = 0;
		// The clear-all rule's number text is not parsed, so limitNumber stays 0 for it. Every
		// other rule's number must be numeric, because int.Parse throws FormatException otherwise.
		if(conditionName == "清光方塊(不包括黑塊)")
		{
			
		}
		else
		{
			limitNumber = int.Parse(conditionLimit);
		}
		
		
		switch(conditionName)
		{
			case "擊破土塊":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick1", typeof(Sprite)) as Sprite;
				if(Brick1_Nnumber <= limitNumber)			
				con1_text.guiText.text = Brick1_Nnumber + "/" + conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick1", typeof(Sprite)) as Sprite;
				if(Brick1_Nnumber <= limitNumber)			
				con2_text.guiText.text = Brick1_Nnumber + "/" + conditionLimit ;
			}
			break;
			
			case "擊破石塊":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick2", typeof(Sprite)) as Sprite;
				if(Brick2_Nnumber <= limitNumber)			
				con1_text.guiText.text = Brick2_Nnumber + "/" +conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick2", typeof(Sprite)) as Sprite;
				if(Brick2_Nnumber <= limitNumber)			
				con2_text.guiText.text = Brick2_Nnumber + "/" +conditionLimit ;
			}
			break;
			
			case "擊破紅塊":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick3", typeof(Sprite)) as Sprite;
				if(Brick3_Nnumber <= limitNumber)			
				con1_text.guiText.text = Brick3_Nnumber+ "/" +conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick3", typeof(Sprite)) as Sprite;
				if(Brick3_Nnumber <= limitNumber)			
				con2_text.guiText.text = Brick3_Nnumber+ "/" +conditionLimit ;
			}
			break;
			
			case "擊破黑塊(黑曜石)":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick4", typeof(Sprite)) as Sprite;
				if(Brick4_Nnumber <= limitNumber)			
				con1_text.guiText.text = Brick4_Nnumber+ "/" +conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick4", typeof(Sprite)) as Sprite;
				if(Brick4_Nnumber <= limitNumber)			
				con2_text.guiText.text = Brick4_Nnumber+ "/" +conditionLimit ;
			}
			break;
			
			case "清光方塊(不包括黑塊)":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("allBricks2", typeof(Sprite)) as Sprite;
				// The remaining non-black block count is always shown against a fixed target of 0,
				// for example "7/0" counting down to "0/0".
				if(levelScript.getAllBlockWithoutBlack() >= 0)	
				con1_text.guiText.text = levelScript.getAllBlockWithoutBlack() + "/0" ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("allBricks2", typeof(Sprite)) as Sprite;
				if(levelScript.getAllBlockWithoutBlack() >= 0)	
				con2_text.guiText.text = levelScript.getAllBlockWithoutBlack() + "/0" ;
			}
			
			break;
			
			case "收集寶石(不論顏色)":
			if(conditionNumber == 0)
			{
				// SetCondition gives this rule no icon, so the icon appears only once this
				// per-frame refresh sets it.
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("allGem", typeof(Sprite)) as Sprite;
				if(getAllGemNumber() <= limitNumber)			
				con1_text.guiText.text = getAllGemNumber()+ "/" + conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("allGem", typeof(Sprite)) as Sprite;
				if(getAllGemNumber() <= limitNumber)			
				con2_text.guiText.text = getAllGemNumber()+ "/" + conditionLimit ;
			}
			break;
			
			case "收集藍寶石":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_b", typeof(Sprite)) as Sprite;
				if(blueGem_Number <= limitNumber)			
				con1_text.guiText.text = blueGem_Number+ "/" + conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_b", typeof(Sprite)) as Sprite;
				if(blueGem_Number <= limitNumber)			
				con2_text.guiText.text = blueGem_Number+ "/" + conditionLimit ;
			}
			break;
			
			case "收集綠寶石":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_g", typeof(Sprite)) as Sprite;
				if(greenGem_Number <= limitNumber)			
				con1_text.guiText.text = greenGem_Number+ "/" +conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_g", typeof(Sprite)) as Sprite;
				if(greenGem_Number <= limitNumber)			
				con2_text.guiText.text = greenGem_Number+ "/" +conditionLimit ;
			}
			break;
			
			case "收集紅寶石":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_r", typeof(Sprite)) as Sprite;
				if(redGem_Number <= limitNumber)			
				con1_text.guiText.text = redGem_Number+ "/" +conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_r", typeof(Sprite)) as Sprite;
				if(redGem_Number <= limitNumber)			
				con2_text.guiText.text = redGem_Number+ "/" +conditionLimit ;	
			}
			break;
			
			case "收集白寶石":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_w", typeof(Sprite)) as Sprite;
				if(silverGem_Number <= limitNumber)			
				con1_text.guiText.text = silverGem_Number+ "/" + conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_w", typeof(Sprite)) as Sprite;
				if(silverGem_Number <= limitNumber)			
				con2_text.guiText.text = silverGem_Number+ "/" + conditionLimit ;
			}
			break;
			
			case "收集黃寶石":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_y", typeof(Sprite)) as Sprite;
				if(goldGem_Number <= limitNumber)			
				con1_text.guiText.text = goldGem_Number+ "/" + conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_y", typeof(Sprite)) as Sprite;
				if(goldGem_Number <= limitNumber)			
				con2_text.guiText.text = goldGem_Number+ "/" + conditionLimit ;
			}
			break;
			
			// 障礙物
			
			case "擊破泡泡":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("bubble", typeof(Sprite)) as Sprite;
				if(Bob21_Nnumber <= limitNumber)			
				con1_text.guiText.text = Bob21_Nnumber+ "/" +conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("bubble", typeof(Sprite)) as Sprite;
				if(Bob21_Nnumber <= limitNumber)			
				con2_text.guiText.text = Bob21_Nnumber+ "/" +conditionLimit ;
			}
			break;
			
			case "擊破蛛網":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("web1", typeof(Sprite)) as Sprite;
				if(SpiderSilk22_Nnumber <= limitNumber)			
				con1_text.guiText.text = SpiderSilk22_Nnumber+ "/" +conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("web1", typeof(Sprite)) as Sprite;
				if(SpiderSilk22_Nnumber <= limitNumber)			
				con2_text.guiText.text = SpiderSilk22_Nnumber+ "/" +conditionLimit ;
			}
			break;
			
			case "停住風扇":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("fan", typeof(Sprite)) as Sprite;
				if(FanR23_Nnumber + FanL24_Nnumber <= limitNumber)			
				con1_text.guiText.text = (FanR23_Nnumber + FanL24_Nnumber)+ "/" +conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("fan", typeof(Sprite)) as Sprite;
				if(FanR23_Nnumber + FanL24_Nnumber <= limitNumber)			
				con2_text.guiText.text = (FanR23_Nnumber + FanL24_Nnumber)+ "/" +conditionLimit ;
			}
			break;
			
			// 道具
			case "吃到愛心(沙漏)":
			// The icon and counter switch to the hourglass in time mode and to the heart
			// otherwise, replacing the heart icon that SetCondition set.
			if(TimeMode == true)
			{
				if(conditionNumber == 0)
				{
					con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("hourglass", typeof(Sprite)) as Sprite;
					if(hourGlass_Number <= limitNumber)			
					con1_text.guiText.text = hourGlass_Number+ "/" +conditionLimit ;
				}
				else
				{
					con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("hourglass", typeof(Sprite)) as Sprite;
					if(hourGlass_Number <= limitNumber)			
					con2_text.guiText.text = hourGlass_Number+ "/" +conditionLimit ;
				}
			}
			else
			{	
				if(conditionNumber == 0)
				{
					con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("heart", typeof(Sprite)) as Sprite;
					if(love_Number <= limitNumber)			
					con1_text.guiText.text = love_Number+ "/" +conditionLimit ;
				}
				else
				{
					con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("heart", typeof(Sprite)) as Sprite;
					if(love_Number <= limitNumber)			
					con2_text.guiText.text = love_Number+ "/" +conditionLimit ;
				}
			}
			break;
			
			case "吃到星星1":
			if(conditionNumber == 0)
			{
				// These star icons replace the generic "star" sprite that SetCondition loads.
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("star1", typeof(Sprite)) as Sprite;
				if(star1_Number <= limitNumber)			
				con1_text.guiText.text = star1_Number + "/" +conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("star1", typeof(Sprite)) as Sprite;
				if(star1_Number <= limitNumber)			
				con2_text.guiText.text = star1_Number + "/" +conditionLimit ;
			}
			break;
			
			case "吃到星星2":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("star2", typeof(Sprite)) as Sprite;
				if(star2_Number <= limitNumber)			
				con1_text.guiText.text = star2_Number+ "/" +conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("star2", typeof(Sprite)) as Sprite;
				if(star2_Number <= limitNumber)			
				con2_text.guiText.text = star2_Number+ "/" +conditionLimit ;
			}
			break;
			
			case "吃到星星3":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("star3", typeof(Sprite)) as Sprite;
				if(star3_Number <= limitNumber)			
				con1_text.guiText.text = star3_Number+ "/" +conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("star3", typeof(Sprite)) as Sprite;
				if(star3_Number <= limitNumber)			
				con2_text.guiText.text = star3_Number+ "/" +conditionLimit ;
			}
			break;
			
			case "吃到寶箱":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("treasure", typeof(Sprite)) as Sprite;
				if(Treasure20_Nnumber <= limitNumber)			
				con1_text.guiText.text = Treasure20_Nnumber+ "/" +conditionLimit ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("treasure", typeof(Sprite)) as Sprite;
				if(Treasure20_Nnumber <= limitNumber)			
				con2_text.guiText.text = Treasure20_Nnumber+ "/" +conditionLimit ;
			}
			break;
			
			// 不可
			
			case "不可擊破泡泡":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("bubble_BAN", typeof(Sprite)) as Sprite;
				// For must-not-break rules, the parsed limit is printed instead of the raw text,
				// so a number text of "05" displays as "/5".
				if(Bob21_Nnumber <= limitNumber)			
				con1_text.guiText.text = Bob21_Nnumber+ "/" +limitNumber ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("bubble_BAN", typeof(Sprite)) as Sprite;
				if(Bob21_Nnumber <= limitNumber)			
				con2_text.guiText.text = Bob21_Nnumber+ "/" +limitNumber ;
			}
			break;
			
			case "不可擊破蛛網":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("web1_BAN", typeof(Sprite)) as Sprite;
				if(SpiderSilk22_Nnumber <= limitNumber)			
				con1_text.guiText.text = SpiderSilk22_Nnumber+ "/" +limitNumber ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("web1_BAN", typeof(Sprite)) as Sprite;
				if(SpiderSilk22_Nnumber <= limitNumber)			
				con2_text.guiText.text = SpiderSilk22_Nnumber+ "/" +limitNumber ;
			}
			break;
			
			case "不可停住風扇":
			if(conditionNumber == 0)
			{
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("fan_BAN", typeof(Sprite)) as Sprite;
				if(FanR23_Nnumber + FanL24_Nnumber <= limitNumber)			
				con1_text.guiText.text = (FanR23_Nnumber + FanL24_Nnumber)+ "/" +limitNumber ;
			}
			else
			{
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("fan_BAN", typeof(Sprite)) as Sprite;
				if(FanR23_Nnumber + FanL24_Nnumber <= limitNumber)			
				con2_text.guiText.text = (FanR23_Nnumber + FanL24_Nnumber)+ "/" +limitNumber ;
			}
			break;
			
		}
	}
	
	/// <summary>
	/// Runs once when the rule data is first read. For each rule, it sets the initial icon and
	/// writes the parsed limit into that rule's slot; all other slots keep -1. Unknown names,
	/// including the empty name used when there is only one rule, match no case and change nothing.
	/// A non-numeric number text makes int.Parse throw FormatException.
	/// </summary>
	public void SetCondition(string condition1,string number1,string condition2,string number2)
	{

		switch(condition1)
		{
			// 破壞磚塊
			
			case "擊破土塊":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick1", typeof(Sprite)) as Sprite;
				listLimit1[0] = int.Parse(number1);
			break;
			
			case "擊破石塊":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick2", typeof(Sprite)) as Sprite;
				listLimit1[1] = int.Parse(number1);
			break;
			
			case "擊破紅塊":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick3", typeof(Sprite)) as Sprite;
				listLimit1[2] = int.Parse(number1);
			break;
			
			case "擊破黑塊(黑曜石)":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick4", typeof(Sprite)) as Sprite;
				listLimit1[3] = int.Parse(number1);
			break;
			
			case "清光方塊(不包括黑塊)":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("allBricks2", typeof(Sprite)) as Sprite;
				// Any value other than -1 would activate this slot, because ClearCondition1 checks
				// only that remaining blocks reach zero; the rule's number text is ignored.
				listLimit1[4] = 100;
			break;
			// 收集寶石
			case "收集寶石(不論顏色)":
				// No icon is set at this point; ShowConditionText loads the gem icon on the next
				// frame.
				listLimit1[5] = int.Parse(number1);
			break;
			
			case "收集藍寶石":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_b", typeof(Sprite)) as Sprite;
				listLimit1[6] = int.Parse(number1);
			break;
			
			case "收集綠寶石":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_g", typeof(Sprite)) as Sprite;
				listLimit1[7] = int.Parse(number1);
			break;
			
			case "收集紅寶石":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_r", typeof(Sprite)) as Sprite;
				listLimit1[8] = int.Parse(number1);
			break;
			
			case "收集白寶石":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_w", typeof(Sprite)) as Sprite;
				listLimit1[9] = int.Parse(number1);
			break;
			
			case "收集黃寶石":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_y", typeof(Sprite)) as Sprite;
				listLimit1[10] = int.Parse(number1);
			break;
			
			// 障礙物
			
			case "擊破泡泡":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("bubble", typeof(Sprite)) as Sprite;
				listLimit1[11] = int.Parse(number1);
			break;
			
			case "擊破蛛網":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("web1", typeof(Sprite)) as Sprite;
				listLimit1[12] = int.Parse(number1);
			break;
			
			case "停住風扇":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("fan", typeof(Sprite)) as Sprite;
				listLimit1[13] = int.Parse(number1);
			break;
			
			// 道具
			
			case "吃到愛心(沙漏)":
				// The heart icon is always set here; in time mode, ShowConditionText replaces it
				// with the hourglass every frame.
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("heart", typeof(Sprite)) as Sprite;
				listLimit1[14] = int.Parse(number1);
			break;
			
			case "吃到星星1":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("star", typeof(Sprite)) as Sprite;
				listLimit1[15] = int.Parse(number1);
			break;
			
			case "吃到星星2":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("star", typeof(Sprite)) as Sprite;
				listLimit1[16] = int.Parse(number1);
			break;
			
			case "吃到星星3":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("star", typeof(Sprite)) as Sprite;
				listLimit1[17] = int.Parse(number1);
			break;
			
			case "吃到寶箱":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("treasure", typeof(Sprite)) as Sprite;
				listLimit1[18] = int.Parse(number1);
			break;
			
			// 不可
			
			case "不可擊破泡泡":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("bubble_BAN", typeof(Sprite)) as Sprite;
				listLimit1[19] = int.Parse(number1);
			break;
			
			case "不可擊破蛛網":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("web1_BAN", typeof(Sprite)) as Sprite;
				listLimit1[20] = int.Parse(number1);
			break;
			
			case "不可停住風扇":
				con1_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("fan_BAN", typeof(Sprite)) as Sprite;
				listLimit1[21] = int.Parse(number1);
			break;
		}
		
		// The second rule fills listLimit2 and con2_pic in the same way as the first.
		switch(condition2)
		{
			// 破壞磚塊
			
			case "擊破土塊":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick1", typeof(Sprite)) as Sprite;
				listLimit2[0] = int.Parse(number2);
			break;
			
			case "擊破石塊":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick2", typeof(Sprite)) as Sprite;
				listLimit2[1] = int.Parse(number2) ;
			break;
			
			case "擊破紅塊":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick3", typeof(Sprite)) as Sprite;
				listLimit2[2] = int.Parse(number2) ;
			break;
			
			case "擊破黑塊(黑曜石)":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("brick4", typeof(Sprite)) as Sprite;
				listLimit2[3] = int.Parse(number2) ;
			break;
			
			case "清光方塊(不包括黑塊)":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("allBricks2", typeof(Sprite)) as Sprite;
				// As in the first slot, this value only marks the clear-all rule as active.
				listLimit2[4] = 100 ;
			break;
			// 收集寶石
			case "收集寶石(不論顏色)":
				listLimit2[5] = int.Parse(number2) ;
			break;
			
			case "收集藍寶石":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_b", typeof(Sprite)) as Sprite;
				listLimit2[6] = int.Parse(number2) ;
			break;
			
			case "收集綠寶石":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_g", typeof(Sprite)) as Sprite;
				listLimit2[7] = int.Parse(number2) ;
			break;
			
			case "收集紅寶石":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_r", typeof(Sprite)) as Sprite;
				listLimit2[8] = int.Parse(number2) ;
			break;
			
			case "收集白寶石":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_w", typeof(Sprite)) as Sprite;
				listLimit2[9] = int.Parse(number2) ;
			break;
			
			case "收集黃寶石":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("gem_y", typeof(Sprite)) as Sprite;
				listLimit2[10] = int.Parse(number2) ;
			break;
			
			// 障礙物
			
			case "擊破泡泡":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("bubble", typeof(Sprite)) as Sprite;
				listLimit2[11] = int.Parse(number2) ;
			break;
			
			case "擊破蛛網":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("web1", typeof(Sprite)) as Sprite;
				listLimit2[12] = int.Parse(number2) ;
			break;
			
			case "停住風扇":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("fan", typeof(Sprite)) as Sprite;
				listLimit2[13] = int.Parse(number2) ;
			break;
			
			// 道具
			
			case "吃到愛心(沙漏)":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("heart", typeof(Sprite)) as Sprite;
				listLimit2[14] = int.Parse(number2) ;
			break;
			
			case "吃到星星1":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("star", typeof(Sprite)) as Sprite;
				listLimit2[15] = int.Parse(number2) ;
			break;
			
			case "吃到星星2":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("star", typeof(Sprite)) as Sprite;
				listLimit2[16] = int.Parse(number2) ;
			break;
			
			case "吃到星星3":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("star", typeof(Sprite)) as Sprite;
				listLimit2[17] = int.Parse(number2) ;
			break;
			
			case "吃到寶箱":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("treasure", typeof(Sprite)) as Sprite;
				listLimit2[18] = int.Parse(number2) ;
			break;
			
			// 不可
			
			case "不可擊破泡泡":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("bubble_BAN", typeof(Sprite)) as Sprite;
				listLimit2[19] = int.Parse(number2) ;
			break;
			
			case "不可擊破蛛網":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("web1_BAN", typeof(Sprite)) as Sprite;
				listLimit2[20] = int.Parse(number2) ;
			break;
			
			case "不可停住風扇":
				con2_pic.GetComponent<SpriteRenderer>().sprite = Resources.Load("fan_BAN", typeof(Sprite)) as Sprite;
				// Must-not-break limits are exclusive bounds: a limit of 2 lets the player stop
				// one fan, and stopping a second one fails the rule.
				listLimit2[21] = int.Parse(number2) ;
			break;
		}
	}
}
