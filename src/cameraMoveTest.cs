using UnityEngine;

/// <summary>
/// The menu camera's movement; the menu only stops its coroutines and switches it on and off.
/// </summary>
public class cameraMoveTest : MonoBehaviour
{
}
