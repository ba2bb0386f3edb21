// Stand-in for NGUI (an Asset Store UI package): the widgets the game's scripts set and read, as plain components.
using UnityEngine;

public class UISprite : MonoBehaviour {
	public string spriteName = "";
}

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UIGrid : MonoBehaviour {
	public bool repositionNow;
}

public class SpringPanel : MonoBehaviour {
	public Vector3 target;
}

public class UIPlaySound : MonoBehaviour {
	public int plays;
	public void Play() { plays++; }
}
