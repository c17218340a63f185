/*
 * Counts frames per second the same way as InGame and writes the result into the attached GUIText
 * every frame.
 */
using UnityEngine;

public class fps : MonoBehaviour {
	
	public int current_fps = 0;
	public int count = 0;
	public float oldtime = 0.0f;
	public float curtime = 0.0f;
	
	void Start () {

	}
	
	void Update () {

		count+=1;
		curtime = Time.time;
		if(curtime-oldtime>1){
			oldtime=curtime;
			current_fps=count;count=0;
			}
		guiText.text = "FPS: " + current_fps;
	}
}
