/*
 * Keeps progress for stages 1 to 10 (star counts, clear flags and lock flags, one int array per
 * stage and kind) plus per-item treasure counts, and saves each array whole through PlayerPrefsX
 * under keys such as "Stage_2_Star" and "Treasure". Update waits for the static
 * LoadCSV.isReadFinish flag, then once takes the item count from the CSV and runs Init. Init fills
 * every array from saved data, or from fresh arrays sized by the CSV's level count when nothing is
 * saved. The Set methods change one slot in memory and then save the whole array, so they need
 * Init to have sized the arrays first. ClearAllStageRecord wipes all PlayerPrefs and rebuilds the
 * arrays through Init.
 */
using UnityEngine;

public class SaveMyData : MonoBehaviour {
	
	//宝物及背景等计数
	public int treasureNumber;
	
	//记录宝物被找到的次数
	public int[] arr_Treasure;
	
	
	//记录戏重玩第一个关卡的信息(clear则为1)
	public int[] arr_Stage1_Clear;
	
	/// <summary>
	/// Stages 2 to 10 follow the same pattern as stage 1, and every switch below maps the stage
	/// number 1 to 10 onto one of these fields; any other stage number matches no case.
	/// </summary>
	public int[] arr_Stage2_Clear;
	public int[] arr_Stage3_Clear;
	public int[] arr_Stage4_Clear;
	public int[] arr_Stage5_Clear;
	public int[] arr_Stage6_Clear;
	public int[] arr_Stage7_Clear;
	public int[] arr_Stage8_Clear;
	public int[] arr_Stage9_Clear;
	public int[] arr_Stage10_Clear;
	
	
	//记录获得星星数量
	
	public int[] arr_Stage1_Star;
	/// <summary>
	/// Star counts per level at index level - 1; SetStage_Star overwrites a slot rather than adding
	/// to it.
	/// </summary>
	public int[] arr_Stage2_Star;
	public int[] arr_Stage3_Star;
	public int[] arr_Stage4_Star;
	public int[] arr_Stage5_Star;
	public int[] arr_Stage6_Star;
	public int[] arr_Stage7_Star;
	public int[] arr_Stage8_Star;
	public int[] arr_Stage9_Star;
	public int[] arr_Stage10_Star;
	
	
	//记录上锁情况(0为不上锁 1为上锁)
	public int[] arr_Stage1_Lock;
	/// <summary>
	/// SetStage_Lock only ever writes 0 here; a 1 comes only from the CSV-based defaults in
	/// GetStage_Lock or from ClearAllStageRecord.
	/// </summary>
	public int[] arr_Stage2_Lock;
	public int[] arr_Stage3_Lock;
	public int[] arr_Stage4_Lock;
	public int[] arr_Stage5_Lock;
	public int[] arr_Stage6_Lock;
	public int[] arr_Stage7_Lock;
	public int[] arr_Stage8_Lock;
	public int[] arr_Stage9_Lock;
	public int[] arr_Stage10_Lock;
	
	/// <summary>
	/// Assigned in Start from the LoadCSV on the same GameObject; it supplies each stage's level
	/// count and the lock requirements per level.
	/// </summary>
	public LoadCSV CSVscript;
	
	/// <summary>
	/// Set once after the first Init so that Update does not reload the data every frame.
	/// </summary>
	public bool Initialed;
	
	/// <summary>
	/// Adds one less than itemPlusNumber to the count, so passing 3 adds 2 and passing 1 leaves the
	/// count unchanged but still saves it. itemID must be inside arr_Treasure, which Init sizes to
	/// treasureNumber.
	/// </summary>
	public void SetTreasure(int itemID, int itemPlusNumber)
	{
		string keyTreasure = "Treasure";
		
		//因为数据从0开始,所以多加1没加之前先减1
		arr_Treasure[itemID] += itemPlusNumber - 1;
		
		PlayerPrefsX.SetIntArray(keyTreasure, arr_Treasure);
	}
	
	
	
