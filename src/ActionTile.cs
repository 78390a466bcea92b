/*
 * Every frame, if the player stands within about 0.32 units of this tile (the 0.1 limit is on
 * squared distance, ignoring z) and presses Jump, it calls Trigger on each Action found on this
 * object at Start. Each action's own Trigger then decides whether it acts.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
public class ActionTile : MonoBehaviour
{
    Controller2D ctrl2d;
    List<Action> actions;
    // Use this for initialization
    void Start()
    {
        actions = new List<Action>(GetComponents<Action>());
    }
	
    // Update is called once per frame
    void Update()
    {
        Vector3 pos2Ctrl = Controller2D.instance.transform.position - transform.position;
        pos2Ctrl.z = 0;
        if (pos2Ctrl.sqrMagnitude <= 0.1f && Input.GetButtonDown("Jump"))
        {
            foreach (Action act in actions)
            {
                act.Trigger();
            }
        }
    }
}
