/*
 * Holds the power readout in a static Text so the reactor can rewrite it every frame. Each frame
 * it turns the text red or green.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PowerText : MonoBehaviour
{
    static Text text;

    // Use this for initialization
    void Start()
    {
        text = transform.GetComponent<Text>();
        ChangeText(string.Empty);
    }

    // Update is called once per frame
    void Update()
    {
        // The exact string the reactor writes at zero; since capacity is truncated to int, any
        // capacity below 1 shows red.
        if (text.text == "Power Remaining: 0")
        {
            text.color = Color.red;
        } else
        {
            text.color = Color.green;
        }
    }

    public static void ChangeText(string opt)
    {
        text.text = opt;
    }
}
