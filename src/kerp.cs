/*
 * Breaks away under a player whose ControlGG.model is 0, the stone mode set by custom: its mass
 * drops and it is destroyed three seconds later.
 */
using UnityEngine;

public class kerp : MonoBehaviour {
		private float time2Destr;
		private float curTime;
		private bool ent=false;
		
	
	void Update () {
	if(ent){
		curTime = Time.time;
		if(curTime > time2Destr) {
			Destroy (gameObject);
			}}
		}
		
	void OnTriggerEnter(Collider obj){
		if(obj.gameObject.tag=="Player" && obj.GetComponent<ControlGG>().model==0)
			{
			rigidbody.mass=0.001f;
			ent=true;
			time2Destr = (Time.time + 3);
			}
		
		}
}
