/*
 * A ship system that adds itself to the reactor's list at Start and, every frame, reports a drain
 * to it: the full drain while active, zero otherwise. It also tints its sprite green or red to
 * match.
 */
using UnityEngine;
public class Consumer : MonoBehaviour, IShipSystem
{
	public int drain;
	public bool sysActive = false;

    public int currentDrain = 0;

	public void StartUp ()
	{
        sysActive = true;
	}

	public virtual void ShutDown ()
	{
        sysActive = false;
		Reactor.instance.PowerSurge ();
		// The object's name is the text key, so names must match cases in Instructions to show a
		// message.
		Instructions.ChangeText (name);
	}

	// Use this for initialization
	void Start ()
	{
		Reactor.instance.consumers.Add (this);
	}

	// Update is called once per frame
	void Update ()
	{

        if (sysActive)
        {
            currentDrain = drain;
            GetComponent<SpriteRenderer>().color = Color.green;
        } else
        {
            currentDrain = 0;
            GetComponent<SpriteRenderer>().color = Color.red;
        }

    }
}
