/*
 * Teleports the player to the target object `obj` 0.1 seconds after the player touches this
 * trigger, and plays this object's sound on contact.
 */
using UnityEngine;

public class portal : MonoBehaviour {

	public GameObject obj;
    private GameObject gg;
    private bool enter = false;
    private float o_time;
	void Start () {
	
	}

    void Update()
    {
        if (enter) {
            if (Time.time > o_time + .1f)
            {
                // Lands one unit along -Z from the target, and the rigidbody's velocity is cleared
                // so the player arrives at rest.
                gg.transform.position = obj.transform.position + Vector3.back;
                gg.rigidbody.velocity = Vector3.zero;
                gg.rigidbody.Sleep();
                enter = false;
            }
        }
    }
	
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			enter = true;			
			gg = col.gameObject;
            o_time = Time.time;
            audio.Play();
		}
	}
}
