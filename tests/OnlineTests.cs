/*
 * Exercises MyParse and UpdateScore against the Parse server client: account creation and login,
 * score upload once the network returns, friend lists and stage rankings, and mall money and the
 * product list. The helpers write rows and sign up users directly through ParseObject and
 * ParseUser to act as other devices, and Rows reads rows back by one field. The game's calls
 * finish asynchronously, so the tests poll with Play.Wait on flags such as isLogin or on server
 * rows. They also count lines in Host.log, always under a lock.
 */
using System.Collections.Generic;
using System.Linq;
using Parse;
using UnityEngine;
using Xunit;

// MyParse and UpdateScore through the Parse stand-in, as the game's scenes run them.
public class OnlineTests {

	/// <summary>
	/// Found again on each access rather than cached, so it returns the component on whichever
	/// EventControoler the current scene holds.
	/// </summary>
	static MyParse Parse { get { return GameObject.Find("EventControoler").GetComponent<MyParse>(); } }

	// Another player's device, writing to the server as the game never does itself.
	static void Save(string className, params object[] fields) {
		ParseObject row = new ParseObject(className);
		// The fields alternate key and value, so their count must be even: Save("Bell",
		// "username", n, "bell", 7) sets row["username"] = n and row["bell"] = 7.
		for (int i = 0; i < fields.Length; i += 2) row[(string)fields[i]] = fields[i + 1];
		// Blocks until the save finishes, so the next query the test makes can see the row.
		row.SaveAsync().Wait();
	}

	static List<ParseObject> Rows(string className, string key, object value) {
		return ParseObject.GetQuery(className).WhereEqualTo(key, value).FindAsync().Result.ToList();
	}

	static string OtherPlayer(string name, int bell) {
		// Appends the first eight hex digits of a new GUID, so repeated runs against the same
		// server do not collide on a username.
		name = name + System.Guid.NewGuid().ToString("N").Substring(0, 8);
		ParseUser user = new ParseUser { Username = name, Password = "secret" };
		user["nickname"] = name;
		user.SignUpAsync().Wait();
		Save("Bell", "username", name, "nickname", name, "bell", bell);
		// Logging out here means this helper's user is not the current session when the game
		// starts.
		ParseUser.LogOut();
		return name;
	}

	// Another device signs up the name that the next new account would take.
	static ParseUser NextAccountTaken() {
		// Predicts the next account name as the user count plus 1 plus 103010031; with 5 users
		// that gives 103010037. Signing this name up first makes the game's own sign-up collide.
		ParseUser other = new ParseUser { Username = string.Format("{0:0000000}", ParseUser.Query.CountAsync().Result + 1 + 103010031), Password = "secret" };
		other.SignUpAsync().Wait();
		return other;
	}

	[Fact]
	public void ANewPlayersAccountIsCreatedAndAWrongPasswordFallsBackToTheSavedOne() {
		Game.Map();
		string account = PlayerPrefs.GetString("account");

		// Accounts are nine digits beginning 1030, the same numbering NextAccountTaken reproduces.
		Assert.Matches("^1030[0-9]{5}$", account);
		Assert.True(Parse.isLogin);
		Assert.Equal(account, ParseUser.CurrentUser.Username);
		Assert.Single(Rows("Bell", "username", account));

		// A login that uses the account name as the password must fault.
		System.Threading.Tasks.Task byName = ParseUser.LogInAsync(account, account);
		Play.Wait(() => byName.IsCompleted, "the login by the account's name");
		Assert.True(byName.IsFaulted);
		int failed;
		// Earlier failures are counted first, so the check below compares counts rather than
		// absolute totals.
		lock (Host.log) failed = Host.log.Count(line => line == "Not Logined");
		// With a wrong password the game logs "Not Logined" but still ends up logged in as the
		// saved account.
		Parse.Login(account, "wrong");
		Play.Wait(() => Parse.isLogin, "the login");
		Assert.Equal(account, ParseUser.CurrentUser.Username);
		lock (Host.log) Assert.Contains("Not Logined", Host.log);

		// A saved account that the server refuses is tried once, not again and again.
		PlayerPrefs.SetString("account", "0000000");
		Parse.Login("0000000", PlayerPrefs.GetString("password"));
		// Leaves time for any retry to appear. The count must rise by exactly two: the
		// wrong-password attempt and this refused account.
		System.Threading.Thread.Sleep(200);
		lock (Host.log) Assert.Equal(failed + 2, Host.log.Count(line => line == "Not Logined"));

		// Another device signed up the next account's name first: no account is made, and no bell row under that name.
		ParseUser other = NextAccountTaken();
		Parse.CreateAccount();
		Play.Wait(() => { lock (Host.log) return Host.log.Contains("Not Created"); }, "the refused sign-up");
		// Deleted without waiting; the check that follows only needs to see that no Bell row was
		// written under that name.
		other.DeleteAsync();
		Assert.Empty(Rows("Bell", "username", other.Username));
	}

