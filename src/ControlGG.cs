using UnityEngine;

/// <summary>
/// The player's control: while control is on, the Horizontal and Vertical axes push the ball along x
/// and z. model is set by custom (0 stone, 1 box) and read by kerp.
/// </summary>
public class ControlGG : MonoBehaviour {
	public bool control=true;
	public int model=0;

	void Update () {
		if(control){rigidbody.AddForce(new Vector3(Input.GetAxis("Horizontal"),0,Input.GetAxis("Vertical")));}
		}
}
