/*
 * Each frame, reads the input axes and sets the Animator's Direction integer; vertical input wins
 * over horizontal.
 */
using UnityEngine;

public class AnimatorController : MonoBehaviour {

	private Animator animator;


	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();
	
	}
	
	// Update is called once per frame
	void Update () {
		float vMovement = Input.GetAxis ("Vertical");
		float hMovement = Input.GetAxis ("Horizontal");

		// Zero on both axes sets nothing, so Direction keeps its last value.
		if (vMovement < 0) 
		{
			animator.SetInteger ("Direction", 2);
		}
		else if (vMovement > 0) 
		{
			animator.SetInteger ("Direction", 0);
		}
		else if (hMovement < 0) 
		{
			animator.SetInteger ("Direction", 1);
		}
		else if (hMovement > 0) 
		{
			animator.SetInteger ("Direction", 3);
		}
	
	}
}
