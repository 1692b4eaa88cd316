using UnityEngine;

/// <summary>
/// The on-screen gear lever. GearNum is where it stands: 0 P, 1 R, 2 N, 3 D, 4 M, 5 S, 6 L.
/// </summary>
[System.Serializable]
public class virtualjoystick : MonoBehaviour
{
    public int GearNum;
}
