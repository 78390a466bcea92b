/*
 * When fired once, arms every listed action; each entry must be an ActionUnarmed or the cast
 * throws.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ArmTrigger : ActionOnce
{
	public List<Action> triggers;

	public override void Act ()
	{
		foreach (Action action in triggers) {
			ActionUnarmed act = (ActionUnarmed)action;
			act.armed = true;
		}
	}
}
