/*
 * Sways the object around its start point. Each frame adds a small cosine and sine step to X and
 * Z.
 */
using UnityEngine;

public class water : MonoBehaviour 
{
    float ofx, ofy;
	// Use this for initialization
    Vector3 pos;
	void Start () {
		pos = transform.position;
	}

    void Update()
    {        
		pos.x += Mathf.Cos(Time.time) * 0.001f;
		pos.z += Mathf.Sin(Time.time) * 0.001f;
		transform.position = pos;
		
    }

}
