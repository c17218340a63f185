using UnityEngine;

public class ui : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}
	
    /// <summary>
    /// This is not a Unity message, so it is never called automatically.
    /// </summary>
    void OnUI()
    {
    }

    // Update is called once per frame
	void Update () 
    {
	}


}
