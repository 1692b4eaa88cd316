using UnityEngine;

/// <summary>
/// The driving camera. GearSwich.SWCamera sets CameraSWv to 1 for the view without the mirror.
/// </summary>
[System.Serializable]
public class CarCameraScript : MonoBehaviour
{
    public int CameraSWv;
}
