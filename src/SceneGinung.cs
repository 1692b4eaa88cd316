using UnityEngine;

/// <summary>
/// The function course. GvarIn is the course section the car last entered.
/// </summary>
[System.Serializable]
public class SceneGinung : MonoBehaviour
{
    public int GvarIn;
}
