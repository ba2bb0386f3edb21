/*
 * Wraps the Parse backend for accounts, friends, stage scores, a bell counter and mall currency.
 * Each query runs asynchronously through ContinueWith. A method clears its lists and its is* flag,
 * and the continuation refills the lists and sets the flag again, so callers poll the flags
 * instead of receiving return values. Login goes on to UpdateBellCount and GetFriendList.
 * GetStageScore reads the friend and nickName lists that GetFriendList fills. Mall money is static
 * and shared, and QueryMallMoney refreshes it after each add or subtract.
 */
using UnityEngine;
using System.Collections;
using Parse;
using System;
using System.Collections.Generic;

public class MyParse : MonoBehaviour {
		
	//--------------------------------Login
		public bool isLogin = false;
		public IEnumerable<ParseObject> results = null;
	//------------------------------FriendQuest
		public bool isGetQuest = false;
		public int friendCount = 0;
	//------------------------------FriendList
		public ArrayList friend = new ArrayList(); 
		/// <summary>
		/// bell and nickName run parallel to friend: entry i in all three lists describes the same
		/// friend, in descending bell order.
		/// </summary>
		public ArrayList bell = new ArrayList(); 
		public ArrayList nickName = new ArrayList();
		public bool isGetFriendList = false;
		public bool isGetFriendListRef = false;
	//------------------------------FriendCheck
		public ArrayList friendCheck = new ArrayList(); 
	 	public ArrayList friendCheckNickname = new ArrayList(); 
		public bool isGetFriendCheck = false;
		public bool isGetFriendCheckRef = false;
	//------------------------------Score
		public bool isGetScore;
		public ArrayList scoreName = new ArrayList();
		public ArrayList stageScore = new ArrayList();
	//------------------------------Mall
		public static int mallMoney = 0;
		public static bool isGetMallMoney = false;
		/// <summary>
		/// Number of refreshes QueryMallMoney may still run; each call uses one and does nothing at
		/// zero.
		/// </summary>
		public static int QueryCount = 0;
		/// <summary>
		/// These four lists are parallel, one entry per enabled product in Index order.
		/// </summary>
		public ArrayList mallList = new ArrayList();
		public ArrayList mallMoneyList = new ArrayList();
		public ArrayList mallIndexList = new ArrayList();
		public ArrayList mallTagList = new ArrayList();
		public bool isGetMallList = false;
	//------------------------------------------------------------------------------------------	
		// Use this for initialization
		void Start () 
		{
			isLogin = false;
			// A cached Parse session is reused; otherwise the saved credentials are used, and a
			// missing password falls back to the account name.
			if(ParseUser.CurrentUser != null)
				isLogin = true;
			else
				Login(PlayerPrefs.GetString("account"),PlayerPrefs.GetString("password",PlayerPrefs.GetString("account")));
			//-------------------------------
			isGetFriendList = true;
			// Both flags start true before any load has run; GetFriendList and GetWhoAddMe clear
			// them when they begin.
			isGetFriendCheck = true;
		}
		/// <summary>
		/// The username is the current user count plus a fixed offset, formatted with at least
		/// seven digits, so 40 users gives 103010071. A GUID without dashes (32 hex digits) becomes
		/// the password. Both are stored in PlayerPrefs before sign-up, so Login's fallback can
		/// find them.
		/// </summary>
		public void CreateAccount()
		{
			mallMoney = 0;
			// Count accounts
			var query = ParseUser.Query;
			query.CountAsync().ContinueWith(t =>
			{
				if (t.IsFaulted || t.IsCanceled) 
				{
					Debug.Log("Not Created");
					return;
				}
            var count = t.Result;
			string username = string.Format("{0:0000000}",(count+103010031));
			
			PlayerPrefs.SetString("account",username);
			PlayerPrefs.SetString("nickName",username);
			string password = Guid.NewGuid().ToString("N");
			PlayerPrefs.SetString("password",password);

				var user = new ParseUser()
				{
					Username = username,
					Password = password
				};
				user["nickname"] = username;
				user["mallMoney"] = 0;
				// Reading .Result blocks until sign-up ends, so the Bell row and the login only
				// happen once the user exists.
				if (user.SignUpAsync().ContinueWith(s => s.IsFaulted || s.IsCanceled).Result)
				{
					Debug.Log("Not Created");
					return;
				}
			Debug.Log("Create account");
			//add user bell -----------------------------------
				ParseObject userBell = new ParseObject("Bell");
			    // Each user gets one Bell row keyed by username, which UpdateBellCount and
			    // GetFriendList read.
			    userBell["username"] = username;
				userBell["nickname"] = username;
				userBell["bell"] = 0;
			    
			    userBell.SaveAsync();
			//---------------------------------------------------
				Login(username,password);
			});
			
		}
		/// <summary>
		/// On success, sets isLogin, resets the bell to 0 and loads friends. On failure, retries
		/// with the saved credentials, but only if they differ from the ones just tried, which ends
		/// the retries when those fail too.
		/// </summary>
		public void Login(string username,string password)
		{
			Debug.Log("Loginning");
			isLogin = false;
			
			ParseUser.LogInAsync(username,password).ContinueWith(t =>
			{
				if (t.IsFaulted || t.IsCanceled) 
				{
					Debug.Log("Not Logined");
					string account = PlayerPrefs.GetString("account"), saved = PlayerPrefs.GetString("password",account);
					if(username != account || password != saved)
						Login(account,saved);
					return;
				}
				else 
				{
					isLogin = true;
					//login sucss-------------
					UpdateBellCount(0);
					//------------------------
					GetFriendList();
					Debug.Log("Logined");
				}
			});
		}
		/// <summary>
		/// Keeps one StageScore row per user and stage. Matching rows get the new score, and a new
		/// row is inserted only when none matched; notUpload+stage is then set to 0.
		/// </summary>
		public void InsertOrUpdateStageScore(string stage,int score)
		{
			var query = ParseObject.GetQuery("StageScore")
				.WhereEqualTo("username",ParseUser.CurrentUser.Username)
				.WhereEqualTo("stage",stage);

			query.FindAsync().ContinueWith(task => {
				IEnumerable<ParseObject> results = task.Result;					
				int cnt=0;
				foreach (var result in results)
				{
					var tmp = result;
					cnt++;
					tmp.SaveAsync().ContinueWith(tt => {
						tmp["score"] = score;
						tmp.SaveAsync();
						PlayerPrefs.SetInt("notUpload"+stage,0);
						Debug.Log("updated");
					});
					
				}
				
				if(cnt == 0)
				{
					ParseObject StageScore = new ParseObject("StageScore");
					StageScore["username"] = ParseUser.CurrentUser.Username;
					StageScore["stage"] = stage;
					StageScore["score"] = score;
					StageScore.SaveAsync();
					PlayerPrefs.SetInt("notUpload"+stage,0);
					Debug.Log("inserted");
				}
			});
		}
		
