/*
 * The ship's power source and failure condition. Once started, its capacity decays over time, and
 * the consumers' drains plus a minimum are subtracted from it to give the surplus the gauge reads.
 * At zero capacity a life value counts down, the engine is forced off, and the overheat countdown
 * is shown; when life reaches zero the next level loads. Every frame, started or not, it writes
 * the truncated capacity to the power readout.
 */
using UnityEngine;
using System.Collections.Generic;
public class Reactor : MonoBehaviour, IShipSystem
{
	public static Reactor instance;
	public float capacity;
	public float decayRate;
	public float minGlobalDrain;
	public float globalDrain;
	public float globalSurplus;
	public LevelManager levelManager;
	public bool hasStarted = false;
	public List<Consumer> consumers;

	void Awake ()
	{
		instance = this;
	}

	// Use this for initialization
	void Start ()
	{
        
        life = 1;
    }

	public void StartUp ()
	{
		hasStarted = true;
	}

	public void ShutDown ()
	{
	}

    public float life;
    public float lifeDecayRate;

	// Update is called once per frame
	void Update ()
	{
		if (hasStarted) {
			capacity -= decayRate * Time.deltaTime;
			// Clamping at zero is what lets the exact zero check below detect an empty reactor.
			capacity = Mathf.Max (capacity, 0f);
			globalDrain = minGlobalDrain;
			foreach (Consumer con in consumers) {
				globalDrain += con.currentDrain;
			}
			globalSurplus = capacity - globalDrain;
			if (capacity == 0) {
				life -= lifeDecayRate * Time.deltaTime;
				life = Mathf.Max (life, 0f);
                FindObjectOfType<Engine>().sysActive = false;
            } else
            {
                // Any positive capacity resets life to full; the add and clamp that follow leave
                // it at 1.
                life = 1;
                life += lifeDecayRate * 2 * Time.deltaTime;
                life = Mathf.Min(life, 1f);
            }
            if (life < 1) {
				Instructions.ChangeText ("warning1");
				OverheatSetter.ChangeText ("Reactor Overheating! Shutdown in: " + (int)(life * 100));
            }
            if (life == 1)
            {
                OverheatSetter.ChangeText(string.Empty);
            }
            if (life <= 0) {
				levelManager.LoadNextLevel ();
			}
		}
		PowerText.ChangeText ("Power Remaining: " + (int)capacity);
	}

	public void PowerSurge ()
	{
		capacity += 15;
		Debug.Log ("Increase");
	}
}
