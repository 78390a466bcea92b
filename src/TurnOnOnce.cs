/*
 * Once armed and triggered, it starts up its assigned consumer.
 */
using UnityEngine;

public class TurnOnOnce : ActionOnce
{
	public Consumer shipSys;

	public override void Act ()
	{
		shipSys.StartUp ();
	}
}
