using UnityEngine;

public class LevelManager : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void LoadNextLevel ()
	{
		// Overheat loss calls this, so the build needs a scene after the current one.
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	public void Restart ()
	{
		Debug.Log ("Restarting");
		Application.LoadLevel (0);
	}

	public void Quit ()
	{
		Application.Quit ();
	}

	/// <summary>
	/// The scene must be in the build under this exact name.
	/// </summary>
	public void Win ()
	{
		Application.LoadLevel ("Win Screen");
	}

}