	[Fact]
	public void AClearedScoreReachesTheServerOnceOnlineAndABetterOneUpdatesIt() {
		Game.Map();
		string account = PlayerPrefs.GetString("account");
		LevelSelcet levels = GameObject.Find("EventControoler").GetComponent<LevelSelcet>();
		PlayerPrefsX.SetIntArray("Stage_1_Star", new[] { 3, 2, 0 });
		PlayerPrefs.SetInt("score1-1", 360);
		PlayerPrefs.SetInt("notUpload1-1", 1);

		// While nothing is reachable, the stage map must leave the upload flag at 1 and write no
		// StageScore row.
		Host.internetReachability = NetworkReachability.NotReachable;
		levels.GotoScene_Satge();
		Play.Frames(10);
		Assert.Equal(1, PlayerPrefs.GetInt("notUpload1-1"));
		Assert.Empty(Rows("StageScore", "username", account));

		// Once reachability returns, the pending 1-1 score uploads: the flag drops to 0 and the
		// Bell row reaches 5, which equals 3 + 2 + 0 from Stage_1_Star.
		Host.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Play.Frames(3);
		Play.Wait(() => PlayerPrefs.GetInt("notUpload1-1") == 0, "the upload");
		Play.Wait(() => Rows("Bell", "username", account)[0].Get<int>("bell") == 5, "the bells");
		Assert.Equal(360, Rows("StageScore", "username", account).Single().Get<int>("score"));

		// A higher score with the flag set again must update the existing row to 500, not add a
		// second one.
		PlayerPrefs.SetInt("score1-1", 500);
		PlayerPrefs.SetInt("notUpload1-1", 1);
		levels.GotoScene_Satge();
		Play.Frames(3);
		Play.Wait(() => Rows("StageScore", "username", account).Single().Get<int>("score") == 500, "the update");
		Assert.Single(Rows("StageScore", "username", account));
	}

	[Fact]
	public void FriendsWhoAddedEachOtherShowInBothListsAndTheStageScoresUntilDeleted() {
		// Three other players with bells 7, 2 and 9; only friend has a 1-1 score before the map
		// loads.
		string friend = OtherPlayer("friend", 7), second = OtherPlayer("second", 2), stranger = OtherPlayer("stranger", 9);
		Save("StageScore", "username", friend, "stage", "1-1", "score", 500);
		Game.Map();
		string me = PlayerPrefs.GetString("account");
		// A friendship has one row in each direction. The stranger has only a row pointing at me,
		// so it appears in the who-added-me list and not in the friend list.
		foreach (string other in new[] { friend, second }) {
			Save("FriendList", "A", me, "B", other, "nickname", me);
			Save("FriendList", "A", other, "B", me, "nickname", other);
		}
		Save("FriendList", "A", stranger, "B", me, "nickname", stranger);

		Parse.GetFriendList();
		Play.Wait(() => Parse.isGetFriendList, "the friend list");
		Assert.Equal(new object[] { friend, second }, Parse.friend.ToArray());
		Parse.GetWhoAddMe();
		Play.Wait(() => Parse.isGetFriendCheck, "who added me");
		Assert.Equal(new object[] { stranger }, Parse.friendCheck.ToArray());

		Parse.InsertOrUpdateStageScore("1-1", 360);
		Play.Wait(() => Rows("StageScore", "username", me).Count == 1, "the score");
		Parse.GetStageScore("1-1");
		Play.Wait(() => Parse.isGetScore, "the stage's scores");
		// The ranking runs from highest score to lowest, friend at 500 then me at 360, and the
		// scores come back as strings.
		Assert.Equal(new object[] { friend, me }, Parse.scoreName.ToArray());
		Assert.Equal(new object[] { "500", "360" }, Parse.stageScore.ToArray());

		// After the deletion, friend leaves the list and its rows are gone, while the stranger's
		// one-way row stays.
		Parse.DeleteFriend(friend);
		Play.Wait(() => Parse.isGetFriendList && !Parse.friend.Contains(friend), "the deletion");
		Assert.Equal(new object[] { second }, Parse.friend.ToArray());
		Assert.Empty(Rows("FriendList", "A", friend));
		Assert.Single(Rows("FriendList", "A", stranger));

		// The first and the last of the scores are equal: the player's own is shown alone, name and score.
		PlayerPrefs.SetInt("score1-2", 200);
		Save("StageScore", "username", second, "stage", "1-2", "score", 200);
		Parse.InsertOrUpdateStageScore("1-2", 200);
		Play.Wait(() => Rows("StageScore", "username", me).Count == 2, "the second score");
		Parse.GetStageScore("1-2");
		Play.Wait(() => Parse.isGetScore, "the equal scores");
		Assert.Equal(new object[] { me }, Parse.scoreName.ToArray());
		// In the equal-score case the score comes back as the int 200, not in the string form a
		// normal ranking uses.
		Assert.Equal(new object[] { 200 }, Parse.stageScore.ToArray());

		// Logging in as second from this device loads second's friend list, which holds me because
		// the rows were written both ways.
		Parse.Login(second, "secret");
		Play.Wait(() => Parse.isLogin && Parse.isGetFriendList && Parse.friend.Count > 0, "the friend's login");
		Assert.Equal(new object[] { me }, Parse.friend.ToArray());
	}