	/// <summary>
	/// 获取宝物
	/// </summary>
	public int[] GetTreasure()
	{
		// Returns the saved treasure array without assigning arr_Treasure; Init does that
		// assignment.
		string keyTreasure = "Treasure";
		
		int[] temp;
		
		temp = PlayerPrefsX.GetIntArray(keyTreasure);

		// Nothing saved: a zeroed array of treasureNumber entries, so treasureNumber must be set
		// before this runs, as Update does.
		if (temp.Length == 0)
		{
            temp = new int[treasureNumber];
		}
		
		return temp;
	}
	
	
	/// <summary>
	/// 设置星星数量
	/// </summary>
	public void SetStage_Star(int stage, int level, int starNumber)
	{
		// For stage 3 the key is "Stage_3_Star"; GetStage_Star builds the same key, so the two
		// must stay in step.
		string keyStar = "Stage_" + (stage).ToString() + "_Star";
		
		// A stage outside 1 to 10 matches no case, so nothing is written or saved.
		switch(stage)
		{
		case 1:
			// level counts from 1: level 1 writes index 0, and level 0 would index -1.
			arr_Stage1_Star[level - 1] = starNumber;
			PlayerPrefsX.SetIntArray(keyStar, arr_Stage1_Star);
			break;
		
		case 2:
			arr_Stage2_Star[level - 1] = starNumber;
			PlayerPrefsX.SetIntArray(keyStar, arr_Stage2_Star);
			break;
		
		case 3:
			arr_Stage3_Star[level - 1] = starNumber;
			PlayerPrefsX.SetIntArray(keyStar, arr_Stage3_Star);
			break;
			
		case 4:
			arr_Stage4_Star[level - 1] = starNumber;
			PlayerPrefsX.SetIntArray(keyStar, arr_Stage4_Star);
			break;
			
		case 5:
			arr_Stage5_Star[level - 1] = starNumber;
			PlayerPrefsX.SetIntArray(keyStar, arr_Stage5_Star);
			break;
			
		case 6:
			arr_Stage6_Star[level - 1] = starNumber;
			PlayerPrefsX.SetIntArray(keyStar, arr_Stage6_Star);
			break;
			
		case 7:
			arr_Stage7_Star[level - 1] = starNumber;
			PlayerPrefsX.SetIntArray(keyStar, arr_Stage7_Star);
			break;
			
		case 8:
			arr_Stage8_Star[level - 1] = starNumber;
			PlayerPrefsX.SetIntArray(keyStar, arr_Stage8_Star);
			break;
			
		case 9:
			arr_Stage9_Star[level - 1] = starNumber;
			PlayerPrefsX.SetIntArray(keyStar, arr_Stage9_Star);
			break;
			
		case 10:
			arr_Stage10_Star[level - 1] = starNumber;
			PlayerPrefsX.SetIntArray(keyStar, arr_Stage10_Star);
			break;
		}
	}
	
