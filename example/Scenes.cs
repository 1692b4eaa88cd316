// The game's scenes, built in code as the engine's scene files would lay them out (the scene
// files themselves are not written). A null public field of a script that holds a GameObject, an
// engine component, a sprite or a material gets an object named after the field; fields of the
// same name share it. The project's own scripts are placed and linked by hand.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>The scenes by build index; 3 is not one of this code's.</summary>
    public static readonly string[] buildIndex = { "New_first_Scene", "Car_Drive_Ginung", "Car_Drive_Juhang", null, "Parking", "HighWay" };

    /// <summary>Objects that the scene holds switched off until a script shows them.</summary>
    static readonly string[] hidden =
    {
        "FadeShowAni", "PanelAnim", "AudioSkip", "GearMessage", "FadeInEnd", "navi2",
        "EngineSound_Lambor", "EngineSound_Ferrari", "EngineSound_Bugatti", "EngineSound_LaFerrari",
        "InsideView", "InsideViewSuperCar", "InsideViewK9", "InsideViewFerrari", "InsideViewBugatti",
        "pointer1", "pointer2", "pointer3", "pointer4", "pointer5", "pointer8", "pointer10", "pointer11", "pointer92",
        "OpenDoorBtn", "OpenDoorBtnLafe", "colormenu", "CarSelectOkBtn",
    };

    /// <summary>The driving rig's "Panel": the pause menu and the prompts GearSwich finds by name.</summary>
    static readonly string[] panelChildren =
    {
        "menuback", "CONTINUEButton", "AGAINButton", "EXITButton", "HOMEButton", "HandleControl", "TiltControl",
        "SoundControl", "safebeltL", "safebeltR", "safebeltL2", "safebeltR2", "pointer6", "pointer7", "pointer9", "pointer12",
    };

    static Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

    /// <summary>Unloads the current scene and builds the one asked for, by name or build index.</summary>
    public static string Load(string scene)
    {
        SceneManager.requested = null;
        string asked = scene;
        if (int.TryParse(scene, out int index)) scene = index >= 0 && index < buildIndex.Length ? buildIndex[index] : null;
        if (scene == null || Array.IndexOf(buildIndex, scene) < 0) return "no such scene: " + asked;
        Engine.Clear();
        named = new Dictionary<string, GameObject>();
        if (scene == "New_first_Scene") Menu();
        else if (scene == "Car_Drive_Ginung") Rig();
        else if (scene == "Car_Drive_Juhang") RoadCourse(Rig());
        else return scene + " loaded empty: its scripts are not in this code";
        foreach (string name in hidden)
        {
            if (named.TryGetValue(name, out GameObject o)) o.SetActive(false);
        }
        return scene + " loaded";
    }

    static GameObject New(string name, GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        if (parent != null) o.transform.parent = parent.transform;
        return o;
    }

    static GameObject Obj(string name)
    {
        if (!named.TryGetValue(name, out GameObject o)) o = named[name] = New(name);
        return o;
    }

    static void Fill(Component script)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            Type type = f.FieldType;
            if (f.GetValue(script) != null) continue;
            if (type == typeof(GameObject)) f.SetValue(script, Obj(f.Name));
            else if (type == typeof(Sprite)) f.SetValue(script, new Sprite { name = f.Name });
            else if (type == typeof(Material)) f.SetValue(script, new Material());
            else if (typeof(Component).IsAssignableFrom(type) && type.Assembly == typeof(GameObject).Assembly)
            {
                GameObject o = Obj(f.Name);
                f.SetValue(script, Array.Find(o.GetComponents<Component>(), type.IsInstanceOfType) ?? o.AddComponent(type));
            }
        }
    }

    static MeshRenderer Part(GameObject car, string name, int slots)
    {
        MeshRenderer r = New(name, car).AddComponent<MeshRenderer>();
        r.materials = new Material[slots];
        for (int i = 0; i < slots; i++) r.materials[i] = new Material();
        return r;
    }

    static void Menu()
    {
        DemoManager menu = Obj("DemoManager").AddComponent<DemoManager>();
        GameObject camera = Obj("maincamera");
        menu.MouseOrbit = menu.mouseorbit = camera.AddComponent<MouseOrbit>();
        menu.cameramovetest = camera.AddComponent<cameraMoveTest>();
        menu.sportsCars = new GameObject[13];
        for (int i = 0; i < menu.sportsCars.Length; i++)
        {
            GameObject car = menu.sportsCars[i] = New("Car" + i);
            Part(car, "body", 2);
            if (i == 11)
            {
                Part(New("LaFeDoorL", car), "Door_L", 2);
                Part(New("LaFeDoorR", car), "Door_R", 2);
                Part(car, "Laferrari_Spoiler", 1);
            }
            else
            {
                Part(car, "Door_L", 1);
                Part(car, "Door_R", 1);
            }
        }
        Transform ferrari = menu.sportsCars[10].transform;
        menu.FerrariMat = ferrari.Find("body").GetComponent<Renderer>();
        menu.FerrariMat1 = ferrari.Find("Door_L").GetComponent<Renderer>();
        menu.FerrariMat2 = ferrari.Find("Door_R").GetComponent<Renderer>();
        menu.FerrariRed = new Material { color = new Color(0.8f, 0, 0) };
        menu.FerrariWhite = new Material { color = new Color(1, 1, 1) };
        // Swatches 0 to 9; each green channel lies in the band CarSelectok maps back to it.
        float[] greens = { 0.8235f, 0.1415f, 0.7255f, 0.3925f, 0.0735f, 0.1455f, 0.6155f, 0.1565f, 0f, 1f };
        menu.colorButtons = new Image[greens.Length];
        for (int i = 0; i < greens.Length; i++)
        {
            menu.colorButtons[i] = New("colorButton" + i).AddComponent<Image>();
            menu.colorButtons[i].color = new Color(i < 8 ? 0.9f - 0.1f * i : greens[i], greens[i], i < 8 ? 0.1f * i : greens[i]);
        }
        menu.LockBtn = new[] { New("LockBtn0"), New("LockBtn1"), New("LockBtn2") };
        foreach (Type mover in new[] { typeof(SceneMove_Gi), typeof(SceneMove_Ju), typeof(SceneMove_Hi), typeof(SceneMove_Pa) })
        {
            GameObject o = New(mover.Name);
            o.AddComponent(mover);
            o.SetActive(false);
        }
        Fill(menu);
    }

    static GearSwich Rig()
    {
        GearSwich gear = Obj("GearSwich").AddComponent<GearSwich>();
        gear.checkScene = 1;
        gear.dangerlight = 0; // the scene's value: the hazards are off at the start
        GameObject car = Obj("MainCar");
        car.tag = "MainCar";
        gear.imt = car.AddComponent<CarControleScriptAndroid>();
        car.AddComponent<Rigidbody>();
        car.AddComponent<Collider>();
        gear.imt.wheels = new WheelCollider[4];
        for (int i = 0; i < gear.imt.wheels.Length; i++) gear.imt.wheels[i] = New("Wheel" + i, car).AddComponent<WheelCollider>();
        gear.wheelFL = gear.imt.wheels[0];
        gear.wheelFR = gear.imt.wheels[1];
        gear.imt5 = Obj("SceneGinung").AddComponent<SceneGinung>();
        gear.imt6 = Obj("virtualjoystick").AddComponent<virtualjoystick>();
        gear.imt7 = Obj("CarCamera").AddComponent<CarCameraScript>();
        GameObject panel = Obj("Panel");
        foreach (string name in panelChildren)
        {
            named[name] = New(name, panel);
            named[name].SetActive(false);
        }
        Fill(gear);
        Fill(gear.imt);
        return gear;
    }

    static void RoadCourse(GearSwich gear)
    {
        SceneJuhang course = Obj("SceneJuhang").AddComponent<SceneJuhang>();
        gear.imt4 = course;
        course.imt3 = gear;
        course.imt5 = Obj("MainCar").AddComponent<SkiddingScript2>();
        Obj("navi2").AddComponent<RawImage>();
        Fill(course);
        SignLightAniILBAN ilban = New("SignLightAniILBAN").AddComponent<SignLightAniILBAN>();
        SignWalk_4_1 walk1 = New("SignWalk_4_1").AddComponent<SignWalk_4_1>();
        SignWalk_4_2 walk2 = New("SignWalk_4_2").AddComponent<SignWalk_4_2>();
        StopLinecolliderIlban entry = New("StopLine11").AddComponent<StopLinecolliderIlban>();
        entry.InColl = 11;
        entry.imt3 = gear;
        entry.imt4 = course;
        entry.imtS = ilban;
        StopLinecolliderIlban exit = New("StopLineOut21").AddComponent<StopLinecolliderIlban>();
        exit.OutColl = 21;
        exit.imt3 = gear;
        exit.imt4 = course;
        exit.imtS = ilban;
        StopLinecolliderIlbanWalk crossing = New("Crosswalk2").AddComponent<StopLinecolliderIlbanWalk>();
        crossing.InColl = 2;
        crossing.imt3 = gear;
        crossing.imt4 = course;
        crossing.imtS = walk2;
        StopLinecolliderIlbanWalk2 side = New("StopLine34").AddComponent<StopLinecolliderIlbanWalk2>();
        side.InColl = 34;
        side.imt3 = gear;
        side.imt4 = course;
        side.imtS = walk1;
        Truck(course, "StopTruck444", 444);
        Truck(course, "StopTruck333", 333);
        StopTruck2 parked = New("StopTruck2").AddComponent<StopTruck2>();
        parked.CollName = 333;
        parked.imt4 = course;
        GameObject sepia = New("SepiaCamera");
        sepia.AddComponent<Camera>();
        sepia.AddComponent<SepiaToneEffect>();
    }

    static void Truck(SceneJuhang course, string name, int collName)
    {
        GameObject truck = New(name);
        StopTruck t = truck.AddComponent<StopTruck>();
        t.CollName = collName;
        t.imt4 = course;
        t.Lens_RL = New("Lens_RL", truck).AddComponent<SpriteRenderer>();
        t.Lens_RR = New("Lens_RR", truck).AddComponent<SpriteRenderer>();
        t.Lens_FL = New("Lens_FL", truck).AddComponent<SpriteRenderer>();
        t.Lens_FR = New("Lens_FR", truck).AddComponent<SpriteRenderer>();
    }
}
