/*
 * Declares a component with no members or behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MusicManager : MonoBehaviour
{
}
