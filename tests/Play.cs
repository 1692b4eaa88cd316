using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads its scene through the example's scene builder and plays it frame by frame.
/// </summary>
public abstract class Play
{
    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        AudioListener.pause = false;
        SceneManager.requested = null;
        Application.quitRequested = false;
        ADManger.Instance.rewards = false;
        Input.touchCount = 0;
    }

    protected static void Load(string scene)
    {
        Scenes.Load(scene);
    }

    protected static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 30); i++) Engine.Step(1f / 30f);
    }

    protected static T Find<T>() where T : Component
    {
        foreach (GameObject o in Engine.objects)
        {
            T found = o.GetComponent<T>();
            if (found != null) return found;
        }
        return null;
    }

    protected static GameObject Obj(string name)
    {
        return Engine.objects.Find(o => o.name == name);
    }
}
