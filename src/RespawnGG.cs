/*
 * Returns the object to its last checkpoint when it falls below y -10, and takes one life from
 * InGame.
 */
using UnityEngine;

public class RespawnGG : MonoBehaviour {

	Vector3 Start_Level;
	public Vector3 c_point;
	public Vector3 cv_point;


	void Start () {
		Start_Level=transform.position;
		c_point=Start_Level;
	}
	
	void Update () {
		if(transform.position.y<-10){
			transform.position=c_point;
			rigidbody.Sleep();
			FindObjectOfType<InGame>().lives-=1;
		}
	}
	void OnTriggerEnter(Collider obj){
		if(obj.tag=="Checkpoint"){
			// The checkpoint keeps the entry height but uses the checkpoint's x and z.
			c_point=transform.position;
			c_point.x=obj.transform.position.x;
			c_point.z=obj.transform.position.z;
		}

	}
}
