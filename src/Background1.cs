/*
 * Activates its object on Awake and Start; calling Sleep deactivates it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Background1 : MonoBehaviour {




	// Use this for initialization
	void Start () 
		{
			gameObject.SetActive(true);
		}

	public void Sleep()
		{
			gameObject.SetActive(false);
		}

	public void Awake()
		{
			gameObject.SetActive(true);
		}
}
