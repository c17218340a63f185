/*
 * On player contact, shows the part object, adds 5 to InGame.Score once, plays its sound, hides
 * itself, and destroys both after two seconds.
 */
using UnityEngine;

public class monetka : MonoBehaviour {
	public GameObject part;

	private bool sc=false;
	public AudioClip sound;

	void Start () {
	part.SetActive(false);
		}
	
	void Update () {

	}
	void OnTriggerEnter(Collider obj){
		if(obj.tag=="Player"){
			part.SetActive(true);
				if(!sc){
				FindObjectOfType<InGame>().Score+=5;
					sc=true;
				audio.PlayOneShot(sound);
				}
			DestroyObject(part,2);
			gameObject.renderer.enabled=false;
			DestroyObject(gameObject,2);
			}
		
		}
}
