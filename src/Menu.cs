/*
 * Draws a titled box and a start button in the middle of the screen; the button loads scene index
 * 1.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
	public GUISkin skin;

	void OnGUI ()
	{
		GUI.skin = skin;
		// Each rectangle is centred by taking half its size off the screen centre: 200 and 100 for
		// the 400 by 200 box.
		GUI.Box (new Rect (Screen.width - Screen.width / 2 - 200, Screen.height - Screen.height / 2 - 100, 400, 200), "Space Panic");
		if (GUI.Button (new Rect (Screen.width - Screen.width / 2 - 100, Screen.height - Screen.height / 2 - 25, 200, 50), "Begin Your Journey")) {
            Application.LoadLevel(1);
		}
	}
}
