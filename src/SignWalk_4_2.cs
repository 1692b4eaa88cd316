/// <summary>
/// A pedestrian signal, stepping through its phases as SignLightAniILBAN does.
/// </summary>
[System.Serializable]
public class SignWalk_4_2 : SignLightAniILBAN
{
    public SignWalk_4_2()
    {
        vPosSteps = new[] { 0.5f, 0f }; // go, then stop
        holdTimes = new[] { 6f, 6f };
    }
}
