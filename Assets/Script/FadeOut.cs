using UnityEngine;

public class FadeOut : MonoBehaviour {

    float fadeSpeed = 0.5f;
    float alpha = 1.0f;
    float fadeDir = -1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        // Only Repaint events advance the fade, because OnGUI runs several times per frame.
        if (Event.current.type != EventType.Repaint)
            return;
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        renderer.material.color = new Color(1f, 1f, 1f, alpha);
    }
}
