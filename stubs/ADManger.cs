// Stand-in for the outside ad service. It shows no ad: button and game events go nowhere, and a
// rewarded ad rewards nobody unless a test's own call has set rewards; then the reward sends the
// named method to the target object.
using System;
using UnityEngine;

public class ADManger
{
    public static readonly ADManger Instance = new ADManger();
    /// <summary>Only a test sets this.</summary>
    public bool rewards;

    public void BtnClick()
    {
    }

    public void BtnClick(string eventName)
    {
    }

    public void GameOver()
    {
    }

    public void GamePause()
    {
    }

    public void ShowReward(string methodName, string className, GameObject target, Action callback)
    {
        if (!rewards) return;
        target.SendMessage(methodName);
        callback?.Invoke();
    }
}