	/// <summary>
	/// 获取对应关卡获得的星星的数量
	/// </summary>
	public int[] GetStage_Star(int stage)
	{
		// If data is saved, the loaded array also becomes the matching field, so the caller and
		// this class share one array. A saved array is used as it is, even if the CSV now lists a
		// different number of levels.
		string keyStar = "Stage_" + (stage).ToString() + "_Star";
		
		int[] temp;
		
		temp = PlayerPrefsX.GetIntArray(keyStar);

		if (temp.Length == 0)
		{
			// Nothing saved: a zeroed array sized from the CSV is returned but not stored in a
			// field; Init stores it.
			temp = new int[CSVscript.GetLevelNumberOfThisStage(stage)];
		}
		else
		{
			switch(stage)
			{
			case 1:
				arr_Stage1_Star = temp;
				break;
				
			case 2:
				arr_Stage2_Star = temp;
				break;
				
			case 3:
				arr_Stage3_Star = temp;
				break;
			
			case 4:
				arr_Stage4_Star = temp;
				break;
			
			case 5:
				arr_Stage5_Star = temp;
				break;
			
			case 6:
				arr_Stage6_Star = temp;
				break;
			
			case 7:
				arr_Stage7_Star = temp;
				break;
			
			case 8:
				arr_Stage8_Star = temp;
				break;
			
			case 9:
				arr_Stage9_Star = temp;
				break;
			
			case 10:
				arr_Stage10_Star = temp;
				break;
			}
		}

		return temp;
	}
	
	
	/// <summary>
	/// 设置某个关卡解锁状况
	/// </summary>
	public void SetStage_Lock(int stage, int level)
	{
		// For stage 4 the key is "Stage_4_Lock".
		string key_Lock = "Stage_" + (stage).ToString() + "_Lock";

		// Here level is used directly as a 0-based index, unlike SetStage_Star and SetStage_Clear,
		// which subtract 1.
		switch(stage)
		{
		case 1:
			//0代表不上锁，1代表上锁
			arr_Stage1_Lock[level] = 0;
			
			PlayerPrefsX.SetIntArray(key_Lock, arr_Stage1_Lock);
			break;
		
		case 2:
			arr_Stage2_Lock[level] = 0;
		
			PlayerPrefsX.SetIntArray(key_Lock, arr_Stage2_Lock);
			break;
		
		case 3:
			arr_Stage3_Lock[level] = 0;
			
			PlayerPrefsX.SetIntArray(key_Lock, arr_Stage3_Lock);
			break;
			
		case 4:
			arr_Stage4_Lock[level] = 0;
			
			PlayerPrefsX.SetIntArray(key_Lock, arr_Stage4_Lock);
			break;
			
		case 5:
			arr_Stage5_Lock[level] = 0;
			
			PlayerPrefsX.SetIntArray(key_Lock, arr_Stage5_Lock);
			break;
			
		case 6:
			arr_Stage6_Lock[level] = 0;

			PlayerPrefsX.SetIntArray(key_Lock, arr_Stage6_Lock);
			break;
			
		case 7:
			arr_Stage7_Lock[level] = 0;
			
			PlayerPrefsX.SetIntArray(key_Lock, arr_Stage7_Lock);
			break;
			
		case 8:
			arr_Stage8_Lock[level] = 0;
			
			PlayerPrefsX.SetIntArray(key_Lock, arr_Stage8_Lock);
			break;
		
		case 9:
			arr_Stage9_Lock[level] = 0;
			
			PlayerPrefsX.SetIntArray(key_Lock, arr_Stage9_Lock);
			break;
			
		case 10:
			arr_Stage10_Lock[level] = 0;
			 
			PlayerPrefsX.SetIntArray(key_Lock, arr_Stage10_Lock);
			break;
		}
	}
	
	
	/// <summary>
	/// 获取对应关卡的解锁状况
	/// </summary>
	public int[] GetStage_Lock(int stage)
	{
		string key_Lock = "Stage_" + (stage).ToString() + "_Lock";
		
		int[] temp;
		
		// Defaults apply only when nothing is saved under this key; they are returned without
		// being stored or saved here.
		temp = PlayerPrefsX.GetIntArray(key_Lock);
		
		if (temp.Length == 0)
		{
			temp = new int[CSVscript.GetLevelNumberOfThisStage(stage)];
			// The key is stage-dash-level with level counting from 1, for example "2-1" for index
			// 0 of stage 2. That level starts locked (1) if the CSV lists any items it needs, and
			// unlocked (0) otherwise.
			for (int i = 0; i < temp.Length; ++i)
				if (CSVscript.GetLockItemsNeed(stage + "-" + (i + 1)).Count > 0) temp[i] = 1;
		}
		else
		{
			// A saved lock array replaces the field directly, so it wins over the CSV-based
			// defaults.
			switch(stage)
			{
			case 1:
				arr_Stage1_Lock =  temp;
				break;
				
			case 2:
				arr_Stage2_Lock =  temp;
				break;
				
			case 3:
				arr_Stage3_Lock =  temp;
				break;
			
			case 4:
				arr_Stage4_Lock =  temp;
				break;
				
			case 5:
				arr_Stage5_Lock =  temp;
				break;
			
			case 6:
				arr_Stage6_Lock =  temp;
				break;
				
			case 7:
				arr_Stage7_Lock =  temp;
				break;
				
			case 8:
				arr_Stage8_Lock =  temp;
				break;
				
			case 9:
				arr_Stage9_Lock =  temp;
				break;
			
			case 10:
				arr_Stage10_Lock =  temp;
				break;
				
			}
			
		}
		
		return temp;
	}
	
	
	
