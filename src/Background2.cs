/*
 * Awake sets its own game object active; Sleep does nothing.
 */
using UnityEngine;
public class Background2 : MonoBehaviour
{
	public void Sleep ()
	{
	}

	public void Awake ()
	{
		gameObject.SetActive (true);
	}

}
