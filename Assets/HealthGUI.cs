/*
 * Each frame, shows zero to three heart objects to match the health of the PlayerSC found on the
 * Player-tagged object at start.
 */
using UnityEngine;

public class HealthGUI : MonoBehaviour {

	public GameObject love1;
	public GameObject love2;
	public GameObject love3;
	public PlayerSC sc;
	public int loveNumber;
		
	// Use this for initialization
	void Start () {
		sc = (PlayerSC)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(PlayerSC));
	}
	
	// Update is called once per frame
	void Update () {
		
		// If no PlayerSC was found, the last health value is kept; values outside 0 to 3 leave the
		// hearts as they were.
		if(sc != null)
			loveNumber = sc.health;
		if(loveNumber == 0)
		{
			love1.SetActive (false);
			love2.SetActive (false);
			love3.SetActive (false);
		}
		else if(loveNumber == 1)
		{
			love1.SetActive (true);
			love2.SetActive (false);
			love3.SetActive (false);
		}
		else if(loveNumber == 2)
		{
			love1.SetActive (true);
			love2.SetActive (true);
			love3.SetActive (false);
		}
		else if(loveNumber == 3)
		{
			love1.SetActive (true);
			love2.SetActive (true);
			love3.SetActive (true);
		}
		
	}
}
