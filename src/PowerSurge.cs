/*
 * Once armed and triggered, it adds the reactor's fixed power surge.
 */
using UnityEngine;
public class PowerSurge : ActionOnce
{
	public override void Act ()
	{
		Reactor.instance.PowerSurge ();
	}
}
