using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OverheatSetter : MonoBehaviour
{
    /// <summary>
    /// Static target for the reactor countdown; the instance started last receives it.
    /// </summary>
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

    }

    public static void ChangeText(string opt)
    {
        text.text = opt;
    }
}
