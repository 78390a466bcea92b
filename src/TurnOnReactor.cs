/*
 * Once armed and triggered, it starts the reactor, which begins its decay.
 */
using UnityEngine;
public class TurnOnReactor : ActionOnce
{
	public override void Act ()
	{
		Reactor.instance.StartUp ();
	}
}
