/*
 * Shows the splash object `brizg` for one second when something enters the water, playing this
 * object's sound.
 */
using UnityEngine;

public class water_bulk : MonoBehaviour 
{
	public GameObject brizg;
	float old_time;
    Vector3 pos;
	// Use this for initialization
	void Start () 
	{
		brizg.SetActive(false);
	}

	// Update is called once per frame
	void Update () 
	{
		// old_time holds the hide time, set one second after the most recent entry.
		if(Time.time > old_time)
			brizg.SetActive(false);
	}
     
	void OnTriggerEnter(Collider obj)
	{
		audio.Play();
        pos = obj.transform.position;
        // Keeps the entering object's X and Z but uses the water's own height, so the splash sits
        // on the surface.
        pos.y = transform.position.y;
		brizg.transform.position = pos;
		brizg.SetActive(true);
		old_time = Time.time + 1f;
	}

	void OnTriggerExit(Collider obj)
	{

	}
}
