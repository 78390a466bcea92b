using UnityEngine;
/// <summary>
/// Found by SwitchOnOff, which plays its AudioSource each time a system is shut down.
/// </summary>
public class Background3 : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
