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

    protected const float Frame = 1f / 30f;

    protected static void Load(string scene)
    {
        Scenes.Load(scene);
    }

    /// <summary>A driving scene with the saved car, after its first frame.</summary>
    protected static GearSwich Drive(string scene, int car = 0)
    {
        PlayerPrefs.SetInt("carnum", car);
        Load(scene);
        Wait(Frame);
        return Find<GearSwich>();
    }

    /// <summary>Tells the object's triggers that the main car enters or leaves it.</summary>
    protected static void Touch(string trigger, string message = "OnTriggerEnter")
    {
        Obj(trigger).SendMessage(message, Obj("MainCar").GetComponent<Collider>());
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
