using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds a scene's objects in code and wires each component's public fields as the engine's editor would:
/// a GameObject or component per field, shared by field name within the scene, and arrays at the length the
/// scripts index. Plain GameObject fields start off unless named in the scene's list of objects shown at load.
/// </summary>
public class SceneBuilder
{
    static readonly Dictionary<string, int> lengths = new Dictionary<string, int>
    {
        { "bikes", 5 }, { "bikesSpecifications", 5 }, { "Objectives", 10 }, { "Recharging_Particles", 5 },
        { "skybox", 2 }, { "text", 3 }, { "_animationCameras", 3 }, { "level", 11 }, { "Levels", 11 },
        { "LevelSelectionButton", 11 }, { "Lock", 11 }, { "Star", 3 }, { "Garage_Particles", 5 },
        { "Target", 5 }, { "_gameplaySounds", 2 }
    };

    readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    readonly HashSet<string> shown;

    public SceneBuilder(params string[] shownAtLoad)
    {
        shown = new HashSet<string>(shownAtLoad);
    }

    /// <summary>The scene's object of that name, made on first use.</summary>
    public GameObject Obj(string name)
    {
        if (!named.TryGetValue(name, out GameObject go))
        {
            go = named[name] = new GameObject(name);
            go.SetActive(shown.Contains(name));
        }
        return go;
    }

    /// <summary>Adds a component on an active object of that name, fields set by init, the rest wired.</summary>
    public T Add<T>(string name, Action<T> init = null) where T : Component
    {
        GameObject go = Obj(name);
        go.SetActive(true);
        T c = go.GetComponent<T>() ?? go.AddComponent<T>();
        init?.Invoke(c);
        Wire(c);
        return c;
    }

    void Wire(Component c)
    {
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(c) != null || f.IsDefined(typeof(HideInInspector)))
                continue;
            Type type = f.FieldType;
            if (type.IsArray)
            {
                lengths.TryGetValue(f.Name, out int n);
                Array array = Array.CreateInstance(type.GetElementType(), n);
                for (int i = 0; i < n; i++)
                    array.SetValue(Make(type.GetElementType(), c.gameObject.name + "." + f.Name + i), i);
                f.SetValue(c, array);
            }
            else
                f.SetValue(c, Make(type, f.Name));
        }
    }

    object Make(Type type, string name)
    {
        if (type.Namespace == null || !type.Namespace.StartsWith("UnityEngine"))
            return null;
        if (type == typeof(GameObject))
            return Obj(name);
        if (typeof(Component).IsAssignableFrom(type))
        {
            GameObject go = Obj(name);
            go.SetActive(true);
            return go.GetComponent(type) ?? go.AddComponent(type);
        }
        object made = Activator.CreateInstance(type);
        if (made is UnityEngine.Object o)
            o.name = name;
        return made;
    }
}
