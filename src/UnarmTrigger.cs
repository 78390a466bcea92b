/*
 * When fired once, disarms every listed action; each entry must be an ActionUnarmed or the cast
 * throws.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
public class UnarmTrigger : ActionOnce
{
	public List<Action> triggers;

	public override void Act ()
	{
		foreach (Action action in triggers) {
			ActionUnarmed act = (ActionUnarmed)action;
			act.armed = false;
		}
	}

}