		/// <summary>
		/// Friendship must be mutual. A Bell row is kept only if its username is B in a row where A
		/// is the current user, and that user is also A in a row where B is the current user.
		/// </summary>
		public void GetFriendList()
		{
			isGetFriendList = false;
			isGetFriendListRef = false;
			friend.Clear();
			bell.Clear();
			nickName.Clear();
			//----------------------------------
			var query = ParseObject.GetQuery("Bell")
				.WhereMatchesKeyInQuery("username", "B", 
				ParseObject.GetQuery("FriendList")
				.WhereEqualTo("A", ParseUser.CurrentUser.Username)
				.WhereMatchesKeyInQuery("B", "A", 
				ParseObject.GetQuery("FriendList")
				.WhereEqualTo("B", ParseUser.CurrentUser.Username)))
				.OrderByDescending("bell");

			query.FindAsync().ContinueWith(t => 
			{
				foreach (var result in t.Result)
				{
					// Set only when at least one friend comes back; it is never reset to 0 here.
					PlayerPrefs.SetInt("hasFriend",1);
					friend.Add(result.Get<string>("username"));
					bell.Add(result.Get<int>("bell"));
					nickName.Add(result.Get<string>("nickname"));
				}
				friendCount = friend.Count;
				isGetFriendList = true;
				isGetFriendListRef = true;
				Debug.Log("get Friend List");
			});
		}
		
