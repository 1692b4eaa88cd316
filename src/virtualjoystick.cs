using UnityEngine;

/// <summary>
/// The on-screen gear lever. GearNum is where it stands: 0 P, 1 R, 2 N, 3 D, 4 M, 5 S, 6 L; on the
/// stick cars 1 and 2, 0 is neutral, 1 to 5 the gears and 6 reverse.
/// </summary>
[System.Serializable]
public class virtualjoystick : MonoBehaviour
{
    public int GearNum;
}
