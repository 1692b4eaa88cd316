using UnityEngine;

/// <summary>
/// Touch input for the menu.
/// </summary>
public static class InputHelper
{
    /// <summary>Fingers on the screen.</summary>
    public static int touchCount
    {
        get { return Input.touchCount; }
    }
}