		public void GetWhoAddMe()
		{
			isGetFriendCheck = false;
			isGetFriendCheckRef = false;
			friendCheck.Clear();
			friendCheckNickname.Clear();
			
			var query = ParseObject.GetQuery("FriendList")
				.WhereEqualTo("A", ParseUser.CurrentUser.Username)
			    .Or(ParseObject.GetQuery("FriendList").WhereEqualTo("B", ParseUser.CurrentUser.Username));
				
			ArrayList friendA = new ArrayList();
			ArrayList friendB = new ArrayList();
			ArrayList friendC = new ArrayList();
			
			query.FindAsync().ContinueWith(t => 
			{
				foreach(var result in t.Result)
				{
					friendA.Add(result.Get<string>("A"));
					friendB.Add(result.Get<string>("B"));
					friendC.Add(result.Get<string>("nickname"));					
				}
				// Rows like me→X, X→me, Y→me: for each row the user created, this pass drops the
				// reverse row from the same person, removing X→me.
				for(int i=0;i<friendA.Count;i++)
				{
					if(friendA[i].ToString() == ParseUser.CurrentUser.Username)
					{
						for(int k=0;k<friendA.Count;k++)
						{
							if(friendB[i].ToString() == friendA[k].ToString())
							{
								friendA.RemoveAt(k);
								friendB.RemoveAt(k);
								friendC.RemoveAt(k);
								i--;
								break;
							}
						}
						
					}
						
					
				}
				// This pass drops every row the user created, here me→X, leaving Y→me, so
				// friendCheck ends up as [Y]: people who added the user and were not added back.
				for(int i=0;i<friendA.Count;i++)
				{
					if(friendA[i].ToString() == ParseUser.CurrentUser.Username)
					{
						friendA.RemoveAt(i);
						friendB.RemoveAt(i);
						friendC.RemoveAt(i);
						i--;
					}
						
					
				}
				
				for( int i=0;i<friendA.Count;i++ )
				{
					friendCheck.Add(friendA[i]);
					friendCheckNickname.Add(friendC[i]);
				}
				//--------------------------------						
				isGetFriendCheck = true;
				isGetFriendCheckRef = true;
				Debug.Log("get who add me");
				
			});
					
		}
		
		/// <summary>
		/// Sets the user's Bell row to count and refreshes its nickname from the URL-escaped
		/// nickName in PlayerPrefs.
		/// </summary>
		public void UpdateBellCount(int count)
		{		
			var query = ParseObject.GetQuery("Bell")
						.WhereEqualTo("username", ParseUser.CurrentUser.Username);
			
			query.FindAsync().ContinueWith(t =>
			{
				foreach (var result in t.Result) {
					var tmp = result;
					tmp.SaveAsync().ContinueWith(tt => {
						tmp["bell"]=count;		
						tmp["nickname"]=WWW.UnEscapeURL(PlayerPrefs.GetString("nickName"));
						tmp.SaveAsync();    
						Debug.Log("bell updated");
					});
					
				}
			});
		}
		
