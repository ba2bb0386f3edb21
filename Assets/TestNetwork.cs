/*
 * Tracks reachability each frame. isReConnect turns on while offline and stays on through the
 * first online frame after that.
 */
using UnityEngine;

// 裝置是否連線, 以及是否剛從斷線中重新連上
public class TestNetwork : MonoBehaviour {

	public bool isConnect;
	public bool isReConnect;

	void Update () {
		bool online = Application.internetReachability != NetworkReachability.NotReachable;
		if (!online) isReConnect = true;
		else if (isConnect) isReConnect = false;
		isConnect = online;
	}
}
