/*
 * Moves cam onto target's position each frame, with no offset or smoothing.
 */
using UnityEngine;

public class camera : MonoBehaviour {
	private float posx;
	public Transform cam;
	public Transform target;
	public float dist=10.0f;

	void Start () {

		}
	
	void Update () {
		cam.transform.position = target.transform.position;
		
	}

}
