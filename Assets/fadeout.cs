/*
 * Fades the renderer's material alpha in or out at fadeSpeed per second, clamped to 0..1.
 */
using UnityEngine;

public class fadeout : MonoBehaviour
{

    public float fadeSpeed = 0.5f;
    public float alpha = 1f;
    public int fadeDir = -1;

    public virtual void OnGUI()
    {
        if (Event.current.type != EventType.Repaint)
            return;
        // With the defaults, alpha goes from 1 to 0 in two seconds.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);

        Color color = renderer.material.color;
        color.a = alpha;
        renderer.material.color = color;
    }
}