	/// <summary>
	/// 设置关卡的通过状況
	/// </summary>
	/// <param name="stage">
	/// A <see cref="System.Int32"/>
	/// </param>
	/// <param name="level">
	/// A <see cref="System.Int32"/> 该值为1开始算的
	/// </param>
	public void SetStage_Clear(int stage, int level)
	{
		// For stage 1 the key is "Stage_1_Clear"; the value written is always 1, so a level can
		// only be marked cleared here, never uncleared.
		string key_Pass = "Stage_" + (stage).ToString() + "_Clear";
		
		// level counts from 1, so clearing level 3 sets index 2.
		switch(stage)
		{
		case 1:
			//因为数据从0开始,所以减1
			arr_Stage1_Clear[level - 1] = 1;
			
			PlayerPrefsX.SetIntArray(key_Pass, arr_Stage1_Clear);
			break;
			
		case 2:
			arr_Stage2_Clear[level - 1] = 1;
		
			PlayerPrefsX.SetIntArray(key_Pass, arr_Stage2_Clear);
			break;
			
		case 3:
			arr_Stage3_Clear[level - 1] = 1;
		
			PlayerPrefsX.SetIntArray(key_Pass, arr_Stage3_Clear);
			break;
		
		case 4:
			arr_Stage4_Clear[level - 1] = 1;
		
			PlayerPrefsX.SetIntArray(key_Pass, arr_Stage4_Clear);
			break;
		
		case 5:
			arr_Stage5_Clear[level - 1] = 1;
		
			PlayerPrefsX.SetIntArray(key_Pass, arr_Stage5_Clear);
			break;
		
		case 6:
			arr_Stage6_Clear[level - 1] = 1;
		
			PlayerPrefsX.SetIntArray(key_Pass, arr_Stage6_Clear);
			break;
		
		case 7:
			arr_Stage7_Clear[level - 1] = 1;
		
			PlayerPrefsX.SetIntArray(key_Pass, arr_Stage7_Clear);
			break;
		
		case 8:
			arr_Stage8_Clear[level - 1] = 1;
		
			PlayerPrefsX.SetIntArray(key_Pass, arr_Stage8_Clear);
			break;
			
		case 9:
			arr_Stage9_Clear[level - 1] = 1;
		
			PlayerPrefsX.SetIntArray(key_Pass, arr_Stage9_Clear);
			break;
		
		case 10:
			arr_Stage10_Clear[level - 1] = 1;
		
			PlayerPrefsX.SetIntArray(key_Pass, arr_Stage10_Clear);
			break;
		}
	}
	
	
	/// <summary>
	/// 获取对应关卡的通过状况
	/// </summary>
	public int[] GetStage_Clear(int stage)
	{
		// Unlike GetStage_Star and GetStage_Lock, this assigns no field in either branch; Init
		// assigns the Clear arrays itself.
		string key_Pass = "Stage_" + (stage).ToString() + "_Clear";
		
		int[] temp;
		
		temp = PlayerPrefsX.GetIntArray(key_Pass);

		if (temp.Length == 0)
		{
			temp = new int[CSVscript.GetLevelNumberOfThisStage(stage)];
			
			
		}
		
		return temp;
	}
	

    
    /// <summary>
    /// 清除所有记录
    /// </summary>
	public void ClearAllStageRecord()
	{
         // DeleteAll removes every PlayerPrefs key in the game, not just the keys this class uses.
         PlayerPrefs.DeleteAll();
         // With all keys gone, GetInt returns its default of 0 here.
         Debug.Log(PlayerPrefs.GetInt("openBomb"));

		//记录已清除，所有关卡数组重新读取（第三关以后也归零）
		Init();
        
		// After Init these arrays are already fresh zeroed arrays, since nothing is saved.
		// Indexing arr_Stage1_Star by arr_Stage1_Clear.Length depends on both being sized by the
		// same CSV level count, which Init ensures.
		for (int i = 0; i < arr_Stage1_Clear.Length; ++i)
		{
			arr_Stage1_Clear[i] = 0;
			arr_Stage1_Star[i] = 0;
		}
		
		for (int i = 0; i < arr_Stage2_Clear.Length; ++i)
		{
			arr_Stage2_Clear[i] = 0;
			arr_Stage2_Star[i] = 0;
		}


        // Zeroes the counts in place, keeping treasureNumber entries.
        for(int i = 0 ; i < arr_Treasure.Length ; ++i)
        {
            arr_Treasure[i] = 0;
        }

		//把上锁的全部清除（除了第一个关卡）
		for (int i = 0; i < arr_Stage1_Lock.Length; ++i)
		{
			arr_Stage1_Lock[i] = 0;
		}
		
		// Stages 1 and 2 drop the CSV-based lock defaults that Init just loaded: stage 1 ends
		// fully unlocked, and stage 2 keeps only its first level locked. Stages 3 to 10 keep the
		// defaults from GetStage_Lock.
		for (int i = 0; i < arr_Stage2_Lock.Length; ++i)
		{
			if(i == 0)
			{
				//空出第一个给引导关使用
				arr_Stage2_Lock[i] = 1;
			}
			else
			{
				arr_Stage2_Lock[i] = 0;
			}
		}
		
		// None of the changes made after Init are saved here; each array reaches PlayerPrefs only
		// when a later Set call for that stage writes it whole.
		print("clear");
	}


