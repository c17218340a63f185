/*
 * Keeps a falling box on the level and on one axis at a time. Below -10 in height it returns to
 * its starting point. About every 0.3 seconds it samples its position, and it locks the X or Z
 * axis, whichever moved less since that sample.
 */
using UnityEngine;

public class respbox : MonoBehaviour 
{
	public Vector3 startpoint;
    Vector3 pos;
    Vector3 old_pos;
    Vector3 d_pos;
    float old_time;
	// Use this for initialization
	void Start () {
		startpoint = transform.position;
        old_pos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position.y < -10f)
		{
			transform.position = startpoint;
            rigidbody.Sleep();
		}
        // old_time starts at 0 and is only ever set to Time.time, so this block runs every frame.
        if (Time.time > old_time) {
            d_pos.x = transform.position.x - old_pos.x;
            d_pos.z = transform.position.z - old_pos.z;
            if (d_pos.x < 0) d_pos.x *= -1;
            if (d_pos.z < 0) d_pos.z *= -1;
            // Equal or one-axis-zero movement frees both axes; if only one is zero, the branches
            // below then lock that still axis.
            if (d_pos.x == 0 || d_pos.z == 0 || d_pos.x == d_pos.z)
            { 
                rigidbody.constraints = RigidbodyConstraints.None;
                rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
            }
            // Example: moved 2 on X and 0.5 on Z gives FreezePositionZ, keeping the box sliding
            // along X.
            if (d_pos.x > d_pos.z)
            {               
                rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
            }
            if (d_pos.z > d_pos.x)
            {                               
                rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotation;
            }
            // The sample is refreshed only after 0.3 seconds, so small per-frame moves still add
            // up to a clear direction.
            if (old_time + .3f < Time.time)
            {
                old_time = Time.time;
                old_pos = transform.position;
            }
        }
            
	}
}
