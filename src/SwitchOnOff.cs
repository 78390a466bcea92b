/*
 * While armed, it toggles its consumer. Turning the consumer off also pauses the Background2 audio
 * and plays the Background3 audio.
 */
using UnityEngine;
public class SwitchOnOff : ActionUnarmed
{
	public Consumer shipSys;

	public override void Act ()
	{
		if (shipSys.sysActive) {
			shipSys.ShutDown ();
			FindObjectOfType<Background2>().GetComponent<AudioSource>().Pause();
			FindObjectOfType<Background3>().GetComponent<AudioSource>().Play();
		} else {
			shipSys.StartUp ();
		}
	}
}
