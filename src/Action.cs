/*
 * Base action whose Trigger just calls Act; subclasses override either one.
 */
using System;
using UnityEngine;
public class Action : MonoBehaviour
{
	public virtual void Trigger ()
	{
		Act ();
	}

	public virtual void Act ()
	{
	}

}
