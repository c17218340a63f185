/*
 * Slides the platform along x, or along z when z is set, by speed units per frame while the pause
 * menu is closed; mode 1 moves forward and mode 2 backward.
 */
using UnityEngine;

public class gplatform : MonoBehaviour {
	public int mode=1;
	public float speed=0.01f;
	private Vector3 posit;
	private int exit=1;
	public bool z;
	public InGame ing;
	void Start () {
		
	}
	
	void Update () {
		if(!ing.show_menu){	
		if(mode==1){
			posit = transform.position;
			if(!z){posit.x+=speed;}
			if(z){posit.z+=speed;}
			transform.position=posit;
			}
		if(mode==2){
			posit = transform.position;
			if(!z){posit.x-=speed;}
			if(z){posit.z-=speed;}
			transform.position=posit;
			}}
		}
	void OnTriggerExit(Collider Obj){if(Obj.tag=="Platform_birdge"){exit=1;}}
	void OnTriggerEnter(Collider Obj){
		
		// Touching a bridge flips the direction once, and exit stays 0 until the platform leaves
		// that bridge.
		if(Obj.tag=="Platform_birdge" && exit==1){
			mode+=1;
			if (mode>2){mode=1;}
			exit=0;
			}
		}
}