	[Fact]
	public void MallMoneyGoesUpForAKnownProductAndDownOnSpendingAndTheMallListsItsEnabledProducts() {
		Game.Map();
		string me = PlayerPrefs.GetString("account");
		// An unknown product id is still saved, and logs "Add 0 money".
		MyParse.AddMallMoney("an.unknown.product");
		// An unknown product adds no money.
		Play.Wait(() => { lock (Host.log) return Host.log.Contains("Add 0 money"); }, "the unknown product's save");
		MyParse.AddMallMoney("com.melbero.tgh.money30_5");
		// Both purchases, the unknown one included, leave a PurchaseInfo row, which makes two.
		Play.Wait(() => Rows("PurchaseInfo", "username", me).Count == 2, "the purchase log");
		// The known product credits 5 to mallMoney on the player's _User row.
		Play.Wait(() => Rows("_User", "username", me)[0].Get<int>("mallMoney") == 5, "the money");
		// The money is asked for once its save is done: the new money is shown.
		Play.Wait(() => MyParse.isGetMallMoney && MyParse.mallMoney == 5, "the money shown");

		MyParse.MinusMallMoney(3);
		Play.Wait(() => Rows("_User", "username", me)[0].Get<int>("mallMoney") == 2, "the spending");
		Play.Wait(() => MyParse.isGetMallMoney && MyParse.mallMoney == 2, "the money shown after spending");

		// Two spendings issued together both count.
		MyParse.MinusMallMoney(1);
		MyParse.MinusMallMoney(1);
		Play.Wait(() => Rows("_User", "username", me)[0].Get<int>("mallMoney") == 0, "both spendings");

		string product = "product" + System.Guid.NewGuid().ToString("N");
		// The rows are saved out of Index order and one is disabled. The list must hold only
		// enabled products in Index order, a (900001) before b (900002), and leave out x. The
		// filter on the GUID prefix ignores other products already on the server.
		Save("MallList", "ProductID", product + "b", "MallMoney", 30, "Index", 900002, "Tag", 1, "Enable", true);
		Save("MallList", "ProductID", product + "a", "MallMoney", 10, "Index", 900001, "Tag", 0, "Enable", true);
		Save("MallList", "ProductID", product + "x", "MallMoney", 99, "Index", 900000, "Tag", 0, "Enable", false);
		Parse.GetMallList();
		Play.Wait(() => Parse.isGetMallList, "the mall list");
		Assert.Equal(new object[] { product + "a", product + "b" }, Parse.mallList.ToArray().Where(p => ((string)p).StartsWith(product)));
		Assert.DoesNotContain(product + "x", Parse.mallList.ToArray());
	}
}
