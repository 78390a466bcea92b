/*
 * Once armed and triggered, it shuts down its assigned consumer.
 */
using UnityEngine;

public class TurnOffOnce : ActionOnce
{
	public Consumer shipSys;

	public override void Act ()
	{
		shipSys.ShutDown ();
	}
}
