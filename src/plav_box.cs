/*
 * A trigger platform that sinks after the player steps on it, then rises back. Touching it in rest
 * mode 0 starts mode 1, which sinks the platform half a second later. After it drops more than 5
 * below the start, mode 2 raises it once the player has left, then returns it to rest.
 */
using UnityEngine;

public class plav_box : MonoBehaviour 
{
	Vector3 start_pos;
	float old_time;
	Vector3 npos;
    int mode = 0;
    int mode1 = 0;
    float i = 0;

	void Start () 
	{
		start_pos = new Vector3(transform.position.x,transform.position.y,transform.position.z);
		npos = new Vector3(transform.position.x,transform.position.y,transform.position.z);
	}
	
	void Update()
	{
		// Checked before the mode branches, so the switch to rising takes effect in the same frame
		// the drop passes 5 units.
		if (start_pos.y - transform.position.y > 5)
			mode = 2;
		if (mode == 1)
		{
			// Half-second grace period after contact; then it moves down 0.05 each frame, so the
			// speed depends on frame rate.
			if (Time.time > old_time + .5)
			{
				npos = transform.position;
				npos.y -= 0.05f;
				transform.position = npos;
			}
		}
        if (mode == 2)
        {
            // mode1 is never cleared, so after the first exit later rises don't wait for the
            // player to leave.
            if (mode1 == 1)
            {
                npos = transform.position;
                npos.y += 0.1f;
                transform.position = npos;
                // Snaps to start_pos once within 0.1 of it, so rising in 0.1 steps can't overshoot
                // and leave it off its rest height.
                if (npos.y > start_pos.y - 0.1f || npos.y == start_pos.y)
                {
                    mode = 0;
                    transform.position = start_pos;
                    npos = start_pos;
                }
            }
        }
	}
	
	void OnTriggerEnter(Collider obj)
	{
		// Only a resting platform accepts contact, so touches while sinking or rising don't
		// restart the delay.
		if (obj.tag == "Player" && mode == 0)
		{
            old_time = Time.time;
		    mode = 1;
        }

    }
    void OnTriggerExit(Collider obj)
    {
        if (obj.tag == "Player")
        {
            mode1 = 1;
        }

    }

}
