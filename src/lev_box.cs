/*
 * Hidden at start, shown when the player enters, and hidden again once the player has left and
 * time_show seconds have passed since the last entry.
 */
using UnityEngine;

public class lev_box : MonoBehaviour {
	private float old_time;
	private bool enter=false;
	public float time_show=5;
	void Start () {
		renderer.enabled=false;

		}
	
	void Update () {
		if(renderer.enabled&(enter!=true)& Time.time>(old_time+time_show)){renderer.enabled=false;}
	}

	void OnTriggerEnter(Collider obj){
		if(obj.tag=="Player"){old_time=Time.time;renderer.enabled=true;enter=true;}
		}
	void OnTriggerExit(Collider obj){
		if(obj.tag=="Player"){enter=false;}
		}
}
