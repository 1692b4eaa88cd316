using UnityEngine;

/// <summary>
/// The road course's skid marks; nothing of it is called from this code.
/// </summary>
[System.Serializable]
public class SkiddingScript2 : MonoBehaviour
{
}
