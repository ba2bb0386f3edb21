/*
 * Start hands a licence key to GoogleIAB.init, and the public methods then query inventory for two
 * SKUs, buy one SKU with a payload string, or consume that SKU.
 */
using UnityEngine;

public class MallToGooglePlay : MonoBehaviour {

	// Use this for initialization
	private string MyKey;
	
	void Start () {
		
		MyKey="YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
		GoogleIAB.init(MyKey);
	
	}

	public void AskOrders()
	{
		string[] sku={"com.melrebex.money","android.test.purchased"};
		GoogleIAB.queryInventory(sku);
	}

	public void BuyProduct()
	{
		GoogleIAB.purchaseProduct("com.melrebex.money", "payload that gets stored and returned");
	}

	public void BuyProductAgain()
	{
		GoogleIAB.consumeProduct("com.melrebex.money");
	}

}
