/*
 * Button handlers: one asks the MallToGooglePlay component on EventControoler to query and then
 * purchase, and the other asks StageController to show the mall.
 */
using UnityEngine;

public class UseMall : MonoBehaviour {

	public void UseMallButton()
	{



		MallToGooglePlay MTGP = GameObject.Find ("EventControoler").GetComponent<MallToGooglePlay>();
		
		MTGP.AskOrders();
		MTGP.BuyProduct();

		Debug.Log("im here");

	}

	public void SetMall()
	{

		StageController SC =GameObject.Find ("StageController").GetComponent<StageController> ();
		SC.SetActiveMall ();

	}

	
	
}
