/*
 * Acts on Trigger only while armed, and armed starts false.
 */
using System;
using UnityEngine;
public class ActionUnarmed : Action
{
	public bool armed = false;

	public override void Trigger ()
	{
		if (armed) {
			Act ();
		}
	}
}
