// The start: plays the game from typed commands, one a line on standard input, doing the
// engine's part (loads scenes, runs frames, relays taps and trigger contacts). See README.md.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    const float Frame = 1f / 30f;
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static void Main()
    {
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            try
            {
                Console.WriteLine(Run(words));
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e is TargetInvocationException t ? t.InnerException : e).Message);
            }
            LoadRequested();
        }
        if (Application.quitRequested) Console.WriteLine("the game quit");
    }

    static string Run(string[] w)
    {
        switch (w[0])
        {
            case "load":
                return Scenes.Load(w[1]);
            case "wait":
                double frames = Math.Round(double.Parse(w[1], CultureInfo.InvariantCulture) / Frame);
                for (int i = 0; i < frames && !Application.quitRequested; i++)
                {
                    Engine.Step(Frame);
                    LoadRequested();
                }
                return "waited " + w[1] + " s";
            case "click":
                string[] call = w[1].Split('.');
                object target = Root(call[0]);
                target.GetType().GetMethod(call[1]).Invoke(target, w.Length > 2 ? new object[] { int.Parse(w[2]) } : null);
                return "clicked " + w[1];
            case "set":
                Set(w[1], w[2]);
                return w[1] + " = " + Show(w[1]);
            case "show":
                return w[1] + " = " + Show(w[1]);
            case "enter":
            case "exit":
                Collider car = Engine.objects.Find(o => o.CompareTag("MainCar")).GetComponent<Collider>();
                Object(w[1]).SendMessage(w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", car);
                return "MainCar " + (w[0] == "enter" ? "entered " : "left ") + w[1];
            case "key":
                Input.PressKey(Enum.Parse<KeyCode>(w[1]));
                return w[1] + " down for the next frame";
            case "touch":
                Input.touchCount = int.Parse(w[1]);
                return "fingers on the screen: " + w[1];
            case "activate":
                Object(w[1]).SetActive(true);
                return w[1] + " activated";
        }
        return "unknown command: " + w[0];
    }

    static void LoadRequested()
    {
        if (SceneManager.requested != null) Console.WriteLine("scene: " + Scenes.Load(SceneManager.requested));
    }

    static GameObject Object(string name)
    {
        return Engine.objects.Find(o => o.name == name) ?? throw new ArgumentException("nothing called " + name);
    }

    /// <summary>The first component of that type in the scene, else the object of that name.</summary>
    static object Root(string name)
    {
        foreach (GameObject o in Engine.objects)
        {
            Component found = Array.Find(o.GetComponents<Component>(), c => c.GetType().Name == name);
            if (found != null) return found;
        }
        return Object(name);
    }

    static MemberInfo Member(object owner, string name)
    {
        return (MemberInfo)owner.GetType().GetField(name, Members) ?? owner.GetType().GetProperty(name, Members)
            ?? throw new ArgumentException(owner.GetType().Name + " has no " + name);
    }

    /// <summary>The value at PATH with its last count members walked.</summary>
    static object Walk(string[] path, int count)
    {
        object value = Root(path[0]);
        for (int i = 1; i <= count; i++)
        {
            MemberInfo m = Member(value, path[i]);
            value = m is FieldInfo f ? f.GetValue(value) : ((PropertyInfo)m).GetValue(value);
        }
        return value;
    }

    static string Show(string path)
    {
        string[] parts = path.Split('.');
        object value = Walk(parts, parts.Length - 1);
        if (value is GameObject o) return o.activeInHierarchy ? "active" : "inactive";
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    /// <summary>Sets a value; an object is switched on or off by true or false.</summary>
    static void Set(string path, string text)
    {
        string[] parts = path.Split('.');
        if (Walk(parts, parts.Length - 1) is GameObject o)
        {
            o.SetActive(bool.Parse(text));
            return;
        }
        object owner = Walk(parts, parts.Length - 2);
        MemberInfo m = Member(owner, parts[parts.Length - 1]);
        Type type = m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType;
        string[] xyz = text.Split(',');
        object value = type == typeof(Vector3)
            ? new Vector3(float.Parse(xyz[0], CultureInfo.InvariantCulture), float.Parse(xyz[1], CultureInfo.InvariantCulture), float.Parse(xyz[2], CultureInfo.InvariantCulture))
            : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        if (m is FieldInfo field) field.SetValue(owner, value);
        else ((PropertyInfo)m).SetValue(owner, value);
    }
}
