/*
 * Shows the mall object when SetActiveMall is called.
 */
using UnityEngine;

// StageController: 打開商城 (UseMall.SetMall)
public class StageController : MonoBehaviour {

	public GameObject mall;

	public void SetActiveMall() {
		mall.SetActive(true);
	}
}
