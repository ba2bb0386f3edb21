/*
 * Spawns a random candy1 to candy5 prefab here and destroys it after one second.
 */
using UnityEngine;

// 每個方塊上都有: 小龍撞到方塊時隨機蹦出一顆糖果 (裝飾)
public class RandomCandy : MonoBehaviour {

	public void randCandy() {
		GameObject candy = (GameObject)Instantiate(Resources.Load("Candy/candy" + Random.Range(1, 6)), transform.position, Quaternion.identity);
		Destroy(candy, 1.0f);
	}
}
