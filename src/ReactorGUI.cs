/*
 * Draws a vertical bar at the bottom right of the screen. Its height and colour follow the reactor
 * surplus as a 0 to 1 ratio of maxReactorPower.
 */
using UnityEngine;

public class ReactorGUI : MonoBehaviour
{
	public Texture lifeBarBG;
	public Color colorA;
	public Color colorB;
	public Rect rectBG;
	public float maxReactorPower;
			
	public float ratio = 1.0f;

	void OnGUI ()
	{
		// Stretches the ratio so the colour is fully colorB at 0.2 or below and fully colorA from
		// about 0.87; for example, 0.5 gives 0.45.
		float tmpRatio = 1.5f * ratio - 0.3f;
		Color color = Color.Lerp (colorB, colorA, Mathf.SmoothStep (0, 1, tmpRatio));
		GUI.color = color;
		
		// SmoothStep from 0.05 keeps at least 5% of the height visible at ratio 0. The group rect
		// clips the full-height texture to that height.
		float actualHeight = rectBG.height * Mathf.SmoothStep (0.05f, 1.0f, ratio);
		GUI.BeginGroup (new Rect (Screen.width - rectBG.xMax, Screen.height - rectBG.yMin - actualHeight, rectBG.width, actualHeight));
		GUI.DrawTexture (new Rect (0, 0, rectBG.width, rectBG.height), lifeBarBG);
		GUI.EndGroup ();
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		ratio = Mathf.Clamp (Reactor.instance.globalSurplus / maxReactorPower, 0f, 1f);
	}
}
