using UnityEngine;

public class CharacterToBeCall : MonoBehaviour {

    public bool conversationOver;

	// Use this for initialization
	void Start () {
	  // This overrides any Inspector value whenever the object starts.
	  conversationOver = false;	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
