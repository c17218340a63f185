/*
 * Clicking this object through cam toggles grad, which turns it to yaw 45 or -45 under a 90-degree
 * x tilt; laser reads mode for its first bend.
 */
using UnityEngine;

public class laser_hit : MonoBehaviour {
	public int mode=1;
	public RaycastHit hit;
	public Ray ray;
	public Camera cam;
	private int grad;
	private Vector3 v;



	void Start () {
		grad=0;
		}
	

	void Update () {
		ray = cam.ScreenPointToRay(Input.mousePosition); 
		if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == gameObject && Input.GetMouseButtonDown (0))
		{
		grad+=1;
		if (grad>1){grad=0;}
			}
		if(grad==0){transform.rotation=Quaternion.Euler (90, 45, 0);
			}
		if(grad==1){transform.rotation=Quaternion.Euler (90, -45, 0);
		}

	}
}