		/// <summary>
		/// Walks every StageScore row for the stage, highest score first. A row is kept if its
		/// username is a friend; when the player's own account is reached, isEnd ignores all later
		/// rows, so the board lists the friends scoring above the player, then the player.
		/// </summary>
		public void GetStageScore(string stage)
		{
			isGetScore = false;
			bool isEnd = false;
			
			scoreName.Clear();
			stageScore.Clear();
			
			var query = ParseObject.GetQuery("StageScore")
						.WhereEqualTo("stage",stage)
						.OrderByDescending("score");
				 		
			query.FindAsync().ContinueWith(t=>
			{
			// cnt counts friend comparisons rather than matches. It stays 0 only when no rows came
			// back or friend is empty, and then the board holds just the locally saved score.
			int cnt = 0;
					
				foreach(var result2 in t.Result)
				{
					if(!isEnd)
					{
						if(friend.Count>0)
						{
							for(int i=0;i<friend.Count;i++)
							{
								cnt++;
								if(result2.Get<string>("username") == friend[i].ToString())
								{
									
									scoreName.Add(nickName[i].ToString());
									stageScore.Add(result2.Get<int>("score").ToString());
									Debug.Log(nickName[i]+" "+result2.Get<int>("score"));
									break;
								}else if(result2.Get<string>("username") == WWW.UnEscapeURL(PlayerPrefs.GetString("account")).ToString())
								{
									
									scoreName.Add(WWW.UnEscapeURL(PlayerPrefs.GetString("nickName")).ToString());
									stageScore.Add(result2.Get<int>("score").ToString());
									Debug.Log(WWW.UnEscapeURL(PlayerPrefs.GetString("nickName"))+" "+PlayerPrefs.GetInt("score"+stage));
									isEnd = true;
									break;
								}
							}
						}
					}
					
				}
				if(cnt==0)
				{
					
					scoreName.Add(WWW.UnEscapeURL(PlayerPrefs.GetString("nickName")).ToString());
					stageScore.Add(PlayerPrefs.GetInt("score"+stage));
					Debug.Log(WWW.UnEscapeURL(PlayerPrefs.GetString("nickName"))+" "+PlayerPrefs.GetInt("score"+stage));
				}
				// If the first and last scores match as text, for example a friend at 300 and the
				// player at 300, only the player's local score is kept.
				if(scoreName.Count > 1 && stageScore[0].ToString() == stageScore[scoreName.Count-1].ToString())
				{
					scoreName.Clear();
					stageScore.Clear();
					scoreName.Add(WWW.UnEscapeURL(PlayerPrefs.GetString("nickName")).ToString());
					stageScore.Add(PlayerPrefs.GetInt("score"+stage));
					Debug.Log(WWW.UnEscapeURL(PlayerPrefs.GetString("nickName"))+" "+PlayerPrefs.GetInt("score"+stage));
				}
				Debug.Log("get friend score, count:"+scoreName.Count);
				
				isGetScore = true;
			});
		}
		
