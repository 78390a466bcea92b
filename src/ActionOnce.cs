/*
 * Acts on the first Trigger made while armed, then never again.
 */
using UnityEngine;
public class ActionOnce : ActionUnarmed
{
	public bool triggered = false;

	public override void Trigger ()
	{
		if (armed &&  !triggered) {
			triggered = true;
			Act ();
		}
	}
}
