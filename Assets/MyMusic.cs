/*
 * Each frame, picks background music by loaded scene: audio2Clip in Game, and audio1Clip in Start,
 * Preload and Stage. A clip starts only when nothing is playing, and other scenes leave playback
 * alone.
 */
using UnityEngine;

public class MyMusic : MonoBehaviour {
	
	public AudioClip audio1Clip;
	public AudioClip audio2Clip;
	public bool musicStatus;
	public int dragonStatus;
	
	public MyMusic ()
	{
		musicStatus = true;
	}
	
	// Use this for initialization
	void Start () {
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		string title = string.Empty;
		title = Application.loadedLevelName;
		
		if(title == "Stage")
			musicStatus = true;
		
				
		if (musicStatus) {
			if (title == "Game") {
				audio.clip = audio2Clip;
				if (!audio.isPlaying) {
					
				
					audio.clip = audio2Clip;
					audio.Play ();
				}
			} else if (title == "Start" || title == "Preload" || title == "Stage") { //default is audio1
				audio.clip = audio1Clip;
				if (!audio.isPlaying) {
					
				
					audio.clip = audio1Clip;
					audio.Play ();
				}
			}
		} else {
			
			// Stage always turns music back on, so this stop only holds in other scenes.
			audio.Stop();
		}

	}
	

}