		/// <summary>
		/// Deletes the FriendList rows in both directions between the user and ID. It waits on each
		/// delete so the GetFriendList that follows sees the change.
		/// </summary>
		public void DeleteFriend(string ID)
		{
			var query = ParseObject.GetQuery("FriendList")
				.WhereEqualTo("A", ParseUser.CurrentUser.Username)
				.WhereEqualTo("B",ID)
			    .Or(ParseObject.GetQuery("FriendList").WhereEqualTo("B", ParseUser.CurrentUser.Username).WhereEqualTo("A",ID));
			
			query.FindAsync().ContinueWith(t =>
			{
				foreach (var result in t.Result) 
				{
					result.DeleteAsync().Wait();	
				}
				GetFriendList();
				Debug.Log("Delete friend:"+ID);
			});
		}
		/// <summary>
		/// AddMallMoney and MinusMallMoney set QueryCount to 2 and call this once, which leaves one
		/// more refresh for a later call. isGetMallMoney stays false until the reply sets
		/// mallMoney.
		/// </summary>
		public static void QueryMallMoney()
		{
			if(QueryCount>0)
			{
				QueryCount--;	
				isGetMallMoney = false;
				var query = ParseUser.Query
					.WhereEqualTo("username",ParseUser.CurrentUser.Username);
				query.FindAsync().ContinueWith(t=>
				{
					foreach(var result in t.Result)
					{
						mallMoney = result.Get<int>("mallMoney");
					}
					isGetMallMoney = true;
				});	
			}			
		
		}
		/// <summary>
		/// Maps a product ID to the amount it grants; an ID not listed leaves money at 0.
		/// </summary>
		public static void AddMallMoney(string id)
		{
			int money = 0;
			if(id=="com.melbero.tgh.money30_5")
				money = 5;
			else if(id=="com.melbero.tgh.money60_15")
				money = 15;
			else if(id=="com.melbero.tgh.money90_30")
				money = 30;
			else if(id=="com.melbero.tgh.money150_60")
				money = 60;
			else if(id=="com.melbero.tgh.money300_200")
				money = 200;
			else if(id=="com.melbero.tgh.money600_500")
				money = 500;
			else if(id=="com.melbero.tgh.money30_10")
				money = 10;
			else if(id=="com.melbero.tgh.money60_20")
				money = 20;
			else if(id=="com.melbero.tgh.money90_40")
				money = 40;
			else if(id=="com.melbero.tgh.money150_90")
				money = 90;
			else if(id=="com.melbero.tgh.money300_250")
				money = 250;
			else if(id=="com.melbero.tgh.money600_600")
				money = 600;
			
				// A PurchaseInfo row with the username and product ID is written on every call,
				// apart from the balance update.
				ParseObject purchaseInfo = new ParseObject("PurchaseInfo");
				purchaseInfo["username"] = ParseUser.CurrentUser.Username;
				purchaseInfo["ProductID"] = id;			
				purchaseInfo.SaveAsync();	
				Debug.Log("purchase log");	
				var query = ParseUser.Query
					.WhereEqualTo("username",ParseUser.CurrentUser.Username);
				query.FindAsync().ContinueWith(t =>
				{
					foreach (var result in t.Result)
					{
						var tmp = result;
						
						// Increment asks the server to add to the stored value. The outer Wait
						// finishes the save before the refresh below reads the balance.
						tmp.SaveAsync().ContinueWith(tt => {
							tmp.Increment("mallMoney", money);
							tmp.SaveAsync().Wait();
							Debug.Log("Add "+money+" money");
						}).Wait();
					}
					QueryCount=2;
					QueryMallMoney();
				});	
		}
		/// <summary>
		/// Same flow as AddMallMoney, but the increment is -money.
		/// </summary>
		public static void MinusMallMoney(int money)
		{
			var query = ParseUser.Query
					.WhereEqualTo("username",ParseUser.CurrentUser.Username);
				query.FindAsync().ContinueWith(t =>
				{
					foreach (var result in t.Result)
					{
						var tmp = result;
						
						tmp.SaveAsync().ContinueWith(tt => {
							tmp.Increment("mallMoney", -money);
							tmp.SaveAsync().Wait();
							Debug.Log("Minus "+money+" money");
						}).Wait();
					}
					QueryCount=2;
					QueryMallMoney();
				});	
		}
		
		/// <summary>
		/// Refills the four mall lists with enabled MallList products sorted by Index, then sets
		/// isGetMallList.
		/// </summary>
		public void GetMallList()
		{
			isGetMallList = false;
			mallList.Clear();
			mallMoneyList.Clear();			
			mallIndexList.Clear();
			mallTagList.Clear();
			var query = ParseObject.GetQuery("MallList")
						.WhereEqualTo("Enable",true)
						.OrderBy("Index");
				 		
			query.FindAsync().ContinueWith(t=>
			{
				foreach(var result in t.Result)
				{
					mallList.Add(result.Get<string>("ProductID"));
					mallMoneyList.Add(result.Get<int>("MallMoney"));
					mallIndexList.Add(result.Get<int>("Index"));
					mallTagList.Add(result.Get<int>("Tag"));
				}
				isGetMallList = true;
				Debug.Log("get Mall List");
			});
		}
}
