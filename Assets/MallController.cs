using UnityEngine;

// 商城 (EventControoler): 是否要顯示警告 (WarningText)
public class MallController : MonoBehaviour {

	/// <summary>
	/// This class only holds the flag, set in the Inspector or by other scripts.
	/// </summary>
	public bool isNeedWarning;
}
