/*
 * Holds one static mute flag, false by default, that outlives scene loads.
 */
using UnityEngine;

public class GameControl : MonoBehaviour
{
    public static bool isMute = false;
}
