/*
 * Drives the stage map's mall button and checks what it sends to Google Play billing and which
 * mall panels it brings up. Each test builds a fresh map with Game.Map, calls the button's methods
 * directly, then reads the static GoogleIAB records, MyParse.mallMoney and objects found in the
 * scene.
 */
using UnityEngine;
using Xunit;

// The mall on the stage map: Google Play billing (unpaid), the mall panel and its warning.
public class MallTests {

	[Fact]
	public void TheMallButtonAsksGooglePlayWhichAnswersUnpaid() {
		Game.Map();
		// GoogleIAB keeps these lists in static fields, so they are cleared before the button is
		// used; entries from earlier calls would otherwise show up in the exact sequences asserted
		// below.
		GoogleIAB.queried.Clear();
		GoogleIAB.purchaseAttempts.Clear();
		int money = MyParse.mallMoney;

		GameObject.Find("MallButton").GetComponent<UseMall>().UseMallButton();
		// After the retry, the asserts expect two products queried but only one purchase attempt,
		// with nothing owned or consumed and the mall money unchanged.
		GameObject.Find("EventControoler").GetComponent<MallToGooglePlay>().BuyProductAgain();

		Assert.Equal("YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY", GoogleIAB.publicKey);
		Assert.Equal(new[] { "com.melrebex.money", "android.test.purchased" }, GoogleIAB.queried);
		Assert.Equal(new[] { "com.melrebex.money" }, GoogleIAB.purchaseAttempts);
		Assert.Empty(GoogleIAB.owned);
		Assert.Empty(GoogleIAB.consumed);
		Assert.Equal(money, MyParse.mallMoney);
	}

	[Fact]
	public void SetMallShowsTheMallAndItsWarningOnlyWhenNeeded() {
		Game.Map();
		UseMall mallButton = GameObject.Find("MallButton").GetComponent<UseMall>();

		mallButton.SetMall();
		// SetMall's result is read only after a frame has run.
		Host.Frame();
		GameObject mall = GameObject.Find("Mall");
		Assert.NotNull(mall);
		Assert.False(mall.transform.GetChild(0).gameObject.activeSelf);
		Assert.Null(mall.transform.GetChild(0).GetComponent<WarningText>());

		GameObject.Find("EventControoler").GetComponent<MallController>().isNeedWarning = true;
		// The warning flag is set before the map reloads and runs three frames, so the next
		// SetMall runs with isNeedWarning already true.
		GameObject.Find("EventControoler").GetComponent<LevelSelcet>().GotoScene_Satge();
		Play.Frames(3);
		GameObject.Find("MallButton").GetComponent<UseMall>().SetMall();
		Host.Frame();
		GameObject warning = GameObject.Find("Warning");
		Assert.NotNull(warning);
		Assert.Null(warning.GetComponent<WarningText>());
	}
}
