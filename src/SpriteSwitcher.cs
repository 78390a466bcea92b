/*
 * A consumer that shows its state by cycling an on or off sprite series rather than by tinting.
 * Each frame it sets its drain from the active state, picks the matching series, and advances one
 * frame whenever the flip timer runs out. A change in active state resets the timer so the new
 * series appears at once.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class SpriteSwitcher : Consumer
{

    public List<Sprite> spriteSeriesOn;
    public List<Sprite> spriteSeriesOff;
    List<Sprite> currentSpriteSeries;
    public float spirteFlipTime;

    bool prevActivation;
    int looper;
    float spriteFlipTimer;


    // Use this for initialization
    void Start ()
	{
		Reactor.instance.consumers.Add (this);
        currentSpriteSeries = spriteSeriesOn;
    }
	
	// Update is called once per frame
	void Update ()
	{
        if (sysActive)
        {
            currentDrain = drain;
            currentSpriteSeries = spriteSeriesOn;
            if (!prevActivation)
            {
                spriteFlipTimer = -1;
            }
        }
        else
        {
            currentDrain = 0;
            currentSpriteSeries = spriteSeriesOff;
            if (prevActivation)
            {
                spriteFlipTimer = -1;
            }
        }

        // Animate sprite
        if (spriteFlipTimer < 0)
        {
            spriteFlipTimer = spirteFlipTime;
            looper++;
            // For example, a three-sprite series shows indices 1, 2, 0, 1 and so on, one every
            // spirteFlipTime seconds.
            if (looper >= currentSpriteSeries.Count)
            {
                looper = 0;
            }
            GetComponent<SpriteRenderer>().sprite = currentSpriteSeries[looper];
        }
        else
        {
            spriteFlipTimer -= Time.deltaTime;
        }

        // Remember previous activation toggle
        prevActivation = sysActive;

    }
}
