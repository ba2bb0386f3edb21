/*
 * On start, hides its object when MallController reports that no warning is needed, then removes
 * this component.
 */
using UnityEngine;

public class WarningText : MonoBehaviour {

	private MallController MC;

	// Use this for initialization
	void Start () {
	
		MC = GameObject.Find("EventControoler").GetComponent<MallController>();

		if(!MC.isNeedWarning)
		{
			gameObject.SetActive(false);
			
		}

		Destroy(this);

	}

}
