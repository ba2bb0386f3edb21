/*
 * Gives this object's particle renderer the same sorting layer and order as its SpriteRenderer, so
 * particles and sprite sort together.
 */
using UnityEngine;

public class ParticleSortLayerScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        SpriteRenderer foregroundSprite = GetComponent<SpriteRenderer>();
		particleSystem.renderer.sortingLayerID = foregroundSprite.sortingLayerID;
        particleSystem.renderer.sortingOrder = foregroundSprite.sortingOrder;

    }
	

}
