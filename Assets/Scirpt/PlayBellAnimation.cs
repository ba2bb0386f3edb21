/*
 * Reveals the first max bells one after another. Each bell pops in at five times its size and
 * shrinks to normal, then starts its shiny animation and sound. After a quarter-second wait the
 * next bell begins, and the component disables itself when index reaches max.
 */
using UnityEngine;

public class PlayBellAnimation : MonoBehaviour {


	public GameObject[] bell;
	public int index ;
	public int max ;
	public GameObject[] shiny;
	public int scaleState;
	public float delayTime;
	
	void Start () {
	
		// Starting at -1 in the wait state lets the first pass increment to bell 0.
		index = -1;
		scaleState = 2;
		max = GameObject.Find("Conversation_NGUI").GetComponent<CharacterScript>().Bell_Number;
		
		for(int i=0;i<max;i++){
			
			bell[i].transform.localScale = new Vector3(0,0,0);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(scaleState == 0){
			
			// Shrinks 15 units per unscaled second, so 5 to 1 takes about 0.27 s even when
			// Time.timeScale is 0.
			bell[index].transform.localScale -= new Vector3(1,1,1) * Time.unscaledDeltaTime *15;
			
			if(bell[index].transform.localScale.x <= 1 ){
				bell[index].transform.localScale = new Vector3(1,1,1);
				scaleState = 1;
			}
			
		}
		else if(scaleState == 1){
			
			if(index < max){
				shiny[index].GetComponent<Animator>().enabled = true;
				shiny[index].GetComponent<Animator>().Play("GameShiny");

				bell[index].GetComponent<UIPlaySound>().Play();
				delayTime = 0.25f;
				scaleState = 2;
			}
			else{
				this.enabled = false;
			}
		
		}
		else if(scaleState == 2 && delayTime <= 0 ){
			if(index < max){
				index ++;
				if(index == max){
					this.enabled = false;
				}
				else{
					bell[index].transform.localScale = new Vector3(5,5,5);
				}
				scaleState = 0;
				
			}

		}
	
		delayTime -= Time.unscaledDeltaTime;
	}
	
	
}
