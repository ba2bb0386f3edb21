/*
 * A brick that knows its grid cell; when removed, it reports that cell to the MyStage found on the
 * object tagged "LevelManager" and then destroys itself.
 */
using UnityEngine;

public class SetBrickPosition : MonoBehaviour {
	
	public int XBrick;
	public int YBrick;
	
	public MyStage MS;
	
	void Start () {
		
		MS = GameObject.FindGameObjectWithTag("LevelManager").GetComponent<MyStage>();
		
	}
	
	public void SendEmptyAndDestroy(){
		
		MS.getEmptyMessage(XBrick, YBrick);
		MonoBehaviour.Destroy(this.gameObject);
		
		
	}
}