    /// <summary>
    /// 清空宝物数组
    /// </summary>
    public void ClearTempTreasure()
    {
        // Resets the in-memory counts only; the saved "Treasure" key is untouched until the next
        // SetTreasure.
        for (int i = 0; i < arr_Treasure.Length; ++i)
        {
          
            arr_Treasure[i] = 0;
        }


    }
	
	
	/// <summary>
	/// Loads every array through the matching Get method. It must run after CSVscript is set and,
	/// for the treasure, after treasureNumber is set, because the empty-data paths size arrays from
	/// them.
	/// </summary>
	void Init()
	{
		//星星数据生成
		int[] temp_Star_1 = GetStage_Star(1);
		
		//如果读取的数据不为空，则赋值
		if (temp_Star_1.Length > 0)
		{
			// GetStage_Star has already assigned this field when saved data exists; this
			// assignment also covers the case of a fresh zeroed array that it returns without
			// storing.
			arr_Stage1_Star = temp_Star_1;
		}
		else
		{
			// GetStage_Star returns an empty array only when the CSV reports zero levels for the
			// stage, so this branch then builds another empty array of the same size.
			arr_Stage1_Star = new int[CSVscript.GetLevelNumberOfThisStage(1)];
		}
		
		
		//Stage_2_Star
		int[] temp_Star_2 = GetStage_Star(2);
		
		//如果读取的数据不为空，则赋值
		if (temp_Star_2.Length > 0)
		{
			arr_Stage2_Star = temp_Star_2;
		}
		else
		{
			arr_Stage2_Star = new int[CSVscript.GetLevelNumberOfThisStage(2)];
		}
		
		//Stage_3_Star
		int[] temp_Star_3 = GetStage_Star(3);
		
		//如果读取的数据不为空，则赋值
		if (temp_Star_3.Length > 0)
		{
			arr_Stage3_Star = temp_Star_3;
		}
		else
		{
			arr_Stage3_Star = new int[CSVscript.GetLevelNumberOfThisStage(3)];
		}
		
		
		
		
		//Stage_4_Star
		int[] temp_Star_4 = GetStage_Star(4);
		
		//如果读取的数据不为空，则赋值
		if (temp_Star_4.Length > 0)
		{
			arr_Stage4_Star = temp_Star_4;
		}
		else
		{
			arr_Stage4_Star = new int[CSVscript.GetLevelNumberOfThisStage(4)];
		}
		
		
		//Stage_5_Star
		int[] temp_Star_5 = GetStage_Star(5);
		
		//如果读取的数据不为空，则赋值
		if (temp_Star_5.Length > 0)
		{
			arr_Stage5_Star = temp_Star_5;
		}
		else
		{
			arr_Stage5_Star = new int[CSVscript.GetLevelNumberOfThisStage(5)];
		}
		
		//Stage_6_Star
		int[] temp_Star_6 = GetStage_Star(6);
		
		//如果读取的数据不为空，则赋值
		if (temp_Star_6.Length > 0)
		{
			arr_Stage6_Star = temp_Star_6;
		}
		else
		{
			arr_Stage6_Star = new int[CSVscript.GetLevelNumberOfThisStage(6)];
		}
		
		//Stage_7_Star
		int[] temp_Star_7 = GetStage_Star(7);
		
		//如果读取的数据不为空，则赋值
		if (temp_Star_7.Length > 0)
		{
			arr_Stage7_Star = temp_Star_7;
		}
		else
		{
			arr_Stage7_Star = new int[CSVscript.GetLevelNumberOfThisStage(7)];
		}
		
		//Stage_8_Star
		int[] temp_Star_8 = GetStage_Star(8);
		
		//如果读取的数据不为空，则赋值
		if (temp_Star_8.Length > 0)
		{
			arr_Stage8_Star = temp_Star_8;
		}
		else
		{
			arr_Stage8_Star = new int[CSVscript.GetLevelNumberOfThisStage(8)];
		}
		
		//Stage_9_Star
		int[] temp_Star_9 = GetStage_Star(9);
		
		//如果读取的数据不为空，则赋值
		if (temp_Star_9.Length > 0)
		{
			arr_Stage9_Star = temp_Star_9;
		}
		else
		{
			arr_Stage9_Star = new int[CSVscript.GetLevelNumberOfThisStage(9)];
		}
		
		//Stage_10_Star
		int[] temp_Star_10 = GetStage_Star(10);
		
		//如果读取的数据不为空，则赋值
		if (temp_Star_10.Length > 0)
		{
			arr_Stage10_Star = temp_Star_10;
		}
		else
		{
			arr_Stage10_Star = new int[CSVscript.GetLevelNumberOfThisStage(10)];
		}
		
		
		//通关状况
		int[] temp_Clear_1 = GetStage_Clear(1);
		
		//如果读取的数据不为空，则赋值
		if (temp_Clear_1.Length > 0)
		{
			// This assignment is what puts the clear flags into the field, since GetStage_Clear
			// never does it.
			arr_Stage1_Clear = temp_Clear_1;
		}
		else
		{
			arr_Stage1_Clear = new int[CSVscript.GetLevelNumberOfThisStage(1)];
		}
		
		
		//Stage_2_Clear
		int[] temp_Clear_2 = GetStage_Clear(2);
		
		//如果读取的数据不为空，则赋值
		if (temp_Clear_2.Length > 0)
		{
			arr_Stage2_Clear = temp_Clear_2;
		}
		else
		{
			arr_Stage2_Clear = new int[CSVscript.GetLevelNumberOfThisStage(2)];
		}
		
		//Stage_3_Clear
		int[] temp_Clear_3 = GetStage_Clear(3);
		
		//如果读取的数据不为空，则赋值
		if (temp_Clear_3.Length > 0)
		{
			arr_Stage3_Clear = temp_Clear_3;
		}
		else
		{
			arr_Stage3_Clear = new int[CSVscript.GetLevelNumberOfThisStage(3)];
		}
		
		
		
		
		//Stage_4_Clear
		int[] temp_Clear_4 = GetStage_Clear(4);
		
		//如果读取的数据不为空，则赋值
		if (temp_Clear_4.Length > 0)
		{
			arr_Stage4_Clear = temp_Clear_4;
		}
		else
		{
			arr_Stage4_Clear = new int[CSVscript.GetLevelNumberOfThisStage(4)];
		}
		
		
		//Stage_5_Clear
		int[] temp_Clear_5 = GetStage_Clear(5);
		
		//如果读取的数据不为空，则赋值
		if (temp_Clear_5.Length > 0)
		{
			arr_Stage5_Clear = temp_Clear_5;
		}
		else
		{
			arr_Stage5_Clear = new int[CSVscript.GetLevelNumberOfThisStage(5)];
		}
		
		//Stage_6_Clear
		int[] temp_Clear_6 = GetStage_Clear(6);
		
		//如果读取的数据不为空，则赋值
		if (temp_Clear_6.Length > 0)
		{
			arr_Stage6_Clear = temp_Clear_6;
		}
		else
		{
			arr_Stage6_Clear = new int[CSVscript.GetLevelNumberOfThisStage(6)];
		}
		
		//Stage_7_Clear
		int[] temp_Clear_7 = GetStage_Clear(7);
		
		//如果读取的数据不为空，则赋值
		if (temp_Clear_7.Length > 0)
		{
			arr_Stage7_Clear = temp_Clear_7;
		}
		else
		{
			arr_Stage7_Clear = new int[CSVscript.GetLevelNumberOfThisStage(7)];
		}
		
		//Stage_8_Clear
		int[] temp_Clear_8 = GetStage_Clear(8);
		
		//如果读取的数据不为空，则赋值
		if (temp_Clear_8.Length > 0)
		{
			arr_Stage8_Clear = temp_Clear_8;
		}
		else
		{
			arr_Stage8_Clear = new int[CSVscript.GetLevelNumberOfThisStage(8)];
		}
		
		//Stage_9_Clear
		int[] temp_Clear_9 = GetStage_Clear(9);
		
		//如果读取的数据不为空，则赋值
		if (temp_Clear_9.Length > 0)
		{
			arr_Stage9_Clear = temp_Clear_9;
		}
		else
		{
			arr_Stage9_Clear = new int[CSVscript.GetLevelNumberOfThisStage(9)];
		}
		
		//Stage_10_Clear
		int[] temp_Clear_10 = GetStage_Clear(10);
		
		//如果读取的数据不为空，则赋值
		if (temp_Clear_10.Length > 0)
		{
			arr_Stage10_Clear = temp_Clear_10;
		}
		else
		{
			arr_Stage10_Clear = new int[CSVscript.GetLevelNumberOfThisStage(10)];
		}
		
		
		
		
		
		
		//解锁情况
		int[] temp_Lock_1 = GetStage_Lock(1);
		
		//如果读取的数据不为空，则赋值
		if (temp_Lock_1.Length > 0)
		{
			// On first run this stores the CSV-based lock defaults from GetStage_Lock; they are
			// only saved once SetStage_Lock later writes the array.
			arr_Stage1_Lock = temp_Lock_1;
		}
		else
		{
			arr_Stage1_Lock = new int[CSVscript.GetLevelNumberOfThisStage(1)];
		}
		
		
		//Stage_2_Lock
		int[] temp_Lock_2 = GetStage_Lock(2);
		
		//如果读取的数据不为空，则赋值
		if (temp_Lock_2.Length > 0)
		{
			arr_Stage2_Lock = temp_Lock_2;
		}
		else
		{
			arr_Stage2_Lock = new int[CSVscript.GetLevelNumberOfThisStage(2)];
		}
		//Stage_3_Lock
		int[] temp_Lock_3 = GetStage_Lock(3);
		
		//如果读取的数据不为空，则赋值
		if (temp_Lock_3.Length > 0)
		{
			arr_Stage3_Lock = temp_Lock_3;
		}
		else
		{
			arr_Stage3_Lock = new int[CSVscript.GetLevelNumberOfThisStage(3)];
		}
		
		
		//Stage_4_Lock
		int[] temp_Lock_4 = GetStage_Lock(4);
		
		//如果读取的数据不为空，则赋值
		if (temp_Lock_4.Length > 0)
		{
			arr_Stage4_Lock = temp_Lock_4;
		}
		else
		{
			arr_Stage4_Lock = new int[CSVscript.GetLevelNumberOfThisStage(4)];
		}
		
		
		//Stage_5_Lock
		int[] temp_Lock_5 = GetStage_Lock(5);
		
		//如果读取的数据不为空，则赋值
		if (temp_Lock_5.Length > 0)
		{
			arr_Stage5_Lock = temp_Lock_5;
		}
		else
		{
			arr_Stage5_Lock = new int[CSVscript.GetLevelNumberOfThisStage(5)];
		}
		
		//Stage_6_Lock
		int[] temp_Lock_6 = GetStage_Lock(6);
		
		//如果读取的数据不为空，则赋值
		if (temp_Lock_6.Length > 0)
		{
			arr_Stage6_Lock = temp_Lock_6;
		}
		else
		{
			arr_Stage6_Lock = new int[CSVscript.GetLevelNumberOfThisStage(6)];
		}
		
		//Stage_7_Lock
		int[] temp_Lock_7 = GetStage_Lock(7);
		
		//如果读取的数据不为空，则赋值
		if (temp_Lock_7.Length > 0)
		{
			arr_Stage7_Lock = temp_Lock_7;
		}
		else
		{
			arr_Stage7_Lock = new int[CSVscript.GetLevelNumberOfThisStage(7)];
		}
		
		//Stage_8_Lock
		int[] temp_Lock_8 = GetStage_Lock(8);
		
		//如果读取的数据不为空，则赋值
		if (temp_Lock_8.Length > 0)
		{
			arr_Stage8_Lock = temp_Lock_8;
		}
		else
		{
			arr_Stage8_Lock = new int[CSVscript.GetLevelNumberOfThisStage(8)];
		}
		
		//Stage_9_Lock
		int[] temp_Lock_9 = GetStage_Lock(9);
		
		//如果读取的数据不为空，则赋值
		if (temp_Lock_9.Length > 0)
		{
			arr_Stage9_Lock = temp_Lock_9;
		}
		else
		{
			arr_Stage9_Lock = new int[CSVscript.GetLevelNumberOfThisStage(9)];
		}
		
		//Stage_10_Lock
		int[] temp_Lock_10 = GetStage_Lock(10);
		
		//如果读取的数据不为空，则赋值
		if (temp_Lock_10.Length > 0)
		{
			arr_Stage10_Lock = temp_Lock_10;
		}
		else
		{
			arr_Stage10_Lock = new int[CSVscript.GetLevelNumberOfThisStage(10)];
		}
		
		
		
		//宝物
		int[] temp_Treasure = GetTreasure();
		
		//如果读取的数据不为空，则赋值
		if (temp_Treasure.Length > 0)
		{
			// GetTreasure returns treasureNumber entries when nothing is saved, so the else branch
			// runs only when treasureNumber is 0.
			arr_Treasure = temp_Treasure;
		}
		else
		{
			arr_Treasure = new int[treasureNumber];
		}
	}
	
	void Start()
	{
		// Start runs before this component's first Update, so CSVscript is set before Update can
		// call Init.
		CSVscript = this.gameObject.GetComponent<LoadCSV>();
		
	}
	
	
	void OnGUI()
	{
	}
	
	void Update()
	{
		// Polls each frame until LoadCSV reports that the CSV has been read; Get and Set calls
		// made before then use whatever arrays the fields hold.
		if (LoadCSV.isReadFinish && !Initialed)
		{
			// This must come before Init, since GetTreasure sizes a new array from treasureNumber.
			treasureNumber = CSVscript.GetItemNumber();
			
			//数据初始化
			Init();
			
			// From here on, Update does nothing; ClearAllStageRecord is the only other caller of
			// Init.
			Initialed = true;
		}
	}
}
