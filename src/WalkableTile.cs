using UnityEngine;
public class WalkableTile : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // Controller2D.instance is set in Awake, so it exists before this Start.
        Controller2D.instance.walkableTiles.Add(this);
        
    }
	
    // Update is called once per frame
    void Update()
    {
	
    }
}
