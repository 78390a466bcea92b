/*
 * Moves the player one grid cell at a time. While idle, directional input picks a neighbouring
 * cell, and a timed move starts only if a registered walkable tile lies there. While moving, the
 * position is interpolated from origin to target. The static instance is set in Awake because
 * walkable tiles register themselves through it in their Start.
 */
using UnityEngine;
using System.Collections.Generic;
public class Controller2D : MonoBehaviour
{
    public static Controller2D instance;
    public Vector3 target;
    public Vector3 origin;
    public float timePerTile;
    public float time2Target;
    public List<WalkableTile> walkableTiles;
    void Awake()
    {
        instance = this;
    }
	
    // Update is called once per frame
    void Update()
    {
        float h = Input.GetAxis("Horizontal");
        float v = Input.GetAxis("Vertical");
        bool newDir = false;
        // time2Target doubles as a busy flag: input is read only once the current move's time has
        // run out.
        if (time2Target <= 0)
        {
            // Horizontal input is checked first, so diagonal input moves only along x.
            if (h > 0)
            {
                // Rounding snaps the target to the integer grid, so drift from the last
                // interpolated step does not accumulate.
                target = new Vector3(Mathf.RoundToInt(transform.position.x + 1), Mathf.RoundToInt(transform.position.y), 0);
                newDir = true;
            } else if (h < 0)
            {
                target = new Vector3(Mathf.RoundToInt(transform.position.x - 1), Mathf.RoundToInt(transform.position.y), 0);
                newDir = true;
            } else if (v > 0)
            {
                target = new Vector3(Mathf.RoundToInt(transform.position.x), Mathf.RoundToInt(transform.position.y + 1), 0);
                newDir = true;
            } else if (v < 0)
            {
                target = new Vector3(Mathf.RoundToInt(transform.position.x), Mathf.RoundToInt(transform.position.y - 1), 0);
                newDir = true;
            }
            if (newDir)
            {
                bool isThereAWalkableTile = false;
                foreach (WalkableTile tile in walkableTiles)
                {
                    Vector3 pos2Tile = tile.transform.position - target;
                    pos2Tile.z = 0;
                    // Matches a tile within about 0.32 units of the target cell, since 0.1 is a
                    // squared distance.
                    if (pos2Tile.sqrMagnitude <= 0.1f)
                    {
                        isThereAWalkableTile = true;
                        break;
                    }
                }
                if (isThereAWalkableTile)
                {
                    // The origin is snapped to the grid as well; if no tile matches, the old
                    // origin and time stay and the player does not move.
                    origin = new Vector3(Mathf.RoundToInt(transform.position.x), Mathf.RoundToInt(transform.position.y), 0);
                    time2Target = timePerTile;
                }
            }
        } else
        {
            // The fraction climbs from 0 toward 1 as time counts down; for example, timePerTile
            // 0.2 with 0.05 left gives 0.75.
            transform.position = Vector3.Lerp(origin, target, 1 - (time2Target / timePerTile));
            time2Target -= Time.deltaTime;
        }
    }
}
