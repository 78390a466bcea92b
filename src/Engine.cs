/*
 * A consumer that also drives the ship's journey. Each frame it eases its speed toward a normal or
 * power-down target depending on whether it is active, and adds speed times frame time to a
 * progress value. It places the ship sprite between the start and end positions by that progress
 * and loads the win screen when the sprite arrives. It also cycles a frame animation whose sprite
 * series switches with the active state.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class Engine : Consumer
{
    public GameObject shipSprite;
    public LevelManager levelManager;
    public Vector3 shipSpriteStartPos;
    public Vector3 shipSpriteEndPos;
    public float normalSpeed;
    public float powerDownSpeed;
    public float acceleration;
    public float currentSpeed;
    float targetSpeed;
    float currentProgress;

    public List<Sprite> spriteSeriesOn;
    public List<Sprite> spriteSeriesOff;
    List<Sprite> currentSpriteSeries;
    public float spirteFlipTime;

    bool prevActivation;
    int looper;
    float spriteFlipTimer;

    /// <summary>
    /// Unlike the base, shutting down gives no reactor surge; it only deactivates and shows text
    /// keyed by the name.
    /// </summary>
    public override void ShutDown()
    {
        sysActive = false;
        Instructions.ChangeText(name);
    }

    // Use this for initialization
    void Start ()
	{
		Reactor.instance.consumers.Add (this);
		targetSpeed = normalSpeed;
    }
	
	// Update is called once per frame
	void Update ()
	{
        if (sysActive)
        {
            currentDrain = drain;
            targetSpeed = normalSpeed;
            FindObjectOfType<Background>().stopped = false;
            currentSpriteSeries = spriteSeriesOn;
            if (!prevActivation)
            {
                // A negative timer makes the animation step later in this same Update swap frames
                // at once, so the new series shows without delay.
                spriteFlipTimer = -1;
            }
        } else
        {
            currentDrain = 0;
            targetSpeed = powerDownSpeed;
            FindObjectOfType<Background>().stopped = true;
            currentSpriteSeries = spriteSeriesOff;
            if (prevActivation)
            {
                spriteFlipTimer = -1;
            }
        }

        // Each frame closes a fraction of the gap equal to acceleration times frame time; for
        // example, acceleration 2 at 0.05 s closes 10% of it.
        currentSpeed = Mathf.Lerp(currentSpeed, targetSpeed, acceleration * Time.deltaTime);
        currentProgress += currentSpeed * Time.deltaTime;
        // Vector3.Lerp clamps progress to 1, so once progress passes 1 the sprite sits at the end
        // position and the equality check below passes.
        shipSprite.transform.position = Vector3.Lerp(shipSpriteStartPos, shipSpriteEndPos, currentProgress);

        // Move to next level once ship reaches target
        if (shipSprite.transform.position == shipSpriteEndPos)
        {
            levelManager.Win();
        }

        // Animate sprite
        if (spriteFlipTimer < 0)
        {
            spriteFlipTimer = spirteFlipTime;
            // looper is incremented before use, so the first frame shown is index 1, unless the
            // series has one sprite and it wraps to 0.
            looper++;
            if (looper >= currentSpriteSeries.Count)
            {
                looper = 0;
            }
            GetComponent<SpriteRenderer>().sprite = currentSpriteSeries[looper];
        } else
        {
            spriteFlipTimer -= Time.deltaTime;
        }

        // Remember previous activation toggle
        prevActivation = sysActive;

    }
}
