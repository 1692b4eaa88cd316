/// <summary>
/// A pedestrian signal, stepping through its phases as SignLightAniILBAN does.
/// </summary>
[System.Serializable]
public class SignWalk_4_2 : SignLightAniILBAN
{
}
