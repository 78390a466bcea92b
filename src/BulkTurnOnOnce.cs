/*
 * Once armed and triggered, it starts every listed consumer. It then pauses the audio source on
 * the Background1 object and plays the one on the Background2 object.
 */
using UnityEngine;
using System.Collections.Generic;

public class BulkTurnOnOnce : ActionOnce
{
	public List<Consumer> consumers;

	public override void Act ()
	{
		foreach (Consumer consumer in consumers) {
			consumer.StartUp ();
		}
        FindObjectOfType<Background1>().GetComponent<AudioSource>().Pause();
        FindObjectOfType<Background2>().GetComponent<AudioSource>().Play();
	}

    void Update()
    {
    }
}
