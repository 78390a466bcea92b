using UnityEngine;
public class PlayerController : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Moves only on the frame S goes down, a one-frame nudge.
		if (Input.GetKeyDown (KeyCode.S)) {
			transform.Translate (Vector3.forward * Time.deltaTime);
			transform.Translate (Vector3.down * Time.deltaTime, Space.World);
		}
	}
}
