/*
 * When any 2D collider enters this trigger, it sends a fixed text key and logs the hit.
 */
using UnityEngine;

public class TextTrigger : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
            Instructions.ChangeText("tutorial4");
            Debug.Log("Collision detected");
    }
}
