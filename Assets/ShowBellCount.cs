/*
 * Sums every stored bell entry in the PlayerPrefsX arrays Stage_1_Star through Stage_10_Star.
 */
using UnityEngine;

// 所有關卡存下來的小鈴鐺總數 (SaveMyData 的 Stage_N_Star)
public class ShowBellCount : MonoBehaviour {

	public static int BellCount() {
		int count = 0;
		for (int stage = 1; stage <= 10; stage++) {
			foreach (int bell in PlayerPrefsX.GetIntArray("Stage_" + stage + "_Star")) count += bell;
		}
		return count;
	}
}
