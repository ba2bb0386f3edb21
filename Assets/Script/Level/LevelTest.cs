using UnityEngine;

public class LevelTest : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Hides ob before showing ob2; both must be non-null.
	/// </summary>
	public void LoadMyLevel(GameObject ob,GameObject ob2)
	{
		ob.SetActive(false);
		ob2.SetActive(true);
	}
}
