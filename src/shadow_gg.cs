using UnityEngine;

public class shadow_gg : MonoBehaviour {
	
	public GameObject gg;	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Follows the target position exactly each frame, with no offset.
		transform.position = gg.transform.position;
		
		
	}
}
