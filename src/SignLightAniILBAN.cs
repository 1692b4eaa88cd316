using System.Collections;
using UnityEngine;

/// <summary>
/// A traffic signal. vPos is the offset of the lit phase on the signal's strip; the stop-line
/// triggers read it. It steps through vPosSteps, holding each for the matching holdTimes entry,
/// and starts over after the last.
/// </summary>
[System.Serializable]
public class SignLightAniILBAN : MonoBehaviour
{
    public float vPos;
    public float[] vPosSteps = { 0.415f, 0.21f, 0.345f, 0f }; // each lane's go offset, then stop
    public float[] holdTimes = { 6f, 6f, 6f, 6f };

    public void Start()
    {
        StartCoroutine(SignAni());
    }

    public IEnumerator SignAni() //信号灯
    {
        while (true)
        {
            for (int i = 0; i < vPosSteps.Length; i++)
            {
                vPos = vPosSteps[i];
                yield return new WaitForSeconds(holdTimes[i]);
            }
        }
    }
}
