/*
 * Toggles the player between material modes on each fresh entry into this trigger, and sets
 * ControlGG.model, the texture and the rigidbody mass to match.
 */
using UnityEngine;

public class custom : MonoBehaviour {
	public Texture BoxTexture;
	public Texture IceTexture;
	public Texture StoneTexture;
	
	public int mode=0;	
	public bool on=false;
	
	void OnTriggerExit(Collider obj){if(obj.gameObject.tag=="Player"){on=false;}}
	void OnTriggerEnter(Collider obj){
		if(obj.gameObject.tag=="Player"){
			// on blocks repeat counting until the player leaves, and mode wraps from 1 back to 0:
			// mode 0 is stone at mass 1, mode 1 is box at 0.3.
			if(on==false){mode+=1;}
			on=true;
			if(mode>1){mode=0;}
			obj.GetComponent<ControlGG>().model=mode;
			if(mode==0){
				obj.gameObject.renderer.material.mainTexture=StoneTexture;
				obj.rigidbody.mass=1;
				}
			if(mode==1){
				obj.gameObject.renderer.material.mainTexture=BoxTexture;
				obj.rigidbody.mass=0.3f;
				}
			if(mode==2){
				obj.gameObject.renderer.material.mainTexture=IceTexture;
				obj.rigidbody.mass=0.3f;
				}
			}
		}
}
