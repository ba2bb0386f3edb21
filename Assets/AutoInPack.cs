/*
 * Loads its sprite from Resources at start, then each frame eases toward the object tagged Pack.
 * Inside 3 units it starts the Pack_Parent animation, and inside 2 units it spawns a score
 * particle effect whose texture depends on the sprite name, then destroys itself.
 */
using UnityEngine;

public class AutoInPack : MonoBehaviour {
	
	public string SpriteName = string.Empty;
    public string path = string.Empty;
	public GameObject Pack ;
	public GameObject Pack_parent;
	
	public float speed;
	void Start () {
		speed = 2.0f;
		// The path and the name are joined with no separator, so path must end with its own slash.
		transform.GetComponent<SpriteRenderer>().sprite = Resources.Load (path+SpriteName , typeof(Sprite)) as Sprite;
	}
	
	// Update is called once per frame
	void Update () {
    
		// Both tags are looked up again every frame; while no Pack exists, the object does not
		// move.
		Pack = GameObject.FindGameObjectWithTag("Pack");
		Pack_parent = GameObject.FindGameObjectWithTag("Pack_Parent");
		if(Pack)
		{
			// Lerp with speed*deltaTime covers a fixed fraction of the remaining gap: at speed 2
			// and 60 fps that is about 3.3% per frame, so the motion slows near the target.
			transform.position = Vector3.Lerp(transform.position,Pack.transform.position,speed*Time.deltaTime);
			
			float distance = Vector3.Distance(transform.position, Pack.transform.position);
			
			// The isPlaying check stops the animation from restarting every frame inside the
			// 3-unit range.
			if(distance < 3.0f && !Pack_parent.animation.isPlaying)
			{
				Pack_parent.transform.transform.animation.Play();
				
			}
			if(distance < 2.0f )
			{
				// Only B, S and G spawn an effect; any other name just disappears.
				if(SpriteName == "B" )
				{
					GameObject tmpEF = Instantiate(Resources.Load("Game_Score/Particle_Score"),new Vector3(-6.5f,-11.6f,0f),Quaternion.identity) as GameObject;
					tmpEF.GetComponent<ParticleSystem>().renderer.material.mainTexture = Resources.Load("Game_Score/1") as Texture2D;
				}
				else if(SpriteName == "S")
				{
					GameObject tmpEF = Instantiate(Resources.Load("Game_Score/Particle_Score"),new Vector3(-6.5f,-11.6f,0f),Quaternion.identity) as GameObject;
					tmpEF.GetComponent<ParticleSystem>().renderer.material.mainTexture = Resources.Load("Game_Score/2") as Texture2D;
				}
				else if(SpriteName == "G")
				{
					GameObject tmpEF = Instantiate(Resources.Load("Game_Score/Particle_Score"),new Vector3(-6.5f,-11.6f,0f),Quaternion.identity) as GameObject;
					tmpEF.GetComponent<ParticleSystem>().renderer.material.mainTexture = Resources.Load("Game_Score/5") as Texture2D;
				}
				else
				{
					
				}
				
				Destroy(this.gameObject);
			}
		}
		
	}
	
}
