/*
 * Once armed and triggered, it shows the instructions message chosen by its text key.
 */
using UnityEngine;

public class DisplayText : ActionOnce
{
	public string text;

	public override void Act ()
	{
		Instructions.ChangeText (text);
	}
}
