/*
 * Sets any attached audio source to the saved sound volume, then destroys its own object after
 * deadTime seconds.
 */
using UnityEngine;

public class autoDestroy : MonoBehaviour
{
    public float deadTime = 0.5f;

    public virtual void Start()
    {
        if (audio != null)
        {
            audio.volume = PlayerPrefs.GetFloat("soundVolume");
        }

        Object.Destroy(gameObject, deadTime);
    }
}
